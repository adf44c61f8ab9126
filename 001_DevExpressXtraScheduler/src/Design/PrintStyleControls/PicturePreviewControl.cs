/*
 * Shows a sheet of paper and how the printed pages lie on it: the paper is drawn as large as the
 * control allows, and on it as many pages as fit, each outlined. Sizes are in hundredths of an
 * inch; with any of them zero only the empty control is drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.Design.PrintStyleControls {
	#region PicturePreviewControl
	[ToolboxItem(false)]
	public class PicturePreviewControl : XtraUserControl {
		int pageWidth, pageHeight, paperWidth, paperHeight;
		public PicturePreviewControl() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}
		#region Properties
		public int PageWidth { get { return pageWidth; } set { pageWidth = value; Invalidate(); } }
		public int PageHeight { get { return pageHeight; } set { pageHeight = value; Invalidate(); } }
		public int PaperWidth { get { return paperWidth; } set { paperWidth = value; Invalidate(); } }
		public int PaperHeight { get { return paperHeight; } set { paperHeight = value; Invalidate(); } }
		#endregion
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (pageWidth <= 0 || pageHeight <= 0 || paperWidth <= 0 || paperHeight <= 0)
				return;
			Rectangle client = Rectangle.Inflate(ClientRectangle, -4, -4);
			float scale = Math.Min(client.Width / (float)paperWidth, client.Height / (float)paperHeight);
			SizeF paper = new SizeF(paperWidth * scale, paperHeight * scale);
			RectangleF paperRect = new RectangleF(client.X + (client.Width - paper.Width) / 2, client.Y + (client.Height - paper.Height) / 2, paper.Width, paper.Height);
			e.Graphics.FillRectangle(Brushes.White, paperRect);
			e.Graphics.DrawRectangle(Pens.Black, paperRect.X, paperRect.Y, paperRect.Width, paperRect.Height);
			int columns = Math.Max(1, paperWidth / pageWidth), rows = Math.Max(1, paperHeight / pageHeight);
			using (Pen pen = new Pen(Color.Gray)) {
				pen.DashStyle = DashStyle.Dash;
				for (int row = 0; row < rows; row++)
					for (int column = 0; column < columns; column++)
						e.Graphics.DrawRectangle(pen, paperRect.X + column * pageWidth * scale + 2, paperRect.Y + row * pageHeight * scale + 2,
							Math.Min(pageWidth, paperWidth) * scale - 4, Math.Min(pageHeight, paperHeight) * scale - 4);
			}
		}
	}
	#endregion
}
