// Stand-in for DevExpress.XtraPrinting.Control.PrintControl: a preview that shows the printing system's pages one under another.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Control {
	/// <summary>
	/// The pages are drawn at full size, or smaller to fit the control's width, and scroll
	/// vertically; ShowPageMargins outlines each page's client area.
	/// </summary>
	public class PrintControl : ScrollableControl {
		const int PageGap = 12;
		PrintingSystem printingSystem;
		bool isMetric;
		bool showPageMargins = true;
		public PrintControl() {
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			AutoScroll = true;
			BackColor = SystemColors.ControlDark;
		}
		#region Properties
		public PrintingSystem PrintingSystem {
			get { return printingSystem; }
			set {
				if(printingSystem != null)
					printingSystem.PagesChanged -= new EventHandler(OnPagesChanged);
				printingSystem = value;
				if(printingSystem != null)
					printingSystem.PagesChanged += new EventHandler(OnPagesChanged);
				UpdateScrollSize();
			}
		}
		/// <summary>
		/// Whether page measures are given in millimetres rather than inches.
		/// </summary>
		public bool IsMetric { get { return isMetric; } set { isMetric = value; } }
		public bool ShowPageMargins {
			get { return showPageMargins; }
			set {
				showPageMargins = value;
				Invalidate();
			}
		}
		int PageCount { get { return printingSystem != null ? printingSystem.Pages.Count : 0; } }
		/// <summary>
		/// The scale is fixed by the control's width and capped at 1: a 600-pixel-wide client and
		/// an 816-pixel-wide page give (600 − 24) / 816 ≈ 0.71. DevExpress's PrintControl has a
		/// public, settable Zoom instead.
		/// </summary>
		float Zoom {
			get {
				float room = ClientSize.Width - 2 * PageGap;
				return room > 0 ? Math.Min(1f, room / printingSystem.PageSize.Width) : 1f;
			}
		}
		#endregion
		void OnPagesChanged(object sender, EventArgs e) {
			UpdateScrollSize();
		}
		void UpdateScrollSize() {
			if(PageCount > 0) {
				SizeF page = printingSystem.PageSize;
				float zoom = Zoom;
				AutoScrollMinSize = new Size((int)(page.Width * zoom) + 2 * PageGap, (int)((page.Height * zoom + PageGap) * PageCount) + PageGap);
			}
			else
				AutoScrollMinSize = Size.Empty;
			Invalidate();
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			UpdateScrollSize();
		}
		protected override void OnPaint(PaintEventArgs e) {
			e.Graphics.Clear(BackColor);
			if(PageCount == 0)
				return;
			float zoom = Zoom;
			SizeF page = printingSystem.PageSize;
			RectangleF client = printingSystem.ClientRectangle;
			float left = Math.Max(PageGap, (ClientSize.Width - page.Width * zoom) / 2) + AutoScrollPosition.X;
			for(int i = 0; i < PageCount; i++) {
				float top = PageGap + i * (page.Height * zoom + PageGap) + AutoScrollPosition.Y;
				RectangleF bounds = new RectangleF(left, top, page.Width * zoom, page.Height * zoom);
				if(!e.ClipRectangle.IntersectsWith(Rectangle.Ceiling(bounds)))
					continue;
				GraphicsState state = e.Graphics.Save();
				e.Graphics.TranslateTransform(left, top);
				e.Graphics.ScaleTransform(zoom, zoom);
				e.Graphics.IntersectClip(new RectangleF(PointF.Empty, page));
				PagePainter.DrawPage(e.Graphics, printingSystem, i);
				if(showPageMargins)
					using(Pen pen = new Pen(Color.Gray)) {
						pen.DashStyle = DashStyle.Dash;
						e.Graphics.DrawRectangle(pen, client.X, client.Y, client.Width, client.Height);
					}
				e.Graphics.Restore(state);
				e.Graphics.DrawRectangle(Pens.Black, bounds.X, bounds.Y, bounds.Width, bounds.Height);
			}
		}
		protected override void Dispose(bool disposing) {
			if(disposing)
				PrintingSystem = null;
			base.Dispose(disposing);
		}
	}
}
