/*
 * Extends the week layout to a month. Each visible resource gets one horizontal week per visible
 * interval, and the weekend options come from the month view instead of the fixed week values.
 * Appointment infos and layout calculators are replaced by month variants. ShouldHideContent is a
 * hook that keeps every cell visible here and is overridden for printing.
 */

using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using System.Web.UI.WebControls;

namespace DevExpress.XtraScheduler.Drawing {
	#region MonthViewInfo
	public class MonthViewInfo : WeekViewInfo {
		public MonthViewInfo(MonthView view)
			: base(view) {
		}
		public override bool CompressWeekend { get { return View.CompressWeekend; } }
		public override bool ShowWeekend { get { return View.ShowWeekend; } }
		public MonthView View { get { return (MonthView)base.View; } }
		public int WeekCount { get { return View.WeekCount; } }
		protected override SimpleWeekViewInfoCollection CreateResourceWeeks(Resource resource) {
			SimpleWeekViewInfoCollection resourceWeeks = new SimpleWeekViewInfoCollection();
			int weeksCount = VisibleIntervals.Count;
			for (int i = 0; i < weeksCount; i++) {
				SimpleWeekViewInfo weekInfo = new HorizontalMonthWeekViewInfo(this, resource, VisibleIntervals[i].Start);
				// Every week except the last draws a bottom border: with 5 intervals, weeks 0 to 3
				// get one and week 4 does not.
				weekInfo.BottomBorder = i + 1 != weeksCount;
				resourceWeeks.Add(weekInfo);
			}
			return resourceWeeks;
		}
		protected override void CreateResourceWeeksWebContent(Table parent, Resource resource, bool addSeparator) {
			Table resTable = new Table();
			TableRowCollection resTableRows = resTable.Rows;
			int weeksCount = VisibleIntervals.Count;
			for (int i = 0; i < weeksCount; i++) {
				HorizontalMonthWeekViewInfo weekInfo = new HorizontalMonthWeekViewInfo(this, resource, VisibleIntervals[i].Start);
				// Only the first week passes true.
				weekInfo.CreateWeekWebContent(resTableRows, i == 0);
			}
			// Unlike the week view, the resource header is added before the separator, and the
			// separator depends only on addSeparator, whatever the grouping.
			layoutCalc.AddResourceWebHeader(resource, resTableRows);
			if (addSeparator)
				layoutCalc.AddWebSeparator(parent);
			layoutCalc.AddWeekToParentTable(parent, resTableRows);
		}
		protected internal virtual bool ShouldHideContent(MonthViewCell info) {
			// Never hides cell content here.
			return false;
		}
		protected internal override AppointmentViewInfo CreateAppointmentViewInfo(Appointment apt, Resource resource) {
			if (apt.LongerThanADay)
				return new MonthAppointmentViewInfo(View, apt, resource);
			return new MonthShortAppointmentViewInfo(View, apt, resource);
		}
		protected override WeekViewLayoutCalc CreateNoneLayoutCalc() {
			return new MonthViewNoneLayoutCalc(this);
		}
		protected override WeekViewLayoutCalc CreateDateLayoutCalc() {
			return new MonthViewDateLayoutCalc(this);
		}
		protected override WeekViewLayoutCalc CreateResourceLayoutCalc() {
			return new MonthViewResourceLayoutCalc(this);
		}
	}
	#endregion
}
