// Stand-in for DevExpress.XtraPrinting.PrintingSystem: keeps the bricks drawn between Begin and End, lays them out in pages, prints and exports them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Printing.Core;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting {
	/// <summary>
	/// The page is Letter, portrait, with one-inch margins until PaperSize, Landscape or
	/// PageMargins change it; sizes are in hundredths of an inch, the bricks in 96-dpi pixels.
	/// </summary>
	public class PrintingSystem : Component, ISupportInitialize, IPrintingSystem, IAccessible {
		const float PixelsPerHundredth = 0.96f;
		readonly List<Brick> bricks = new List<Brick>();
		readonly List<float> pageBreaks = new List<float>();
		List<DocumentPage> pages = new List<DocumentPage>();
		readonly BrickGraphics graph;
		PaperSize paperSize = new PaperSize("Letter", 850, 1100);
		bool landscape;
		Margins pageMargins = new Margins(100, 100, 100, 100);
		bool building;

		public PrintingSystem() {
			graph = new BrickGraphics(this);
		}
		public PrintingSystem(IContainer container) : this() {
			container.Add(this);
		}
		#region Properties
		public BrickGraphics Graph { get { return graph; } }
		public PaperSize PaperSize {
			get { return paperSize; }
			set {
				paperSize = value;
				OnPageSettingsChanged("PageSettingsChanged");
			}
		}
		public bool Landscape {
			get { return landscape; }
			set {
				landscape = value;
				OnPageSettingsChanged("PageSettingsChanged");
			}
		}
		public Margins PageMargins {
			get { return pageMargins; }
			set {
				pageMargins = value;
				OnPageSettingsChanged("AfterMarginsChange");
			}
		}
		internal IList<DocumentPage> Pages { get { return pages; } }
		internal SizeF PageSize {
			get {
				SizeF size = new SizeF(paperSize.Width * PixelsPerHundredth, paperSize.Height * PixelsPerHundredth);
				return landscape ? new SizeF(size.Height, size.Width) : size;
			}
		}
		/// <summary>
		/// The page less its margins, in pixels; at least one pixel each way.
		/// </summary>
		internal RectangleF ClientRectangle {
			get {
				SizeF page = PageSize;
				float left = pageMargins.Left * PixelsPerHundredth, top = pageMargins.Top * PixelsPerHundredth;
				return new RectangleF(left, top,
					Math.Max(1, page.Width - left - pageMargins.Right * PixelsPerHundredth),
					Math.Max(1, page.Height - top - pageMargins.Bottom * PixelsPerHundredth));
			}
		}
		#endregion
		#region Events
		ChangeEventHandler afterChange;
		public event ChangeEventHandler AfterChange { add { afterChange += value; } remove { afterChange -= value; } }
		/// <summary>
		/// Raised when the pages have been laid out anew.
		/// </summary>
		internal event EventHandler PagesChanged;
		void OnPageSettingsChanged(string eventName) {
			if(!building)
				CreatePages();
			if(afterChange != null)
				afterChange(this, new ChangeEventArgs(eventName));
		}
		#endregion
		#region Document
		/// <summary>
		/// Starts a new document: the bricks drawn until End make it up.
		/// </summary>
		public void Begin() {
			building = true;
			bricks.Clear();
			pageBreaks.Clear();
		}
		public void End() {
			building = false;
			CreatePages();
		}
		/// <summary>
		/// Makes the Detail area start a new page at pos pixels.
		/// </summary>
		public void InsertPageBreak(float pos) {
			pageBreaks.Add(pos);
		}
		internal void AddBrick(Brick brick) {
			bricks.Add(brick);
		}
		void CreatePages() {
			pages = DocumentPage.Build(bricks, pageBreaks, PageSize, ClientRectangle);
			if(PagesChanged != null)
				PagesChanged(this, EventArgs.Empty);
		}
		#endregion
		#region Printing
		/// <summary>
		/// Shows the print dialog and prints the pages it selects; says so where there is no printer.
		/// </summary>
		public void PrintDlg() {
			if(PrinterSettings.InstalledPrinters.Count == 0) {
				MessageBox.Show("No printers are installed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using(PrintDocument document = new PrintDocument())
			using(PrintDialog dialog = new PrintDialog()) {
				dialog.Document = document;
				dialog.AllowSomePages = true;
				dialog.PrinterSettings.MinimumPage = 1;
				dialog.PrinterSettings.MaximumPage = Math.Max(1, pages.Count);
				dialog.PrinterSettings.FromPage = 1;
				dialog.PrinterSettings.ToPage = Math.Max(1, pages.Count);
				if(dialog.ShowDialog() != DialogResult.OK)
					return;
				Print(document);
			}
		}
		void Print(PrintDocument document) {
			document.DefaultPageSettings.PaperSize = paperSize;
			document.DefaultPageSettings.Landscape = landscape;
			document.DefaultPageSettings.Margins = pageMargins;
			PrinterSettings settings = document.PrinterSettings;
			bool somePages = settings.PrintRange == PrintRange.SomePages;
			int pageIndex = somePages ? Math.Max(0, settings.FromPage - 1) : 0;
			int lastIndex = somePages ? Math.Min(pages.Count - 1, settings.ToPage - 1) : pages.Count - 1;
			document.PrintPage += delegate(object sender, PrintPageEventArgs e) {
				// The page is drawn as it is on the screen, its texts as texts: in points scaled to the
				// page's 96-dpi pixels, which place shapes and texts alike on every printer's graphics
				// (Mono's place texts in points whatever the page unit). The printer's graphics count
				// from the corner of its printable area, the hard margins in hundredths of an inch.
				// Mono hands every page the same graphics, with the transform of the page before.
				e.Graphics.PageUnit = GraphicsUnit.Point;
				e.Graphics.ResetTransform();
				e.Graphics.ScaleTransform(72 / 96f, 72 / 96f);
				e.Graphics.TranslateTransform(-e.PageSettings.HardMarginX * PixelsPerHundredth, -e.PageSettings.HardMarginY * PixelsPerHundredth);
				PagePainter.DrawPage(e.Graphics, this, pageIndex);
				pageIndex++;
				e.HasMorePages = pageIndex <= lastIndex;
			};
			if(pageIndex <= lastIndex)
				document.Print();
		}
		#endregion
		#region Export
		public void ExportToPdf(string path) {
			PdfExporter.Export(this, CreateFolder(path));
		}
		public void ExportToRtf(string path) {
			RtfExporter.Export(this, CreateFolder(path));
		}
		public void ExportToXls(string path) {
			XlsExporter.Export(this, CreateFolder(path));
		}
		public void ExportToHtml(string path) {
			HtmlExporter.Export(this, CreateFolder(path));
		}
		/// <summary>
		/// Creates the folder of path if it is missing; either slash may separate the names.
		/// </summary>
		static string CreateFolder(string path) {
			int end = path.LastIndexOfAny(new char[] { '/', '\\' });
			if(end > 0)
				Directory.CreateDirectory(path.Substring(0, end));
			return path;
		}
		#endregion
		#region ISupportInitialize
		// Designer code brackets its settings with these; the system has nothing to defer.
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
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
