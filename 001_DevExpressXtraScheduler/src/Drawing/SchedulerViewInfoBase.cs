/*
 * Holds the computed layout of a scheduler view: appointment view infos, more buttons, resource
 * headers, group separators, selection items and per-resource color schemes, along with the merged
 * appearances used to paint them. Calculate runs the full pass inside a temporary graphics
 * context. It fetches the visible appointments, merges appearances and assigns resource colors. It
 * then clears headers and separators, lets a subclass build calculators and layout, and finally
 * rebuilds the appointment view infos. Hit testing checks selected appointments, then all
 * appointments, then more buttons, then resource headers, and stops at the first hit. A change to
 * the selected-appointments collection triggers an appointment relayout and a selection rebuild
 * through an event handler that Dispose removes.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Security;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	public abstract class SchedulerViewInfoBase : IDisposable {
		#region Fields
		GraphicsInfo ginfo;
		BaseViewAppearance paintAppearance;
		SchedulerViewBase view;
		AppointmentViewInfoCollection aptViewInfoCollection;
		MoreButtonCollection moreButtons;
		ResourceBaseCollection resources;
		bool canShowResources;
		/// <summary>
		/// Maps each Resource to its Color[] scheme. CreateResourceAppearances refills it, and
		/// Resource.Empty then gets the first predefined scheme.
		/// </summary>
		protected Hashtable fResourceAppearances = new Hashtable();
		int defaultAppointmentViewInfoHeight;
		CompositeHeaderCollection resourceHeaders;
		CompositeHeader groupSeparators;
		SelectionItemsCollection layoutSelection;
		SelectionItemsCollection aptSelection;
		AppointmentBaseCollection selectedAppointments;
		AppointmentBaseCollection modifiedAppointments;
		AppointmentBaseCollection visibleAppointments;
		protected Rectangle fRightBorderBounds;
		protected Rectangle fLeftBorderBounds;
		#endregion
		public SchedulerViewInfoBase(SchedulerViewBase view) {
			this.view = view;
			this.ginfo = new GraphicsInfo();
			this.paintAppearance = view.CreateAppearance();
			this.aptViewInfoCollection = new AppointmentViewInfoCollection();
			this.moreButtons = new MoreButtonCollection();
			this.layoutSelection = new SelectionItemsCollection();
			this.aptSelection = new SelectionItemsCollection();
			this.selectedAppointments = new AppointmentBaseCollection();
			// Any change to the selected appointments re-lays out the appointments and rebuilds
			// the selection; Dispose removes this handler.
			this.selectedAppointments.CollectionChanged += new EventHandler(OnSelectedAppointmentsChanged);
			this.modifiedAppointments = new AppointmentBaseCollection();
			this.visibleAppointments = new AppointmentBaseCollection();
			this.resourceHeaders = new CompositeHeaderCollection();
			// Reads View.Painter and PaintAppearance, so the paint appearance has to be created
			// earlier in the constructor.
			this.groupSeparators = new CompositeHeader(View, View.Painter.CompositeHeaderPainter, PaintAppearance);
		}
		#region Properties
		public SchedulerViewBase View { get { return view; } }
		public CompositeHeaderCollection ResourceHeaders { get { return resourceHeaders; } }
		public CompositeHeader GroupSeparators { get { return groupSeparators; } }
		public GraphicsInfo GInfo { get { return ginfo; } }
		public BaseViewAppearance PaintAppearance { get { return paintAppearance; } }
		public AppointmentViewInfoCollection AptViewInfoCollection { get { return aptViewInfoCollection; } }
		public MoreButtonCollection MoreButtons { get { return moreButtons; } }
		public ResourceBaseCollection VisibleResources { get { return resources; } set { resources = value; } }
		public bool CanShowResources { get { return canShowResources; } set { canShowResources = value; } }
		protected internal SelectionItemsCollection LayoutSelection { get { return layoutSelection; } }
		protected internal SelectionItemsCollection AppointmentSelection { get { return aptSelection; } }
		public AppointmentBaseCollection SelectedAppointments { get { return selectedAppointments; } }
		public AppointmentBaseCollection ModifiedAppointments { get { return modifiedAppointments; } }
		public AppointmentBaseCollection VisibleAppointments { get { return visibleAppointments; } }
		public int DefaultAppointmentViewInfoHeight { get { return defaultAppointmentViewInfoHeight; } }
		public Rectangle LeftBorderBounds { get { return fLeftBorderBounds; } }
		public Rectangle RightBorderBounds { get { return fRightBorderBounds; } }
		public virtual Rectangle Bounds { get { return View.Bounds; } }
		public virtual TimeIntervalCollection VisibleIntervals { get { return View.VisibleIntervals; } } 
		#endregion
		#region GetColors
		/// <summary>
		/// The Hashtable indexer gives null for a resource without an entry, such as one that was
		/// not visible at the last Calculate.
		/// </summary>
		protected internal virtual Color[] GetColors(Resource resource) {
			return (Color[])fResourceAppearances[resource];
		} 
		#endregion
		/// <summary>
		/// The event is unhooked first so later changes to the collection no longer reach this
		/// object. Afterwards paintAppearance and ginfo are null.
		/// </summary>
		public virtual void Dispose() {
			this.selectedAppointments.CollectionChanged -= new EventHandler(OnSelectedAppointmentsChanged);
			this.aptViewInfoCollection.Clear();
			this.paintAppearance.Dispose();
			this.paintAppearance = null;
			this.ginfo = null;
		}
		#region GetToolTipInfo
		/// <summary>
		/// Returns null when nothing is hit, or when the hit item declines a tooltip and
		/// ToolTipVisibility is not Always. For appointment hits the tooltip object is the
		/// Appointment rather than its view info.
		/// </summary>
		protected internal virtual ToolTipControlInfo GetToolTipInfo(Point pt) {
			SchedulerHitInfo info = CalcToolTipHitInfo(pt);
			info.MouseArgs = new MouseEventArgs(MouseButtons.None, 1, pt.X, pt.Y, 0);
			if(info.ViewInfo != null) {
				if(info.ViewInfo.CanShowToolTip || View.Control.OptionsView.ToolTipVisibility == ToolTipVisibility.Always) {
					string text = info.ViewInfo.GetToolTipText();
					object obj;
					if (InputHandler.IsAppointmentHit(info.HitTest)) {
						AppointmentViewInfo aptViewInfo = (AppointmentViewInfo)info.ViewInfo;
						obj = aptViewInfo.Appointment;
					} else
						obj = info.ViewInfo;
					return new ToolTipControlInfo(obj, text);
				}
			}
			return null;
		} 
		#endregion
		#region CalcHitInfo
		/// <summary>
		/// Selection items are tested first, so a selected appointment wins over anything else at
		/// the same point. layoutOnly skips every appointment and more-button test and checks only
		/// the resource headers. With no hit, HitTest stays None.
		/// </summary>
		public virtual SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly) {
			SchedulerHitInfo info = new SchedulerHitInfo();
			if(!layoutOnly) {
				CalcHitInfo(pt, info, aptSelection);
				if(info.HitTest != SchedulerHitTest.None)
					return info;
				CalcHitInfo(pt, info, this.AptViewInfoCollection);
				if(info.HitTest != SchedulerHitTest.None)
					return info;
				CalcHitInfo(pt, info, this.MoreButtons);
				if(info.HitTest != SchedulerHitTest.None)
					return info;
			}
			this.ResourceHeaders.CalcHitInfo(info, pt);
			if(info.HitTest != SchedulerHitTest.None)
				return info;
			return info;
		}
		public virtual SchedulerHitInfo CalcToolTipHitInfo(Point pt) {
			return CalcHitInfo(pt, false);
		}
		void CalcHitInfo(Point pt, SchedulerHitInfo info, SelectableIntervalViewInfoCollection where) {
			// Stops at the first item that sets HitTest, so earlier items in the collection take
			// priority.
			for(int i = where.Count, n = 0; n < i; n++) {
				SelectableIntervalViewInfo vi = where[n];
				vi.CalcHitInfo(info, pt);
				if(info.HitTest != SchedulerHitTest.None) break;
			}
		}
		#endregion
		/// <summary>
		/// Graphics are acquired for the whole pass and released in finally even if a step throws.
		/// Merging appearances first also computes DefaultAppointmentViewInfoHeight. Headers and
		/// separator lists are cleared so the subclass pass starts from empty lists rather than
		/// adding to the previous layout.
		/// </summary>
		protected internal void Calculate() {
			GInfo.AddGraphics(null);
			try {
				this.visibleAppointments = GetVisibleAppointments();
				UpdatePaintAppearance(GInfo);
				CreateResourceAppearances();
				this.resourceHeaders.Clear();
				this.groupSeparators.Headers.Clear();
				CreateCalculators();
				CalculateCore();
				CalcAppointmensViewInfo();
			} finally {
				GInfo.ReleaseGraphics();
			}
		}
		/// <summary>
		/// Only refreshes the visible appointments before delegating; no graphics or appearance
		/// pass runs for web output.
		/// </summary>
		protected internal void CreateWebContent(Table parent) {
			this.visibleAppointments = GetVisibleAppointments();
			CreateWebContentCore(parent);
		}
		/// <summary>
		/// Builds a new list sorted by Appointment.DefaultComparer; the stored visible and modified
		/// collections are not reordered.
		/// </summary>
		protected AppointmentBaseCollection GetAppointments() {
			AppointmentBaseCollection apts = new AppointmentBaseCollection();
			apts.AddRange(VisibleAppointments);
			apts.AddRange(ModifiedAppointments);
			apts.Sort(Appointment.DefaultComparer);
			return apts;
		}
		protected virtual AppointmentBaseCollection GetVisibleAppointments() {
			return View.GetVisibleAppointments();
		}
		/// <summary>
		/// The text of a cell of the web content: the visible appointments of the resource (of any
		/// resource for Resource.Empty) in the cell's interval that start at listFrom or later, one
		/// a line with their times; emptyText where there are none.
		/// </summary>
		protected internal string GetWebCellText(TimeInterval interval, Resource resource, DateTime listFrom, string emptyText) {
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			AppointmentBaseCollection apts = GetAppointments();
			for (int i = 0; i < apts.Count; i++) {
				Appointment apt = apts[i];
				// The && binds tighter than the ||. An appointment is skipped if it starts before
				// listFrom, or if it misses the interval's interior and does not start exactly at
				// the interval start. The second clause keeps an appointment that starts at the
				// interval start even when the overlap test excludes it.
				if (apt.Start < listFrom || !apt.Interval.IntersectsWithExcludingBounds(interval) && apt.Start != interval.Start)
					continue;
				if (resource.Id != Resource.Empty.Id && !Object.Equals(resource.Id, apt.ResourceId))
					continue;
				if (text.Length > 0)
					text.Append("<br>");
				// The times and subject are HTML-encoded, while the <br> separators are emitted as
				// raw markup.
				text.Append(System.Web.HttpUtility.HtmlEncode(apt.Start.ToShortTimeString() + "-" + apt.End.ToShortTimeString() + " " + apt.Subject));
			}
			return text.Length > 0 ? text.ToString() : emptyText;
		}
		#region SelectedAppointments
		void OnSelectedAppointmentsChanged(object sender, EventArgs e) {
			RefreshAppointments();
			UpdateSelection(View.SelectionController);
		}
		/// <summary>
		/// Rebuilds the appointment view infos and more buttons in its own graphics context, then
		/// invalidates the view so it repaints.
		/// </summary>
		protected internal virtual void RefreshAppointments() {
			GInfo.AddGraphics(null);
			try {
				CalcAppointmensViewInfo();
				View.Invalidate();
			} finally {
				GInfo.ReleaseGraphics();
			}
		}
		#endregion
		#region GetTimeShowing
		protected internal virtual TimeShowing GetTimeShowing(Appointment apt) {
			if(!apt.HasReminder)
				return TimeShowing.None;
			else
				return TimeShowing.Bell;
		}
		#endregion
		#region CalcAppointmensViewInfo
		/// <summary>
		/// Both target collections are cleared first so the rebuild keeps nothing from the previous
		/// layout.
		/// </summary>
		protected virtual void CalcAppointmensViewInfo() {
			AptViewInfoCollection.Clear();
			MoreButtons.Clear();
			CalcAppointmentsViewInfo(CreateAppointmentLayoutCalculator(), GetAppointments(), AptViewInfoCollection, MoreButtons);
		}
		/// <summary>
		/// The calculator writes into target. The steps run in a fixed sequence: view infos for
		/// apts across VisibleResources, then their indexes, then layout with more buttons, then
		/// label colors and statuses.
		/// </summary>
		protected void CalcAppointmentsViewInfo(AppointmentLayoutCalculator calc, AppointmentBaseCollection apts, AppointmentViewInfoCollection target, MoreButtonCollection more) {
			calc.AppointmentViewInfoCollection = target;
			calc.CalcAppointmentsViewInfo(apts, this.VisibleResources);
			calc.CalcAppointmentViewInfoIndexes();
			calc.LayoutAppointmentViewInfo(more);
			calc.SetLabelColor(View);
			calc.SetAppointmentStatus(View);
		} 
		#endregion
		#region Appearances
		protected virtual void UpdatePaintAppearanceColor(GraphicsInfo ginfo) {
		}
		void UpdatePaintAppearance(GraphicsInfo ginfo) {
			BaseAppearanceCollection controlAppearance = View.Control.Appearance;
			// Each default appearance name is combined from the view's appearance, the control's
			// appearance and the painter's default.
			foreach(AppearanceDefaultInfo info in View.Painter.GetDefaultAppearances()) {
				AppearanceObject appearance = PaintAppearance.GetAppearance(info.Name);
				AppearanceHelper.Combine(appearance, new AppearanceObject[] { 
					View.Appearance.GetAppearance(info.Name), 
					controlAppearance.GetAppearance(info.Name)}, info.DefaultAppearance);
			}
			UpdatePaintAppearanceColor(ginfo);
			// The larger of the appointment image height and the default text height, plus 4; for
			// example, an image of 16 and text of 13 give 20.
			defaultAppointmentViewInfoHeight = Math.Max(AppointmentPaintHelper.ImageSize.Height, PaintAppearance.Appointment.CalcDefaultTextSize(ginfo.Graphics).Height);
			defaultAppointmentViewInfoHeight += 4;
		}
		/// <summary>
		/// VisibleResources must be set before this runs, since its Count is read directly. A
		/// resource without its own color cycles through the predefined schemes by its absolute
		/// index. For example, with 5 schemes, first visible index 3 and i = 4, scheme (4+3)%5 = 2
		/// is used. A resource with its own color gets a scheme created from that color.
		/// </summary>
		void CreateResourceAppearances() {
			int schemesCount = PredefinedColorSchemes.SchemesCount;
			this.fResourceAppearances.Clear();
			this.fResourceAppearances[Resource.Empty] = PredefinedColorSchemes.GetScheme(0);
			int count = VisibleResources.Count;
			int start = View.FirstVisibleResourceIndex;
			for(int i = 0; i < count; i++) {
				Resource resource = VisibleResources[i];
				if(resource.Color == Color.Empty)
					this.fResourceAppearances[resource] = PredefinedColorSchemes.GetScheme((i + start) % schemesCount);
				else
					this.fResourceAppearances[resource] = PredefinedColorSchemes.CreateScheme(resource.Color);
			}
		}
		#endregion
		#region SelectionChanged
		/// <summary>
		/// The selection rectangle is captured before and after the update. Their union, or
		/// whichever one is non-empty, is invalidated so both the old and the new selection
		/// repaint. Update forces that repaint before the control is notified.
		/// </summary>
		protected internal virtual void OnSelectionChanged(ViewSelectionController controller) {
			Rectangle rect = CalcSelectionRect();
			UpdateSelection(controller);
			Rectangle newRect = CalcSelectionRect();
			Rectangle invalName;
			if(rect != Rectangle.Empty && newRect != Rectangle.Empty)
				invalName = Rectangle.Union(rect, newRect);
			else if(rect == Rectangle.Empty)
				invalName = newRect;
			else
				invalName = rect;
			if(invalName != Rectangle.Empty) {
				View.Control.Invalidate(invalName);
				View.Control.Update();
			}
			View.Control.OnSelectionChanged();
		}
		/// <summary>
		/// With resources shown, an empty selection resource becomes the first visible resource,
		/// which needs VisibleResources to hold at least one item. Without resources, any selection
		/// resource is reset to Resource.Empty.
		/// </summary>
		Resource ValidateSelectionResource(Resource resource) {
			if(CanShowResources) {
				if(resource != Resource.Empty) return resource;
				return VisibleResources[0];
			} 
			return Resource.Empty;
		}
		/// <summary>
		/// The appointment selection is rebuilt from the current view infos, so this runs after the
		/// view infos are recalculated, as OnSelectedAppointmentsChanged does.
		/// </summary>
		protected internal virtual void UpdateSelection(ViewSelectionController controller) {
			controller.SelectionResource = ValidateSelectionResource(controller.SelectionResource);


			LayoutSelection.Clear();
			LayoutSelection.Resource = controller.SelectionResource;

			this.aptSelection.Clear();
			for(int i = this.AptViewInfoCollection.Count, n = 0; n < i; n++) {
				AppointmentViewInfo avi = this.AptViewInfoCollection[n];
				if(selectedAppointments.Contains(avi.Appointment))
					this.aptSelection.Add(avi);
			}
		}
		#endregion
		/// <summary>
		/// The union of the layout selection and the selected appointments' bounds;
		/// OnSelectionChanged compares this before and after an update.
		/// </summary>
		protected virtual Rectangle CalcSelectionRect() {
			Rectangle aptRect = aptSelection.Bounds;
			return Rectangle.Union(LayoutSelection.Bounds, aptRect);
		}
		#region CreateAppointmentViewInfo
		protected internal virtual AppointmentViewInfo CreateAppointmentViewInfo(Appointment apt, Resource resource) {
			return new AppointmentViewInfo(View, apt, resource);
		}
		#endregion
		#region MakeViewBorders
		/// <summary>
		/// When the date-time scroll bar is visible, a strip of the painter's right-border width is
		/// reserved on the right and bounds shrinks by it.
		/// </summary>
		protected virtual void MakeViewBorders(ref Rectangle bounds) {
			if(View.Control.DateTimeScrollBar.Visible) {
				int width = View.Painter.RightBorderWidth;
				this.fRightBorderBounds = RectUtils.GetRightSideRect(bounds, width);
				bounds.Width -= width;
			} else
				this.fRightBorderBounds = Rectangle.Empty;
		}
		#endregion
		/// <summary>
		/// Subclass hooks. Calculate calls CreateCalculators before CalculateCore, and every
		/// appointment relayout creates a fresh layout calculator.
		/// </summary>
		protected abstract AppointmentLayoutCalculator CreateAppointmentLayoutCalculator();
		protected abstract void CalculateCore();
		protected abstract void CreateCalculators();
		protected abstract void CreateWebContentCore(Table parent);
	}
}
