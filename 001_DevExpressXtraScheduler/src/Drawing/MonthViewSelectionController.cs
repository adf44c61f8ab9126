/*
 * Moves the keyboard selection of a month view. With no grouping, left and right step a day and up
 * and down step a week. With resource grouping, the selection stays in its resource until it
 * reaches the edge day of a week or the first or last visible week, and then crosses to the
 * neighbouring resource. Vertical moves at an edge can also page the visible resources.
 */
using System;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils.Accessibility;
namespace DevExpress.XtraScheduler.Drawing
{
	#region MonthViewSelectionController
	public class MonthViewSelectionController : WeekViewSelectionController
	{
		public MonthViewSelectionController(MonthView view) : base(view)
		{
		}
		public new MonthView View { get { return (MonthView)base.View; } }
		public new MonthViewInfo ViewInfo { get { return (MonthViewInfo)base.ViewInfo; } }
		#region Horizontal changes
		protected override void MoveSelectionLeftGroupByNone() {
			MovePrevDay();
		}
		protected override void MoveSelectionRightGroupByNone() {
			MoveNextDay();
		}
		protected override void MoveSelectionLeftGroupByResource() {
			MoveSelectionHorzGroupByResourceCore(true);
		}
		protected override void MoveSelectionRightGroupByResource() {
			MoveSelectionHorzGroupByResourceCore(false);
		}
		/// <summary>
		/// Steps one day unless the selected day is the edge day of its week: index 0 going left,
		/// or the maximum day index going right. At that edge, if the selection is not being
		/// extended and is not on the edge resource, it switches to the neighbouring visible
		/// resource. Otherwise it jumps by 7 minus the maximum day index days, e.g. 3 days when
		/// that index is 4.
		/// </summary>
		void MoveSelectionHorzGroupByResourceCore(bool toLeft) {
			int maxDayIndex = CalcMaxDayIndex();
			TimeSpan daySpan = toLeft ? -DateTimeHelper.DaySpan : DateTimeHelper.DaySpan;
			int weekEdgeIndex = toLeft ? 0 : maxDayIndex;
			int resourceEdgeIndex = toLeft ? 0 : this.ViewInfo.VisibleResources.Count - 1;
			int offsetToInvokeExternMove = toLeft ? -1 : 1;
			int shift = toLeft ? maxDayIndex : -maxDayIndex;
			Resource resource = SelectionResource;
			WeekViewCell weekDay = FindWeekDay(GetSelectionStart());
			if (weekDay.Interval.Start != weekDay.Week.WeekDays[weekEdgeIndex].Interval.Start) {
				MoveWeekSelectionCore(daySpan);
				return;
			}
			int index = this.ViewInfo.VisibleResources.IndexOf(SelectionResource);
			if (!this.extendSelection && index != resourceEdgeIndex) {
				resource = this.ViewInfo.VisibleResources[index + offsetToInvokeExternMove];
				// The offset of maxDayIndex days points back across the week, so the selection
				// enters the new resource at the week's opposite edge day.
				MoveSelectionNormal(TimeSpan.FromDays(shift), this.View.VisibleStart, resource);
				return;
			}
			TimeSpan span = TimeSpan.FromTicks(daySpan.Ticks * (7 - maxDayIndex));
			MoveWeekSelectionCore(span);
		}
		#endregion
		#region Vertical changes
		protected override void MoveSelectionUpGroupByNone() {
			MovePrevWeek();
		}
		protected override void MoveSelectionDownGroupByNone() {
			MoveNextWeek();
		}
		protected override void MoveSelectionUpGroupByDate() {
			MoveSelectionVertGroupByResourceCore(true);
		}
		protected override void MoveSelectionDownGroupByDate() {
			MoveSelectionVertGroupByResourceCore(false);
		}
		protected override void MoveSelectionUpGroupByResource() {
			MoveSelectionVertGroupByResourceCore(true);
		}
		protected override void MoveSelectionDownGroupByResource() {
			MoveSelectionVertGroupByResourceCore(false);
		}
		/// <summary>
		/// Steps a week unless the selection is in the first visible week going up or the last
		/// going down. At that edge an extending selection stops. Otherwise the selection moves to
		/// another resource, wrapping the resource page when scrolling is on.
		/// </summary>
		void MoveSelectionVertGroupByResourceCore(bool toUp) {			
			WeekViewCell weekDay = FindWeekDay(GetSelectionStart());
			if (weekDay == null)
				return;
			int edgeIndex = toUp ? 0 : this.View.VisibleIntervals.Count - 1;
			int edgeResourceIndex = toUp ? 0 : this.ViewInfo.VisibleResources.Count - 1;
			TimeSpan weekSpan = toUp ? -DateTimeHelper.WeekSpan : DateTimeHelper.WeekSpan;
			if ((weekDay.Week == this.ViewInfo.Weeks[edgeIndex])) {
				if (this.extendSelection)
					return;
				bool useScrolling = IsResourceScrollingEnabled();
				Resource visibleResource = this.ViewInfo.VisibleResources[edgeResourceIndex];
				if (visibleResource == this.SelectionResource && !useScrolling) {
					MoveWeekSelectionCore(weekSpan);
					return;
				}
				// Paired with EndUpdate in finally, so the resource index change and the new
				// selection are applied as one update even if a step throws.
				Control.BeginUpdate();
				try {
					int offsetToInvokeExternMove = toUp ? -1 : 1;
					// Distance from the current edge interval to the opposite one. With five
					// intervals whose starts are a week apart, moving down gives -28 days and
					// moving up +28, so the selection lands at the other end of the view.
					TimeSpan dateOffset = View.VisibleIntervals[View.VisibleIntervals.Count - 1 - edgeIndex].Start - View.VisibleIntervals[edgeIndex].Start;
					TimeSpan timeOffset = TimeSpan.Zero;
					if (useScrolling && visibleResource == this.SelectionResource) {
						timeOffset = weekSpan;
						ResourceBaseCollection resources = this.View.VisibleResources;
						if (this.View.FirstVisibleResourceIndex == 0 && toUp != false) {
							// Wraps to the last page; Math.Max keeps the index at 0 when there are
							// fewer resources than fit on a page.
							this.View.FirstVisibleResourceIndex = Math.Max(resources.Count - this.View.ResourcesPerPage, 0);
							visibleResource = resources[resources.Count - 1];
						}
						else if (this.View.FirstVisibleResourceIndex + this.View.ResourcesPerPage >= resources.Count && !toUp) {
							this.View.FirstVisibleResourceIndex = 0;
							visibleResource = resources[0];
						}
						else {
							dateOffset = TimeSpan.Zero;
							timeOffset = TimeSpan.Zero;
							visibleResource = ScrollResource(offsetToInvokeExternMove);
						}
					}
					else {
						int index = this.ViewInfo.VisibleResources.IndexOf(SelectionResource);
						if (index < 0)
							index = 0;
						visibleResource = this.ViewInfo.VisibleResources[index + offsetToInvokeExternMove];
					}
					MoveSelectionNormal(dateOffset, View.VisibleStart + timeOffset, visibleResource);
				}
				finally {
					Control.EndUpdate();
				}
			}
			else {
				MoveWeekSelectionCore(weekSpan);
			}
		}
		protected override void MoveSelectionUp() {
			MoveSelectionUpCore();
		}
		protected override void MoveSelectionDown() {
			MoveSelectionDownCore();
		}
		#endregion 
	}
	#endregion
}
