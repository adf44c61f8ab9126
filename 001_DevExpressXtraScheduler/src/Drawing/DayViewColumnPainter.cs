/*
 * Paints one day view column in a fixed order: the all-day area, then the time line, then each
 * time cell that meets the clip rectangle. Draw must run first on every pass, because it stores
 * the clip rectangle, the control and its view options, which NeedsRedraw and DrawCell read later.
 * The skin painter replaces the all-day area, the time line and the time line's width and bounds
 * with scheduler skin elements. The two appointment painters take their border brush and pen color
 * from the skin's appointment border element.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Drawing;

#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region DayViewColumnPainter
	public class DayViewColumnPainter : StyleObjectPainter {
		#region Fields
		/// <summary>
		/// Set by Draw from the graphics clip bounds, so NeedsRedraw answers only for the paint
		/// pass in progress.
		/// </summary>
		Rectangle paintClipRect;
		SchedulerOptionsView optionsView;
		SchedulerControl control;
		#endregion
		#region Properties
		SchedulerControl Control { get { return control; } }
		/// <summary>
		/// Height at which the skin painter treats the all-day area as collapsed; the plain painter
		/// returns 0.
		/// </summary>
		public virtual int HiddenAllDayAreaHeight { get { return 0; } }
		#endregion
		/// <summary>
		/// True only when the rectangle and the current clip rectangle share a non-empty area, so
		/// parts outside the invalidated region are skipped.
		/// </summary>
		protected bool NeedsRedraw(Rectangle r) {
			return RectUtils.HasNonEmptyIntersection(r, paintClipRect);
		}
		public virtual int GetHeaderCaptionHeight(Graphics g, DayViewColumn info) {
			return info.HeaderCaptionAppearance.CalcDefaultTextSize(g).Height;
		}
		/// <summary>
		/// The plain painter uses a fixed width of 7; the skin painter measures its width from the
		/// skin instead.
		/// </summary>
		public virtual int CalcTimeLineWidth() {
			return 7;
		}
		public virtual Rectangle AdjustTimeLineBounds(Rectangle bounds) {
			return bounds;
		}
		public virtual void Draw(DayViewColumn info) {
			// These three assignments must come before the drawing calls, because DrawCell reads
			// control and optionsView and NeedsRedraw reads paintClipRect.
			paintClipRect = Rectangle.Round(info.Graphics.ClipBounds);
			this.control = info.View.Control;
			this.optionsView = Control.OptionsView;
			DrawAllDayArea(info);
			DrawCells(info);
		}
		protected virtual void DrawAllDayArea(DayViewColumn info) {
			if (NeedsRedraw(info.AllDayAreaBounds)) {
				// A custom draw handler that reports it has drawn the area suppresses the default
				// fill and the separator.
				if (info.RaiseCustomDrawEvent())
				    return;
				// A selected column takes the selected all-day appearance; otherwise the normal
				// one is used.
				AppearanceObject app = info.Selected ? info.SelectedAllDayAreaAppearance : info.AllDayAreaAppearance;
				app.FillRectangle(info.Cache, info.AllDayAreaBounds);
				if (info.DrawAllDayAreaSeparator)
					info.AllDayAreaSeparatorAppearance.FillRectangle(info.Cache, info.AllDayAreaSeparatorBounds);
			}
		}
		protected virtual void DrawTimeLine(DayViewColumn info) {
			AppointmentPaintHelper.DrawStatusRect(info.Cache, info.TimeLineBounds, AppointmentViewInfoBorders.None, Brushes.White, SystemBrushes.WindowText);
		}
		/// <summary>
		/// The time line is drawn before the cells, and each cell is painted only if its content
		/// bounds meet the clip rectangle.
		/// </summary>
		private void DrawCells(DayViewColumn info) {
			DrawTimeLine(info);
			for (int i = info.Cells.Count, c = 0; c < i; c++) {
				DayViewCell cell = info.Cells[c];
				if (NeedsRedraw(cell.ContentBounds)) {
					// DrawCell and DrawCellBackground paint through the cell's own Cache, so the
					// column's cache is handed to the cell first.
					cell.Cache = info.Cache;
					DrawCell(cell);
				}
			}
		}
		protected virtual void DrawCellBackground(DayViewCell info, Color color) {
			info.Cache.FillRectangle(info.Cache.GetSolidBrush(color), info.ContentBounds);
		}
		void DrawCell(DayViewCell info) {
			if (info.RaiseCustomDrawEvent())
				return;
			// The selection fill shows when the control has focus, or when it is unfocused but
			// HideSelection is off; otherwise the normal background is used.
			if (info.Selected && (this.control.Focused || !optionsView.HideSelection)) 
				info.SelectionAppearance.FillRectangle(info.Cache, info.ContentBounds);
			else {
				// Background index 5 is used for work time and 4 for other time.
				Color clr = info.Colors[info.IsWorkTime ? 5 : 4];
				DrawCellBackground(info, clr);
			}
			Color tempClr;
			if (info.IsWorkTime)
				tempClr = info.Colors[info.BeginOfHour ? 3 : 2];
			else
				tempClr = info.Colors[info.BeginOfHour ? 1 : 0];
			info.Cache.FillRectangle(info.Cache.GetSolidBrush(tempClr), info.TopSideRect);
		}
	}
	#endregion
	#region DayViewColumnSkinPainter
	public class DayViewColumnSkinPainter : DayViewColumnPainter {
		UserLookAndFeel lookAndFeel;
		public DayViewColumnSkinPainter(UserLookAndFeel lookAndFeel) {
			this.lookAndFeel = lookAndFeel;
		}
		/// <summary>
		/// An all-day area exactly this high is painted as a one-pixel line in the skin border
		/// color instead of the full skin element.
		/// </summary>
		public override int HiddenAllDayAreaHeight { get { return 1; } }
		protected override void DrawAllDayArea(DayViewColumn info) {
			if (NeedsRedraw(info.AllDayAreaBounds)) {
				if (info.RaiseCustomDrawEvent())
					return;
				if (info.AllDayAreaBounds.Height == HiddenAllDayAreaHeight) {
					SkinElement se = SchedulerSkins.GetSkin(lookAndFeel)[SchedulerSkins.SkinBorder];
					Brush b = info.Cache.GetSolidBrush(se.Color.GetForeColor());
					info.Cache.FillRectangle(b, info.AllDayAreaBounds);
				} else {
					// The selected or normal skin element is chosen by the column's selection
					// state, and its fore color also paints the separator.
					SkinElementInfo res = SkinPainterHelper.UpdateObjectInfoArgs(lookAndFeel, info.Selected ? SchedulerSkins.SkinAllDayAreaSelected : SchedulerSkins.SkinAllDayArea, info.AllDayAreaBounds);
					ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, res);
					if (info.DrawAllDayAreaSeparator) {
						Brush b = info.Cache.GetSolidBrush(res.Element.Color.GetForeColor());
						info.Cache.FillRectangle(b, info.AllDayAreaSeparatorBounds);
					}
				}
			}
		}
		/// <summary>
		/// Widens the bounds one pixel to the left and keeps the right edge in place: X 10, width 7
		/// becomes X 9, width 8, and the right edge stays at 17.
		/// </summary>
		public override Rectangle AdjustTimeLineBounds(Rectangle bounds) {
			bounds.X--;
			bounds.Width++;
			return bounds;
		}
		protected override void DrawTimeLine(DayViewColumn info) {
			ObjectInfoArgs oia = SkinPainterHelper.UpdateObjectInfoArgs(lookAndFeel, SchedulerSkins.SkinDefaultTimeLine, info.TimeLineBounds);
			ObjectPainter.DrawObject(info.Cache, SkinElementPainter.Default, oia);
		}
		/// <summary>
		/// Measures the minimum bounds of the time line skin element with no graphics and returns
		/// its width.
		/// </summary>
		public override int CalcTimeLineWidth() {
			ObjectInfoArgs oia = new ObjectInfoArgs();
			return CalcObjectMinBounds(null, SkinElementPainter.Default, SkinPainterHelper.UpdateObjectInfoArgs(lookAndFeel, oia, SchedulerSkins.SkinDefaultTimeLine)).Width;
		}
	}
	#endregion
	#region DayViewAppointmentSkinPainter
	public class DayViewAppointmentSkinPainter : DayViewAppointmentPainter {
		#region Ctor
		public DayViewAppointmentSkinPainter(DayView view) : base(view) {}
		#endregion
		/// <summary>
		/// The brush color is the All value of the skin appointment border; the pen below uses the
		/// same color.
		/// </summary>
		protected override Brush GetBorderBrush() {
			Skin skin = SchedulerSkins.GetSkin(LookAndFeel);
			SkinElement element = skin[SchedulerSkins.SkinAppointmentBorder];
			return Cache.GetSolidBrush(element.Border.All);
		}
		protected override Pen GetBorderPen() {
			Skin skin = SchedulerSkins.GetSkin(LookAndFeel);
			SkinElement element = skin[SchedulerSkins.SkinAppointmentBorder];
			return Cache.GetPen(element.Border.All);
		}
	}
	#endregion
	#region DayViewTimeLineAppointmentSkinPainter
	public class DayViewTimeLineAppointmentSkinPainter : DayViewTimeLineAppointmentPainter {
		#region Ctor
		public DayViewTimeLineAppointmentSkinPainter(SchedulerControl control) : base(control) {}
		#endregion
		protected override Brush GetBorderBrush() {
			Skin skin = SchedulerSkins.GetSkin(LookAndFeel);
			SkinElement element = skin[SchedulerSkins.SkinAppointmentBorder];
			return Cache.GetSolidBrush(element.Border.All);
		}
	}
	#endregion
}
