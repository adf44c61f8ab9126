/*
 * Defines the concrete paint styles a SchedulerControl can use and a collection that holds them.
 * Each style has a Name, factories that create the matching day, week and month view painters, and
 * its own look-and-feel object. The flat, WindowsXP, UltraFlat and Office2003 styles build a
 * standalone embedded look-and-feel fixed to one style. The skin style instead wraps the
 * scheduler's own LookAndFeel and supplies its own border painter. The collection finds styles by
 * position or by Name, and disposing it disposes every style it holds.
 */
#region Using Directives
using System;
using System.Collections;

using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Design;

using System.Windows.Forms;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerFlatPaintStyle
	public class SchedulerFlatPaintStyle : SchedulerPaintStyle {
		public SchedulerFlatPaintStyle(SchedulerControl scheduler) : base(scheduler) {
		}
		/// <summary>
		/// This Name is the key that the string indexer of SchedulerPaintStyleCollection matches
		/// on.
		/// </summary>
		public override string Name { get { return "Flat"; } }
		#region Create PaintStyles
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayViewPainterFlat(view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekViewPainterFlat(view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthViewPainterFlat(view); }
		#endregion
		/// <summary>
		/// A new look-and-feel is built on every call, without reference to the scheduler's
		/// LookAndFeel, and switched to flat style.
		/// </summary>
		protected override UserLookAndFeel CreateLookAndFeel() {
			UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.Helpers.EmbeddedLookAndFeel();
			lookAndFeel.SetFlatStyle();
			return lookAndFeel;
		}
	}
	#endregion

	#region SchedulerWindowsXPPaintStyle
	/// <summary>
	/// This style has the same structure as the flat style but uses WindowsXP painters and
	/// look-and-feel.
	/// </summary>
	public class SchedulerWindowsXPPaintStyle : SchedulerPaintStyle {
		public SchedulerWindowsXPPaintStyle(SchedulerControl scheduler) : base(scheduler) { 
		}
		public override string Name { get { return "WindowsXP"; } }
		#region Create PaintStyles
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayViewPainterWindowsXP(view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekViewPainterWindowsXP(view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthViewPainterWindowsXP(view); }
		#endregion
		protected override UserLookAndFeel CreateLookAndFeel() {
			UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.Helpers.EmbeddedLookAndFeel();
			lookAndFeel.SetWindowsXPStyle();
			return lookAndFeel;
		}
	}
	#endregion

	#region SchedulerUltraFlatPaintStyle
	/// <summary>
	/// This style has the same structure as the flat style but uses UltraFlat painters and
	/// look-and-feel.
	/// </summary>
	public class SchedulerUltraFlatPaintStyle : SchedulerPaintStyle {
		public SchedulerUltraFlatPaintStyle(SchedulerControl scheduler) : base(scheduler) { 
		}
		public override string Name { get { return "UltraFlat"; } }
		#region Create PaintStyles
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayViewPainterUltraFlat(view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekViewPainterUltraFlat(view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthViewPainterUltraFlat(view); }
		#endregion
		protected override UserLookAndFeel CreateLookAndFeel() {
			UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.Helpers.EmbeddedLookAndFeel();
			lookAndFeel.SetUltraFlatStyle();
			return lookAndFeel;
		}
	}
	#endregion

	#region SchedulerOffice2003PaintStyle
	/// <summary>
	/// This style has the same structure as the flat style but uses Office2003 painters and
	/// look-and-feel.
	/// </summary>
	public class SchedulerOffice2003PaintStyle : SchedulerPaintStyle {
		public SchedulerOffice2003PaintStyle(SchedulerControl scheduler) : base(scheduler) { 
		}
		public override string Name { get { return "Office2003"; } }
		#region Create PaintStyles
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayViewPainterOffice2003(view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekViewPainterOffice2003(view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthViewPainterOffice2003(view); }
		#endregion
		protected override UserLookAndFeel CreateLookAndFeel() {
			UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.Helpers.EmbeddedLookAndFeel();
			lookAndFeel.SetOffice2003Style();
			return lookAndFeel;
		}
	}
	#endregion

	#region SchedulerSkinPaintStyle
	public class SchedulerSkinPaintStyle : SchedulerPaintStyle {
		public SchedulerSkinPaintStyle(SchedulerControl scheduler) : base(scheduler) { 
		}
		public override string Name { get { return "Skin"; } }
		#region Create PaintStyles
		public override ViewPainterBase CreateDaysPainter(DayView view) { return new DayViewPainterSkin(view); }
		public override ViewPainterBase CreateWeeksPainter(WeekView view) { return new WeekViewPainterSkin(view); }
		public override ViewPainterBase CreateMonthPainter(MonthView view) { return new MonthViewPainterSkin(view); }
		#endregion
		#region CreateBorderPainter
		/// <summary>
		/// The requested borderStyle is ignored. This style always returns the skin border painter
		/// built from its own LookAndFeel.
		/// </summary>
		public override BorderPainter CreateBorderPainter(BorderStyles borderStyle) {
			return new SchedulerControlBorderSkinPainter(LookAndFeel);
		}
		#endregion
		protected override UserLookAndFeel CreateLookAndFeel() {
			// Wrapping the scheduler's LookAndFeel means the active skin comes from the control
			// rather than from a fixed style setting.
			UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.Helpers.SkinEmbeddedLookAndFeel(Scheduler.LookAndFeel);
			return lookAndFeel;
		}
	}
	#endregion

	#region SchedulerPaintStyleCollection
	public class SchedulerPaintStyleCollection : CollectionBase, IDisposable {
		public SchedulerPaintStyle this[int index] { get { return (SchedulerPaintStyle)List[index]; } }
		public SchedulerPaintStyle this[string name] {
			get {
				// The search runs from the last item backward, so when two styles share a name,
				// the one at the higher index wins. If nothing matches, the result is null.
				for (int i = Count - 1; i >= 0; i--)
					if (this[i].Name == name)
						return this[i];
				return null;
			}
		}		
		/// <summary>
		/// Adding a style that is already present does not duplicate it. Instead, its existing
		/// index is returned; for example, adding the style already at index 2 again returns 2 and
		/// Count is unchanged.
		/// </summary>
		public int Add(SchedulerPaintStyle style) {
			if (!List.Contains(style))
				return base.List.Add(style);
			return List.IndexOf(style);
		}
		/// <summary>
		/// Removing a style that is not in the collection does nothing.
		/// </summary>
		public void Remove(SchedulerPaintStyle style) {
			if (List.Contains(style))
				List.Remove(style);
		}
		/// <summary>
		/// Every held style is disposed in index order, and the list itself is left unchanged.
		/// </summary>
		public void Dispose() {
			int count = Count;
			for (int i = 0; i < count; i++)
				this[i].Dispose();
		}		
	}
	#endregion
}
