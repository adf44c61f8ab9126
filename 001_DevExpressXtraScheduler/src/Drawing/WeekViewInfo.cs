/*
 * Builds the on-screen layout of a week view. CalculateCore first clears the headers, the weeks
 * and the per-resource lookup left from the previous pass. A layout calculator, chosen by whether
 * resources are shown and how they are grouped, then creates the headers, places the weeks built
 * for each visible resource, and adjusts the headers. The same per-resource loop produces ASP.NET
 * table rows for web output. Hit testing checks the base areas, then the weekday headers, then
 * each week, and stops at the first hit. Selection marks days only on weeks whose resource matches
 * the selection.
 */
using System.Collections;
using System.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Localization;
using DevExpress.Utils.Text.Internal;
using System.Web.UI.WebControls;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekViewInfo
	public class WeekViewInfo : SchedulerViewInfoBase {
		/// <summary>
		/// Flat list of every resource's weeks, in visible-resource order; hit testing and
		/// selection walk this list.
		/// </summary>
		readonly SimpleWeekViewInfoCollection weeks = new SimpleWeekViewInfoCollection();
		CompositeHeaderCollection weekDaysHeaders;
		/// <summary>
		/// Maps each resource to its own week collection; CreateWeeks fills it and GetResourceWeeks
		/// reads it.
		/// </summary>
		readonly Hashtable resourceWeeksHT = new Hashtable();
		SchedulerHeader upperLeftCorner;
		/// <summary>
		/// Defaults to All; the monthly print view sets this to the part its builder asks for.
		/// </summary>
		WeekViewInfoPart calculationPart = WeekViewInfoPart.All;
		protected WeekViewLayoutCalc layoutCalc;
		public WeekViewInfo(WeekView view)
			: this((SchedulerViewBase)view) {
		}
		protected WeekViewInfo(SchedulerViewBase view)
			: base(view) {
			weekDaysHeaders = new CompositeHeaderCollection();
		}
		#region Properties
		public WeekView View { get { return (WeekView)base.View; } }
		public WeekViewAppearance PaintAppearance { get { return (WeekViewAppearance)base.PaintAppearance; } }
		public virtual bool CompressWeekend { get { return true; } }
		public virtual bool ShowWeekend { get { return true; } }
		public SimpleWeekViewInfoCollection Weeks { get { return weeks; } }
		public CompositeHeaderCollection WeekDaysHeaders { get { return weekDaysHeaders; } }
		public SchedulerHeader UpperLeftCorner { get { return upperLeftCorner; } }
		/// <summary>
		/// Weeks are laid out horizontally only when resources are shown and grouped by date; in
		/// every other case they are vertical.
		/// </summary>
		bool UseHorizontalWeekMode { get { return CanShowResources && View.GroupType == SchedulerGroupType.Date; } }
		public WeekViewInfoPart CalculationPart { get { return calculationPart; } set { calculationPart = value; } }
		#endregion
		protected internal override AppointmentViewInfo CreateAppointmentViewInfo(Appointment apt, Resource resource) {
			// Appointments longer than a day get the plain view info, and shorter ones get the
			// short-appointment variant.
			if (apt.LongerThanADay)
				return new AppointmentViewInfo(View, apt, resource);
			return new WeeksShortAppointmentViewInfo(View, apt, resource);
		}
		protected internal override TimeShowing GetTimeShowing(Appointment apt) {
			TimeShowing ts = base.GetTimeShowing(apt);
			// All-day appointments keep only the base time flags and never show start, end or
			// clock times.
			if (apt.AllDay)
				return ts;
			if (View.ShowStartTime)
				ts |= TimeShowing.StartTime;
			// The end time is added only when the end falls after midnight: an appointment ending
			// at 14:30 shows its end, and one ending at 00:00 does not.
			if (apt.End.TimeOfDay.Ticks > 0 && View.ShowEndTime)
				ts |= TimeShowing.EndTime;
			if (View.ShowTimeAsClock)
				ts |= TimeShowing.TimeAsClock;
			return ts;
		}
		public SimpleWeekViewInfoCollection GetResourceWeeks(Resource resource) {
			// Holds only resources laid out by the last CalculateCore; for any other key the
			// Hashtable indexer returns null.
			return (SimpleWeekViewInfoCollection)resourceWeeksHT[resource];
		}
		protected override void CreateCalculators() {
			// The calculator is picked from the current grouping; see CreateLayoutCalculator.
			layoutCalc = CreateLayoutCalculator();
		}
		protected override void CalculateCore() {
			// Clearing first stops weeks and headers from a previous pass from being drawn or
			// hit-tested again.
			weekDaysHeaders.Clear();
			weeks.Clear();
			resourceWeeksHT.Clear();
			upperLeftCorner = new TopLeftCorner(View, View.Painter.HorizontalHeaderPainter, PaintAppearance);
			Rectangle bounds = Bounds;
			// Borders, then headers, take space from bounds by ref, so the weeks are laid out only
			// in the area that is left.
			MakeViewBorders(ref bounds);
			layoutCalc.CreateHeaders(ref bounds);
			CreateWeeks();
			layoutCalc.CalcWeeksLayout(bounds);
			layoutCalc.AdjustHeaders();
		}
		protected override void CreateWebContentCore(Table parent) {
			// Without resources a single pass runs with Resource.Empty.
			int resourcesCount = CanShowResources ? VisibleResources.Count : 1;
			for (int i = 0; i < resourcesCount; i++) {
				Resource resource = CanShowResources ? VisibleResources[i] : Resource.Empty;
				// Every resource after the first asks for a separator before its table.
				CreateResourceWeeksWebContent(parent, resource, i != 0);
			}
			// The weekday headers are added once, after all resource tables.
			layoutCalc.AddWeekDayWebHeaders(parent.Rows);
		}
		void CreateWeeks() {
			int resourcesCount = CanShowResources ? VisibleResources.Count : 1;
			for (int i = 0; i < resourcesCount; i++) {
				Resource resource = CanShowResources ? VisibleResources[i] : Resource.Empty;
				SimpleWeekViewInfoCollection resourceWeeks = CreateResourceWeeks(resource);
				resourceWeeksHT[resource] = resourceWeeks;
				// Each resource's weeks go into both the lookup and the flat list.
				weeks.AddRange(resourceWeeks);
			}
		}
		/// <summary>
		/// The week view builds a single week per resource, starting at View.VisibleStart; the
		/// month view overrides this.
		/// </summary>
		protected virtual SimpleWeekViewInfoCollection CreateResourceWeeks(Resource resource) {
			SimpleWeekViewInfoCollection resourceWeeks = new SimpleWeekViewInfoCollection();
			SimpleWeekViewInfo weekInfo;
			if (UseHorizontalWeekMode)
				weekInfo = new HorizontalWeekViewInfo(this, resource, View.VisibleStart);
			else
				weekInfo = new VerticalWeekViewInfo(this, resource, View.VisibleStart);
			resourceWeeks.Add(weekInfo);
			return resourceWeeks;
		}
		protected virtual void CreateResourceWeeksWebContent(Table parent, Resource resource, bool addSeparator) {
			Table resTable = new Table();
			TableRowCollection resTableRows = resTable.Rows;
			SimpleWeekViewInfo weekViewInfo;
			if (UseHorizontalWeekMode) {
				HorizontalWeekViewInfo hweekViewInfo = new HorizontalWeekViewInfo(this, resource, View.VisibleStart);
				// A separator is added only in horizontal mode, and only when the caller asks for
				// one.
				if (addSeparator)
					layoutCalc.AddWebSeparator(parent);
				weekViewInfo = hweekViewInfo;
			}
			else
				weekViewInfo = new VerticalWeekViewInfo(this, resource, View.VisibleStart);
			// Passes true, as for a first week, because this view has only one week.
			weekViewInfo.CreateWeekWebContent(resTableRows, true);
			layoutCalc.AddResourceWebHeader(resource, resTableRows);
			layoutCalc.AddWeekToParentTable(parent, resTableRows);
		}
		protected override AppointmentLayoutCalculator CreateAppointmentLayoutCalculator() {
			return new WeekViewAppointmentLayoutCalculator(this);
		}
		public override SchedulerHitInfo CalcHitInfo(Point pt, bool layoutOnly) {
			SchedulerHitInfo hitInfo = base.CalcHitInfo(pt, layoutOnly);
			// Stops at the first hit, checking the base areas, then the weekday headers, then the
			// weeks in list order.
			if (hitInfo.HitTest != SchedulerHitTest.None)
				return hitInfo;
			WeekDaysHeaders.CalcHitInfo(hitInfo, pt);
			if (hitInfo.HitTest != SchedulerHitTest.None)
				return hitInfo;
			int count = Weeks.Count;
			for (int i = 0; i < count; i++) {
				Weeks[i].CalcHitInfo(hitInfo, pt);
				if (hitInfo.HitTest != SchedulerHitTest.None)
					return hitInfo;
			}
			return hitInfo;
		}
		protected internal override void UpdateSelection(ViewSelectionController controller) {
			base.UpdateSelection(controller);
			TimeInterval interval = controller.SelectionInterval;
			Resource resource = controller.SelectionResource;
			int count = Weeks.Count;
			for (int i = 0; i < count; i++) {
				// Only weeks whose resource has the same id as the selection resource get their
				// days selected.
				if (Resource.MatchIds(Weeks[i].Resource, resource))
					Weeks[i].SelectDays(interval, LayoutSelection);
			}
		}
		protected internal WeekViewLayoutCalc CreateLayoutCalculator() {
			// Without resources the None calculator is used; with resources, date grouping picks
			// the Date calculator, and any other grouping picks the Resource calculator.
			if (!CanShowResources) return CreateNoneLayoutCalc();
			if (View.GroupType == SchedulerGroupType.Date) return CreateDateLayoutCalc();
			return CreateResourceLayoutCalc();
		}
		protected virtual WeekViewLayoutCalc CreateNoneLayoutCalc() {
			return new WeekViewNoneLayoutCalc(this);
		}
		protected virtual WeekViewLayoutCalc CreateDateLayoutCalc() {
			return new WeekViewDateLayoutCalc(this);
		}
		protected virtual WeekViewLayoutCalc CreateResourceLayoutCalc() {
			return new WeekViewResourceLayoutCalc(this);
		}
		/// <summary>
		/// Hook that never breaks appointment rectangles here; the monthly print info overrides it.
		/// </summary>
		protected internal virtual bool ShouldBreakAppointmentRect(WeekViewCell info) { return false; }
		protected override void MakeViewBorders(ref Rectangle bounds) {
			// With date grouping and resources shown, the right border is emptied and bounds are
			// left unchanged.
			if (CanShowResources && View.GroupType == SchedulerGroupType.Date) {
				fRightBorderBounds = Rectangle.Empty;
				return;
			}
			base.MakeViewBorders(ref bounds);
		}
	}
	#endregion
}
