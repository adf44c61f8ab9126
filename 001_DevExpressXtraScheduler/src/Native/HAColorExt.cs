/*
 * Converts System.Drawing colors to and from hue, lightness, saturation and alpha, stored in the
 * HLSAColor struct, whose fields are set only through FromHLSA. FromColor computes the HLS values,
 * and FromHLSAColor maps them back by calling CvtChannel once per channel with the hue shifted by
 * +120, 0 and -120 degrees.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraScheduler.Native {
	public struct HLSAColor {
		float hue;
		float lumination;
		float saturation;
		float alpha;
		public float Hue { get { return hue; } }
		public float Alpha { get { return alpha; } }
		public float Lumination { get { return lumination; } }
		public float Saturation { get { return saturation; } }
		public static HLSAColor FromHLSA(float h, float l, float s, float a) {
			HLSAColor c = new HLSAColor();
			c.hue = h;
			c.lumination = l;
			c.saturation = s;
			c.alpha = a;
			return c;
		}
	}
	public class HLSColorHelper {
		/// <summary>
		/// Hue comes out in degrees from 0 to 360, and lightness and saturation from 0 to 1. Grays
		/// get hue -1 and saturation 0, and the source alpha is replaced by 1. For pure red
		/// (255,0,0), L is 0.5, S is 1/(2-1) = 1 and hue is 0-0 = 0.
		/// </summary>
		public static HLSAColor FromColor(Color c) {
			float r = c.R / 255.0f;
			float g = c.G / 255.0f;
			float b = c.B / 255.0f;
			float min = Math.Min(Math.Min(r, g), b);
			float max = Math.Max(Math.Max(r, g), b);
			float luminosity = ( max + min ) / 2;
			float hue, saturation;
			if( min != max ) {
				float d = max - min;
				float s = max + min;
				saturation = luminosity < 0.5f ? d / ( s ) : d / ( 2.0f - s );
				float redc = ( max - r ) / d;
				float greenc = ( max - g ) / d;
				float bluec = ( max - b ) / d;
				if( r == max )
					hue = bluec - greenc;
				else if( g == max ) 
					hue = 2.0f + redc - bluec;
				else 
					hue = 4.0f + greenc - redc;
				hue *= 60f;
				if( hue < 0f ) 
					hue += 360;
			} else {
				hue = -1f;
				saturation = 0f;
			}
			return HLSAColor.FromHLSA(hue, luminosity, saturation, 1.0f);
		}
		public static Color FromHLSAColor(HLSAColor c) {
			float h = c.Hue;
			float l = c.Lumination;
			float s = c.Saturation;
			if( h < 0f )
				return Color.FromArgb((int) (c.Alpha * 255f), (int)(l * 255f), (int)(l * 255f), (int)(l * 255f));
			float v;
			if (l > 0.5)
				v = 1 - l;
			else
				v = l;
			// v is the upper channel level and d the lower. For red, l 0.5 and s 1 give v 1 and d
			// 0, so r = CvtChannel(0,1,120) = 255, and b's hue of -120 wraps to 240, which gives
			// 0.
			v = l + s * v;
			float d = 2 * l - v;
			int r = CvtChannel(d, v, h + 120f);
			int g = CvtChannel(d, v, h);
			int b = CvtChannel(d, v, h - 120f);
			return Color.FromArgb((int)(c.Alpha * 255f), r, g, b);
		}
		/// <summary>
		/// Wraps hue into 0..360 with a single add or subtract. It then ramps from n1 up to n2 over
		/// 0..60, holds n2 up to 180, ramps back down by 240 and holds n1 after that. Results are
		/// truncated, not rounded.
		/// </summary>
		static int CvtChannel(float n1, float n2, float hue) {
			if( hue < 0f )
				hue += 360f;
			if( hue >= 360f )
				hue -= 360f;
			if( hue < 60f )
				return (int)(255f * (n1 + (n2 - n1) * hue / 60.0f));
			else
				if( hue < 180f )
					return (int)(255f * n2);
				else 
					if( hue < 240f )
						return (int)(255f * ( n1 + ( n2 - n1 ) * ( 240f - hue) / 60f ));
			return (int)(255f * n1);
		}
	}
	public class PredefinedColors {
		public const int CellBorder = 0;
		public const int CellBorderDark = 1;
		public const int CellLightBorder = 2;
		public const int CellLightBorderDark = 3;
		public const int Cell = 4;
		public const int CellLight = 5;
	}
}
