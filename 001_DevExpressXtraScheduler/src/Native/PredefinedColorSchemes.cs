/*
 * Supplies six-color palettes for the scheduler. The static constructor loads twelve fixed
 * palettes into a list, and GetScheme reads them by index. CreateScheme derives a palette from one
 * base color by scaling its channels. Index 11 is handled when read: it returns system colors
 * built on each call instead of the stored gray array, so it follows the current system settings.
 */
using System.Collections;
using System.Drawing;

namespace DevExpress.XtraScheduler.Native {
	#region PredefinedColorSchemes
	public class PredefinedColorSchemes {
		#region Schemes
		/// <summary>
		/// Each predefined array holds exactly six colors, the same length as lightValues, so
		/// stored and derived palettes have the same size.
		/// </summary>
		static Color [] scheme01 = new Color [] { Color.FromArgb(243, 228, 177), Color.FromArgb(234, 208, 152), Color.FromArgb(255, 239, 199), Color.FromArgb(246, 219, 162), Color.FromArgb(255, 244, 188), Color.FromArgb(255, 255, 213) };
		static Color [] scheme02 = new Color [] { Color.FromArgb(3, 110, 255), Color.FromArgb(160, 191, 245), Color.FromArgb(209, 229, 252), Color.FromArgb(196, 218, 250), Color.FromArgb(160, 191, 245), Color.FromArgb(221, 236, 254) };
		static Color [] scheme03 = new Color [] { Color.FromArgb(168, 203, 138), Color.FromArgb(140, 180, 104), Color.FromArgb(205, 228, 180), Color.FromArgb(186, 209, 162), Color.FromArgb(179, 212, 151), Color.FromArgb(213, 236, 188) };
		static Color [] scheme04 = new Color [] { Color.FromArgb(128, 147, 181), Color.FromArgb(97, 116, 152), Color.FromArgb(193, 201, 219), Color.FromArgb(161, 175, 204), Color.FromArgb(139, 158, 191), Color.FromArgb(207, 216, 230) };
		static Color [] scheme05 = new Color [] { Color.FromArgb(180, 124, 149), Color.FromArgb(156, 101, 122), Color.FromArgb(218, 189, 199), Color.FromArgb(197, 163, 171), Color.FromArgb(190, 134, 161), Color.FromArgb(227, 203, 214) };
		static Color [] scheme06 = new Color [] { Color.FromArgb(123, 168, 156), Color.FromArgb(84, 142, 128), Color.FromArgb(174, 202, 195), Color.FromArgb(145, 182, 173), Color.FromArgb(137, 177, 167), Color.FromArgb(193, 214, 209) };
		static Color [] scheme07 = new Color [] { Color.FromArgb(235, 167, 113), Color.FromArgb(202, 131, 71), Color.FromArgb(238, 196, 163), Color.FromArgb(225, 166, 118), Color.FromArgb(247, 180, 127), Color.FromArgb(250, 208, 174) };
		static Color [] scheme08 = new Color [] { Color.FromArgb(210, 129, 131), Color.FromArgb(179, 100, 101), Color.FromArgb(233, 187, 189), Color.FromArgb(222, 164, 166), Color.FromArgb(221, 140, 142), Color.FromArgb(239, 200, 201) };
		static Color [] scheme09 = new Color [] { Color.FromArgb(129, 138, 122), Color.FromArgb(102, 100, 89), Color.FromArgb(196, 207, 191), Color.FromArgb(172, 181, 169), Color.FromArgb(137, 150, 132), Color.FromArgb(208, 216, 203) };
		static Color [] scheme10 = new Color [] { Color.FromArgb(0, 186, 187), Color.FromArgb(0, 151, 153), Color.FromArgb(144, 226, 227), Color.FromArgb(84, 203, 204), Color.FromArgb(0, 199, 200), Color.FromArgb(168, 236, 236) };
		static Color [] scheme11 = new Color [] { Color.FromArgb(155, 136, 194), Color.FromArgb(118, 99, 155), Color.FromArgb(210, 199, 230), Color.FromArgb(185, 169, 216), Color.FromArgb(168, 148, 207), Color.FromArgb(221, 213, 236) };
		static Color[] scheme12 = new Color[] { Color.FromArgb(189, 189, 189), Color.FromArgb(121, 121, 121), Color.FromArgb(204, 204, 204), Color.FromArgb(177, 177, 177), Color.FromArgb(204, 204, 204), Color.FromArgb(230, 230, 230) };
		#endregion
		/// <summary>
		/// Per-slot brightness factors for CreateScheme. The second factor is the smallest and the
		/// last is 1, so slot 1 is the darkest and slot 5 keeps the base color unchanged.
		/// </summary>
		static float[] lightValues = new float[] { 0.8f, 0.65f, 0.85f, 0.7f, 0.9f, 1f };
		static ArrayList schemes;
		/// <summary>
		/// Runs once before first use. The order of Add fixes each scheme's index, so scheme01 is
		/// index 0 and scheme12 is index 11.
		/// </summary>
		static PredefinedColorSchemes() {
			schemes = new ArrayList();
			schemes.Add(scheme01);
			schemes.Add(scheme02);
			schemes.Add(scheme03);
			schemes.Add(scheme04);
			schemes.Add(scheme05);
			schemes.Add(scheme06);
			schemes.Add(scheme07);
			schemes.Add(scheme08);
			schemes.Add(scheme09);
			schemes.Add(scheme10);
			schemes.Add(scheme11);
			schemes.Add(scheme12);
		}
		/// <summary>
		/// Counts the stored list, which includes the gray array at index 11 even though GetScheme
		/// never returns that array.
		/// </summary>
		public static int SchemesCount { get { return schemes.Count; } }
		/// <summary>
		/// Has no range check, so an index outside 0 to SchemesCount-1 throws from the ArrayList
		/// indexer. For stored schemes it returns the shared array itself, so a caller that changes
		/// entries must clone it first.
		/// </summary>
		public static Color[] GetScheme(int index) {
			if(index == 11) {
				// Built fresh on every call, so edits by a caller never reach later callers.
				Color[] result = new Color[6];
				result[0] = SystemColors.ControlDark;
				result[1] = SystemColors.ControlDark;
				result[2] = SystemColors.ControlDark;
				result[3] = SystemColors.ControlDark;
				result[4] = SystemColors.Control;
				result[5] = SystemColors.Window;
				return result;
			}
			else
				return (Color[])schemes[index];
		}
		/// <summary>
		/// Multiplies each RGB channel of c by the matching factor and truncates the result. All
		/// factors are at most 1, so channels stay within 0 to 255. Alpha is not carried over, and
		/// the three-argument FromArgb makes the result opaque. Example: c = (200, 100, 50) with
		/// factor 0.65 gives (130, 65, 32), because 32.5 truncates to 32.
		/// </summary>
		public static Color[] CreateScheme(Color c) {
			int count = lightValues.Length;
			Color[] result = new Color[count];
			for(int i = 0; i < count; i++) {
				float val = lightValues[i];
				result[i] = Color.FromArgb((int)(c.R * val), (int)(c.G * val), (int)(c.B * val));
			}
			return result;
		}
	}
	#endregion
}
