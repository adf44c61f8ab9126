// Stand-in for DevExpress.XtraPrinting.BrickGraphics: draws bricks into the printing system's document, in 96-dpi pixels.
using System.Drawing;

namespace DevExpress.XtraPrinting {
	/// <summary>
	/// Each Draw method makes a brick with the current Font, StringFormat and BackColor and adds it
	/// to the area that Modifier names.
	/// </summary>
	public class BrickGraphics : IBrickGraphics, IAccessible {
		readonly PrintingSystem printingSystem;
		readonly Font defaultFont = new Font("Arial", 9.75f);
		Font font;
		Color backColor = Color.White;
		BrickModifier modifier = BrickModifier.Detail;
		BrickStringFormat stringFormat = new BrickStringFormat();
		internal BrickGraphics(PrintingSystem printingSystem) {
			this.printingSystem = printingSystem;
			this.font = defaultFont;
		}
		#region Properties
		public Font DefaultFont { get { return defaultFont; } }
		public Font Font { get { return font; } set { font = value ?? defaultFont; } }
		public Color BackColor { get { return backColor; } set { backColor = value; } }
		public BrickModifier Modifier { get { return modifier; } set { modifier = value; } }
		public BrickStringFormat StringFormat { get { return stringFormat; } set { stringFormat = value ?? new BrickStringFormat(); } }
		/// <summary>
		/// The page less its margins: the room the Detail area has on one page.
		/// </summary>
		public SizeF ClientPageSize { get { return printingSystem.ClientRectangle.Size; } }
		#endregion
		#region Drawing
		public TextBrick DrawString(string text, Color foreColor, RectangleF rect, BorderSide sides) {
			TextBrick brick = new TextBrick();
			brick.Text = text;
			brick.ForeColor = foreColor;
			brick.Sides = sides;
			brick.BackColor = backColor;
			return (TextBrick)DrawBrick(brick, rect);
		}
		public VisualBrick DrawRect(RectangleF rect, BorderSide sides, Color backColor, Color borderColor) {
			VisualBrick brick = new VisualBrick();
			brick.Sides = sides;
			brick.BackColor = backColor;
			brick.BorderColor = borderColor;
			return (VisualBrick)DrawBrick(brick, rect);
		}
		public PageInfoBrick DrawPageInfo(PageInfo pageInfo, string format, Color foreColor, RectangleF rect, BorderSide sides) {
			PageInfoBrick brick = new PageInfoBrick(pageInfo);
			brick.Format = format;
			brick.ForeColor = foreColor;
			brick.Sides = sides;
			brick.BackColor = backColor;
			return (PageInfoBrick)DrawBrick(brick, rect);
		}
		public Brick DrawBrick(Brick brick) {
			return DrawBrick(brick, brick.Rect);
		}
		public Brick DrawBrick(Brick brick, RectangleF rect) {
			brick.Rect = rect;
			brick.Modifier = modifier;
			brick.Prepare(this);
			printingSystem.AddBrick(brick);
			return brick;
		}
		/// <summary>
		/// The size of text wrapped at width, in the current font and format.
		/// </summary>
		public SizeF MeasureString(string text, int width) {
			return TextBrick.MeasureText(text, font, stringFormat, width);
		}
		#endregion
		#region IAccessible
		object IAccessible.GetProperty(string name) {
			return AccessibleProperties.Get(this, name);
		}
		void IAccessible.SetProperty(string name, object value) {
			AccessibleProperties.Set(this, name, value);
		}
		#endregion
	}
}
