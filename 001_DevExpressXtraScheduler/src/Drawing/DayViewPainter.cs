/*
 * Paints the day view. Besides the painters of every view it builds a column painter, a time
 * ruler painter and a painter for the time lines of appointments that last several days. A pass
 * draws the time rulers, the day and resource headers, the columns with their all-day areas and
 * cells, the group separators, and then the appointments: the time lines and the short
 * appointments clipped to the cells, the longer ones clipped to the all-day area. The more
 * buttons and the view borders come last. DayViewPainterFlat gives the flat look, which the skin
 * painter builds on; the other styles derive from DayViewPainter directly.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewPainter
	/// <summary>
	/// Subclasses pick the look by overriding the Create methods. Each painter they create is kept
	/// in a readonly field for as long as this view painter lives.
	/// </summary>
	public abstract class DayViewPainter : ViewPainterBase {
		#region Fields
		readonly DayViewColumnPainter columnPainter;
		readonly TimeRulerPainter rulerPainter;
		readonly DayViewTimeLineAppointmentPainter timeLineAptPainter;
		#endregion
		/// <summary>
		/// base(view) runs first, so View is already set when CreateTimeLineAptPainter reads
		/// View.Control. The Create methods are virtual calls made from this constructor, so an
		/// override in a subclass runs before that subclass's own constructor body and must not
		/// depend on state the body sets.
		/// </summary>
		protected DayViewPainter(DayView view)
			: base(view) {
			this.columnPainter = CreateColumnPainter();
			this.rulerPainter = CreateRulerPainter();
			this.timeLineAptPainter = CreateTimeLineAptPainter();
		}
		#region Properties
		/// <summary>
		/// Hides the base property with a DayView cast, which the constructor's DayView parameter
		/// backs. The cast is done again on every read.
		/// </summary>
		public new DayView View { get { return (DayView)base.View; } }
		/// <summary>
		/// Read through View on every access, so it follows the view info the view holds at that
		/// moment; a value that is not a DayViewInfo makes the cast throw InvalidCastException.
		/// </summary>
		public DayViewInfo ViewInfo { get { return (DayViewInfo)View.ViewInfo; } }
		public DayViewColumnPainter ColumnPainter { get { return columnPainter; } }
		public TimeRulerPainter RulerPainter { get { return rulerPainter; } }
		public DayViewTimeLineAppointmentPainter TimeLineAptPainter { get { return timeLineAptPainter; } }
		/// <summary>
		/// The width of the border between the time rulers and the columns.
		/// </summary>
		public virtual int LeftBorderWidth { get { return 0; } }
		#endregion
		#region Create painters
		protected virtual DayViewColumnPainter CreateColumnPainter() {
			return new DayViewColumnPainter();
		}
		protected virtual TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerPainter();
		}
		protected virtual DayViewTimeLineAppointmentPainter CreateTimeLineAptPainter() {
			return new DayViewTimeLineAppointmentPainter(View.Control);
		}
		protected override AppointmentPainterBase CreateAppointmentPainter() {
			return new DayViewAppointmentPainter(View);
		}
		#endregion
		/// <summary>
		/// The steps paint in order onto the same graphics, so later output lies over earlier
		/// output: rulers, headers, columns and separators form the background, and base.Draw comes
		/// last on top. PaintClipRect is the clip bounds rounded to whole pixels, e.g.
		/// 10.4,0,99.6,50 becomes 10,0,100,50.
		/// </summary>
		public override void Draw(GraphicsInfoArgs ginfo) {
			PaintClipRect = Rectangle.Round(ginfo.Graphics.ClipBounds);
			DayViewInfo viewInfo = ViewInfo;
			DrawRulers(ginfo);
			DrawHeaders(ginfo, viewInfo.DaysHeaders, CompositeHeaderPainter);
			DrawHeaders(ginfo, viewInfo.ResourceHeaders, CompositeHeaderPainter);
			DrawColumns(ginfo);
			// The separators get this pass's cache before painting, as rulers and columns do in
			// their loops.
			viewInfo.GroupSeparators.Cache = ginfo.Cache;
			GroupSeparatorCompositePainter.DrawHeader(viewInfo.GroupSeparators);
			base.Draw(ginfo);
		}
		/// <summary>
		/// Each ruler is drawn by the painter its own view info carries, and is passed its index in
		/// the collection.
		/// </summary>
		protected virtual void DrawRulers(GraphicsInfoArgs ginfo) {
			TimeRulerViewInfoCollection rulers = ViewInfo.TimeRulers;
			int count = rulers.Count;
			for (int i = 0; i < count; i++) {
				TimeRulerViewInfo ruler = rulers[i];
				ruler.Cache = ginfo.Cache;
				ruler.Painter.DrawRuler(ruler, i);
			}
		}
		/// <summary>
		/// Unlike the rulers, every column goes through the single shared ColumnPainter.
		/// </summary>
		protected virtual void DrawColumns(GraphicsInfoArgs ginfo) {
			DayViewColumnCollection columns = ViewInfo.Columns;
			int count = columns.Count;
			for (int i = 0; i < count; i++) {
				DayViewColumn column = columns[i];
				column.Cache = ginfo.Cache;
				ColumnPainter.Draw(column);
			}
		}
		protected override void DrawAppointments(GraphicsInfoArgs ginfo) {
			DayViewInfo viewInfo = ViewInfo;
			DayViewColumnCollection columns = viewInfo.Columns;
			// With no columns there is no all-day area to clip to, so nothing is painted, not even
			// the time lines.
			if (columns.Count == 0)
				return;
			// The all-day area runs from the first column's all-day bounds to the last column's;
			// e.g. (0,20,100,30) and (300,20,100,30) give (0,20,400,30).
			Rectangle allDayArea = Rectangle.Union(columns[0].AllDayAreaBounds, columns[columns.Count - 1].AllDayAreaBounds);
			// Time lines are painted first, then short appointments, both limited to the data
			// bounds. The appointments of several days come last, limited to the all-day area.
			DrawAppointments(ginfo, viewInfo.TimeLineAptViewInfos, TimeLineAptPainter, viewInfo.DataBounds);
			DrawAppointments(ginfo, viewInfo.ShortAptViewInfos, AppointmentPainter, viewInfo.DataBounds);
			DrawAppointments(ginfo, viewInfo.SeveralDaysAptViewInfos, AppointmentPainter, allDayArea);
		}
		/// <summary>
		/// Draws appointments that nothing outside the given area may show of.
		/// </summary>
		void DrawAppointments(GraphicsInfoArgs ginfo, AppointmentViewInfoCollection viewInfos, AppointmentPainterBase painter, Rectangle area) {
			// MaximumBounds is narrowed to its intersection with the area, which is
			// Rectangle.Empty if the two don't meet, so clips set during painting can't reach
			// outside it. The finally block restores the clip and then the old bounds, in reverse
			// order, even when painting throws.
			GraphicsClip clipInfo = ginfo.Cache.ClipInfo;
			Rectangle oldMaximumBounds = clipInfo.MaximumBounds;
			clipInfo.MaximumBounds = Rectangle.Intersect(oldMaximumBounds, area);
			GraphicsClipState state = clipInfo.SaveAndSetClip(area);
			try {
				DrawAppointments(ginfo, viewInfos, painter);
			}
			finally {
				clipInfo.RestoreClipRelease(state);
				clipInfo.MaximumBounds = oldMaximumBounds;
			}
		}
	}
	#endregion
	#region DayViewPainterFlat
	/// <summary>
	/// Overrides only the ruler painter and the default appearances; columns, time lines and
	/// appointments keep the base painters.
	/// </summary>
	public class DayViewPainterFlat : DayViewPainter {
		public DayViewPainterFlat(DayView view)
			: base(view) {
		}
		protected internal override AppearanceDefaultInfo[] GetDefaultAppearances() {
			// The array size must match the entries filled: each index from 0 to 13 is set once.
			AppearanceDefaultInfo[] appearances = new AppearanceDefaultInfo[14];
			appearances[0] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRuler, new AppearanceDefault(SystemColors.WindowText, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control));
			appearances[1] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[2] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerHourLine, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[3] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowLine, new AppearanceDefault(SystemColors.ControlText, Color.Red, Color.Transparent, Color.Red));
			// The now area is the only entry here with a gradient mode, a vertical one between
			// light goldenrod yellow and orange.
			appearances[4] = new AppearanceDefaultInfo(DayViewAppearanceNames.TimeRulerNowArea, new AppearanceDefault(SystemColors.ControlText, Color.LightGoldenrodYellow, Color.Transparent, Color.Orange, System.Drawing.Drawing2D.LinearGradientMode.Vertical));
			appearances[5] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayArea, new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlDark, Color.Transparent, SystemColors.ControlDark));
			appearances[6] = new AppearanceDefaultInfo(DayViewAppearanceNames.AllDayAreaSeparator, new AppearanceDefault(SystemColors.ControlText, SystemColors.WindowText, Color.Transparent, SystemColors.WindowText));
			appearances[7] = new AppearanceDefaultInfo(DayViewAppearanceNames.SelectedAllDayArea, new AppearanceDefault(SystemColors.WindowText, SystemColors.Window, Color.Transparent, SystemColors.Window));
			appearances[8] = HeaderAppearanceFlatHelper.CreateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[9] = HeaderAppearanceFlatHelper.CreateHeaderCaptionLineAppearance();
			appearances[10] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionAppearance(HorzAlignment.Center);
			appearances[11] = HeaderAppearanceFlatHelper.CreateAlternateHeaderCaptionLineAppearance();
			appearances[12] = HeaderAppearanceFlatHelper.CreateSelectionAppearance(HorzAlignment.Center);
			appearances[13] = AppointmentDefaultAppearancesHelper.CreateAppointmentAppearance();
			return appearances;
		}
		protected override TimeRulerPainter CreateRulerPainter() {
			return new TimeRulerFlatPainter();
		}
	}
	#endregion
}
