/*
 * Paints a week or month view. The constructor builds the week, vertical header, composite
 * vertical and week-day header painters through overridable factory methods. Draw then renders
 * week-day headers, resource headers, the upper-left corner, each week and the group separators
 * before calling the base painter. MonthViewPainterFlat supplies flat painters and the default
 * appearances.
 */
#region Using Directives

using System.Drawing;
using DevExpress.Utils.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region WeekViewPainter

	public abstract class WeekViewPainter : ViewPainterBase {
		#region Fields
		readonly WeekPainter weekPainter; 
		readonly CompositeHeaderPainter compositeVerticalHeaderPainter;
		readonly SchedulerHeaderPainter verticalHeaderPainter;
		readonly SchedulerHeaderPainter horizontalWeekDayPainter; 
		#endregion
		/// <summary>
		/// The composite vertical painter wraps the vertical header painter, so it must be created
		/// after it. These factory methods are virtual and run here, before any subclass
		/// constructor body.
		/// </summary>
		protected WeekViewPainter(SchedulerViewBase view)
			: base(view) {
			this.weekPainter = CreateWeekPainter();
			this.verticalHeaderPainter = CreateVerticalHeaderPainter();
			this.compositeVerticalHeaderPainter = CreateCompositeVerticalHeaderPainter(this.verticalHeaderPainter);			
			this.horizontalWeekDayPainter = CreateHorizontalWeekDayPainter();
		}
		public WeekViewPainter(WeekView view)
			: this((SchedulerViewBase)view) {
		}
		#region Properties
		/// <summary>
		/// Casts the view's info, so the view must carry a WeekViewInfo.
		/// </summary>
		public WeekViewInfo ViewInfo { get { return (WeekViewInfo)View.ViewInfo; } }
		public SchedulerHeaderPainter VerticalHeaderPainter { get { return verticalHeaderPainter; } }
		public SchedulerHeaderPainter HorizontalWeekDayPainter { get { return horizontalWeekDayPainter; } }
		public virtual int WeekRectangleVerticalOffset { get { return 0; } }
		public virtual int WeekDaysHeadersVerticalOffset { get { return 0; } }
		#endregion
		protected abstract SchedulerHeaderPainter CreateVerticalHeaderPainter();
		protected abstract SchedulerHeaderPainter CreateHorizontalWeekDayPainter();
		protected virtual WeekPainter CreateWeekPainter() {
			return new WeekPainter(LookAndFeel);
		}
		/// <summary>
		/// Weeks are drawn in ViewInfo.Weeks order, each given the current graphics cache first.
		/// </summary>
		protected virtual void DrawWeeks(GraphicsInfoArgs ginfo) {
			int count = ViewInfo.Weeks.Count;
			for (int i = 0; i < count; i++) {
				SimpleWeekViewInfo week = ViewInfo.Weeks[i];
				week.Cache = ginfo.Cache;
				weekPainter.DrawWeek(week);
			}
		}
		protected virtual CompositeHeaderPainter CreateCompositeVerticalHeaderPainter(SchedulerHeaderPainter painter) {
			return new CompositeHeaderPainter(painter);
		}
		/// <summary>
		/// Items drawn later paint over earlier ones. PaintClipRect is the graphics clip rounded to
		/// whole pixels.
		/// </summary>
		public override void Draw(GraphicsInfoArgs ginfo) {
			PaintClipRect = Rectangle.Round(ginfo.Graphics.ClipBounds);
			DrawHeaders(ginfo, ViewInfo.WeekDaysHeaders, CompositeHeaderPainter);
			CompositeHeaderPainter painter;
			// Resource headers use the composite vertical painter only when resources are shown
			// and grouping is by date; otherwise they use the general composite header painter.
			if (ViewInfo.CanShowResources && View.GroupType == SchedulerGroupType.Date)
				painter = compositeVerticalHeaderPainter;
			else
				painter = CompositeHeaderPainter;
			DrawHeaders(ginfo, ViewInfo.ResourceHeaders, painter);
			// The corner is drawn only when its bounds are not empty.
			if (ViewInfo.UpperLeftCorner.Bounds != Rectangle.Empty) {
				ViewInfo.UpperLeftCorner.Cache = ginfo.Cache;
				HorizontalHeaderPainter.DrawHeader(ViewInfo.UpperLeftCorner);
			}
			DrawWeeks(ginfo);
			ViewInfo.GroupSeparators.Cache = ginfo.Cache;
			GroupSeparatorCompositePainter.DrawHeader(ViewInfo.GroupSeparators);
			base.Draw(ginfo);
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new WeekViewAppointmentPainter(View.Control);
		}
	}
	#endregion
	#region MonthViewPainter
	public abstract class MonthViewPainter : WeekViewPainter {
		public MonthViewPainter(MonthView view)
			: base(view) {
		}
	}
	#endregion
	public class MonthViewPainterFlat : MonthViewPainter {
		public MonthViewPainterFlat(MonthView view) : base(view) { }
		/// <summary>
		/// Returns ten default appearances. General headers are centred and cell headers
		/// near-aligned, each with caption-line and alternate variants, plus a selection appearance
		/// and an appointment appearance.
		/// </summary>
		protected internal override DevExpress.Utils.AppearanceDefaultInfo[] GetDefaultAppearances() {
			DevExpress.Utils.AppearanceDefaultInfo[] defaultInfo = new DevExpress.Utils.AppearanceDefaultInfo[] {
				 HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(DevExpress.Utils.HorzAlignment.Center),
				 HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance(),
				 HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(DevExpress.Utils.HorzAlignment.Center),
				 HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				 HeaderAppearanceFlatHelper.CreateSelectionAppearance(DevExpress.Utils.HorzAlignment.Near),
				 CellHeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(DevExpress.Utils.HorzAlignment.Near),
				 CellHeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance(),
				 CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(DevExpress.Utils.HorzAlignment.Near),
				 CellHeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance(),
				 AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance()
			};
			return defaultInfo;
		}
		protected override SchedulerHeaderPainter CreateHorizontalHeaderPainter() {
			return new HorizontalHeaderFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateVerticalHeaderPainter() {
			return new VerticalHeaderFlatPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateHorizontalWeekDayPainter() {
			return new HorizontalWeekDayHeaderPainter(LookAndFeel);
		}
		protected override SchedulerHeaderPainter CreateGroupSeparatorPainter() {
			return new GroupSeparatorFlatPainter(LookAndFeel);
		}
	}
}
