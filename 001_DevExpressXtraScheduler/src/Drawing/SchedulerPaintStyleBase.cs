/*
 * The base of the paint styles in SchedulerPaintStyle.cs. A style belongs to one scheduler
 * control, makes its own look and feel when it is created and builds the painters of the day,
 * week and month views in its look. The control keeps its styles in a SchedulerPaintStyleCollection
 * and looks them up by Name.
 */
using System;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerPaintStyle
	public abstract class SchedulerPaintStyle : IDisposable {
		readonly SchedulerControl scheduler;
		UserLookAndFeel lookAndFeel;
		protected SchedulerPaintStyle(SchedulerControl scheduler) {
			this.scheduler = scheduler;
			this.lookAndFeel = CreateLookAndFeel();
		}
		#region Properties
		public SchedulerControl Scheduler { get { return scheduler; } }
		public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
		public abstract string Name { get; }
		#endregion
		public abstract ViewPainterBase CreateDaysPainter(DayView view);
		public abstract ViewPainterBase CreateWeeksPainter(WeekView view);
		public abstract ViewPainterBase CreateMonthPainter(MonthView view);
		protected abstract UserLookAndFeel CreateLookAndFeel();
		public virtual BorderPainter CreateBorderPainter(BorderStyles borderStyle) {
			return new BorderPainter();
		}
		public virtual void Dispose() {
			this.lookAndFeel = null;
		}
	}
	#endregion
}
