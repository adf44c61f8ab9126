/*
 * Renders the scheduler's active view into a printing system's document. Initialize records the
 * link, gives the printing system the paper, orientation and margins of the control's active print
 * style, subscribes to its change events and creates a print builder for that style. Each later
 * CreateArea call supplies the brick graphics and takes
 * the page size from them; for the detail area it also builds the print info and draws it through
 * a painter wired to brick output. BeginPrint, GetNewHorzRectangle and EndPrint track the page
 * strips handed out, so the final clip covers the printed area. Release detaches from the printing
 * system and disposes the builder and graphics.
 */
#region Using Directives

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler.Drawing;
#endregion

namespace DevExpress.XtraScheduler.Printing {

	#region SchedulerPrinter

	public class SchedulerPrinter : IDisposable {
		#region Fields
		IPrintingSystem ps;
		ILink link;
		IBrickGraphics graph;
		SchedulerControl control;
		SchedulerPrintBuilder builder;
		/// <summary>
		/// Created lazily by GInfo and dropped in Release.
		/// </summary>
		GraphicsInfo ginfo;
		Size maxSize;
		PrintColorConverter colorConverter;
		/// <summary>
		/// Client page size taken from the brick graphics; it stays empty until CreateArea has run.
		/// </summary>
		Size pageSize = Size.Empty;
		/// <summary>
		/// Number of page rows handed out since BeginPrint, which is also the row index of the next
		/// strip.
		/// </summary>
		int nVertPages = 0;
		readonly DisposeHelper disposeHelper = new DisposeHelper();
		#endregion

		public SchedulerPrinter(SchedulerControl control) {
			this.control = control;
		}

		#region Properties
		
		public UserControl PropertyEditorControl { get { return null; } }
		public SchedulerControl Control { get { return control; } }
		public IBrickGraphics Graph { get { return graph; } }
		public IPrintingSystem PS { get { return ps; } }
		public PrintColorConverter ColorConverter { get { return colorConverter; } set { colorConverter = value; } }
		public DisposeHelper DisposeHelper { get { return disposeHelper; } }
		public GraphicsInfo GInfo {
			get {
				// Created on first use, passing null to AddGraphics; Release drops it, so the next
				// access builds a fresh one.
				if (ginfo == null) {
					ginfo = new GraphicsInfo();
					ginfo.AddGraphics(null);
				}
				return ginfo;
			}
		}
		protected internal Rectangle PrintBounds { get { return new Rectangle(Point.Empty, PageSize); } }
		protected internal Size PageSize { get { return pageSize; } }
		#endregion
		#region IDisposable Members


		public void Dispose() {
			Release();
		}

		#endregion

		public void Initialize(IPrintingSystem ps, ILink link) {
			this.link = link;
			SetPageSettings(ps, Control.ActivePrintStyle.PageSettings);
			SetPrintingSystem(ps);
			UpdateBuilder(Control.ActivePrintStyle);
		}
		static void SetPageSettings(IPrintingSystem ps, PageSettings pageSettings) {
			// Set before the printer listens, so no change creates the document; a style without
			// page settings (no printer installed) leaves the printing system's own.
			if (pageSettings == null)
				return;
			IAccessible accessible = (IAccessible)ps;
			accessible.SetProperty("PaperSize", pageSettings.PaperSize);
			accessible.SetProperty("Landscape", pageSettings.Landscape);
			accessible.SetProperty("PageMargins", pageSettings.Margins);
		}

		void SetBrickGraphics(IBrickGraphics value) {
			graph = value;
			// ClientPageSize is read through IAccessible as a SizeF and rounded to whole units.
			// PageSize, PrintBounds and the strip rectangles all depend on it, so this must run
			// before the detail area is printed.
			pageSize = Size.Round((SizeF)((IAccessible)Graph).GetProperty("ClientPageSize"));
		}
		
		void SetPrintingSystem(IPrintingSystem value) {
			// The equality check stops a second subscription to the same system. Unsubscribing
			// from the old system before subscribing to the new one keeps the printer listening to
			// at most one.
			if (ps == value)
				return;
			if (ps != null)
				ps.AfterChange -= new DevExpress.XtraPrinting.ChangeEventHandler(this.OnPrintingSystem_AfterChange);
			ps = value;
			if (ps != null)
				ps.AfterChange += new DevExpress.XtraPrinting.ChangeEventHandler(this.OnPrintingSystem_AfterChange);
		}
		void OnPrintingSystem_AfterChange(object sender, DevExpress.XtraPrinting.ChangeEventArgs e) {
			if (ps == null || link == null)
				return;
			switch (e.EventName) {
			case "PageSettingsChanged":
			case "AfterMarginsChange":
				((IAccessible)link).SetProperty("Margins", ((IAccessible)ps).GetProperty("PageMargins"));
				link.CreateDocument();
				break;
			}
		}
		void UpdateBuilder(SchedulerPrintStyle style) {
			// The builder is reused while the style kind stays the same; otherwise the old one is
			// disposed before the new one is created.
			if (builder != null && builder.PrintStyle.Kind == style.Kind)
				return;
			ReleaseBuilder();
			builder = SchedulerPrintBuilder.CreateInstance(this, style);
		}
		protected void ReleaseBuilder() {
			if (builder != null) {
				builder.Dispose();
				builder = null;
			}
		}
		public void Release() {
			ReleaseBuilder();
			if (ginfo != null) {
				ginfo.ReleaseGraphics();
				ginfo = null;
			}
			if (ps != null) {
				ps.AfterChange -= new DevExpress.XtraPrinting.ChangeEventHandler(this.OnPrintingSystem_AfterChange);
				ps = null;
			}
			link = null;
		}
		public void PrintDetailInfo() {
			// The helper is cleared at the start of each pass, before any drawing.
			disposeHelper.Clear();
			PrintStyleWithDateRange printStyle = Control.ActivePrintStyle as PrintStyleWithDateRange;
			// Styles that use the default range take it from the dates of the view's visible
			// intervals, with the time of day dropped.
			if (printStyle != null && printStyle.UseDefaultRange)
				printStyle.SetDefaultRange(
					Control.ActiveView.VisibleIntervals.Start.Date,
					Control.ActiveView.VisibleIntervals.End.Date
				);
			
			PrintingHelper helper = new PrintingHelper(PS, Graph, GInfo.Graphics, this);
			// Routing the cache's painting through XBrickPaint sends the drawing into the printing
			// system's bricks instead of onto a screen.
			GInfo.Cache.Paint = new XBrickPaint(helper);
			ObjectInfoArgsEx args = builder.BuildPrintInfo();
			ObjectPainter painter = args.CreatePainter(this);
			painter.DrawObject(args);
		}
		public void CreateArea(string areaName, IBrickGraphics graph) {
			SetBrickGraphics(graph);
			// Only the detail area produces output; other areas only refresh the graphics and page
			// size.
			switch (areaName) {
				case "Detail":
					PrintDetailInfo();
					break;
				default:
					break;
			}
		}
		public void AcceptChanges() {
		}
		public void RejectChanges() {
		}
		public void ShowHelp() {
		}
		public bool SupportsHelp() {
			return false;
		}
		public virtual bool HasPropertyEditor() {
			return false;
		}
		public void BeginPrint() {
			// Resets the row counter and accumulated size, so GetNewHorzRectangle starts again at
			// the top.
			nVertPages = 0;
			maxSize = Size.Empty;
		}
		public Rectangle GetNewHorzRectangle(int nHorzPages) {
			// Each call returns the next row, nHorzPages pages wide, as an inclusive rectangle
			// whose width and height are one less. With an 800 by 1000 page and two pages across,
			// calls give (0, 0, 1599, 999) and then (0, 1000, 1599, 999), leaving maxSize at 1599
			// by 2000.
			Rectangle res = new Rectangle(0, nVertPages * PageSize.Height, nHorzPages * PageSize.Width - 1, PageSize.Height - 1);
			nVertPages++;
			maxSize.Width = Math.Max(res.Width, maxSize.Width);
			maxSize.Height += PageSize.Height;
			return res;
		}
		public void EndPrint() {
			// Adds back the one unit taken off the width; the height already totals whole pages,
			// so the example above clips to 1600 by 2000.
			Rectangle rect = new Rectangle(0, 0, maxSize.Width + 1, maxSize.Height);
			GInfo.Graphics.Clip = new Region(rect);
			GInfo.Cache.ClipInfo.MaximumBounds = rect;
		}
 
	}
	#endregion

	public class PrintInfoArgs {
		SchedulerPrinter printer;
		SchedulerPrintStyle printStyle;
		public PrintInfoArgs(SchedulerPrinter printer, SchedulerPrintStyle printStyle) {
			this.printer = printer;
			this.printStyle = printStyle;
		}
		public SchedulerPrinter Printer { get { return printer; } }
		public SchedulerPrintStyle PrintStyle { get { return printStyle; } }
	}
	#region PrintInfoCollection
	public class PrintInfoCollection : CollectionBase {
		/// <summary>
		/// Items come back in insertion order; the indexer casts each stored item to
		/// ObjectInfoArgsEx.
		/// </summary>
		public ObjectInfoArgsEx this[int index] { get { return (ObjectInfoArgsEx)InnerList[index]; } }
		public int Add(ObjectInfoArgsEx info) { return InnerList.Add(info); }
	}
	#endregion
}
