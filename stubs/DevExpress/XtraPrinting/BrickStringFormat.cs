// Stand-in for DevExpress.XtraPrinting.BrickStringFormat: an immutable text format; each change returns a new one.
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public class BrickStringFormat {
		readonly StringFormat value;
		public BrickStringFormat() : this(StringAlignment.Near, StringAlignment.Near, StringFormatFlags.LineLimit) {
		}
		BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment, StringFormatFlags flags) {
			value = new StringFormat(flags);
			value.Alignment = alignment;
			value.LineAlignment = lineAlignment;
			value.Trimming = StringTrimming.Word;
		}
		public StringFormatFlags FormatFlags { get { return value.FormatFlags; } }
		/// <summary>
		/// The GDI+ format to draw and measure with; callers must not change it.
		/// </summary>
		internal StringFormat Value { get { return value; } }
		public BrickStringFormat ChangeAlignment(StringAlignment alignment) {
			return new BrickStringFormat(alignment, value.LineAlignment, value.FormatFlags);
		}
		public BrickStringFormat ChangeFormatFlags(StringFormatFlags flags) {
			return new BrickStringFormat(value.Alignment, value.LineAlignment, flags);
		}
	}
}
