/*
 * Computes the layout and mouse behaviour of a short appointment in the day view, where the
 * appointment is a vertical block inside a day column. Setting Bounds also places a time line
 * strip of View.TimeLineWidth at its left edge. Setting Interval recomputes the part of that strip
 * the appointment covers. CalcInformationRects then splits what remains into the in-place editor
 * area, the text and an optional description under a thin separator. The resize edges, cursor and
 * hit testing all build on those rectangles, and Column must be assigned before the text layout
 * runs, because the editor rectangle is clipped to its cells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraScheduler.Drawing {
	#region DayShortAppointmentViewInfo
	public class DayShortAppointmentViewInfo : AppointmentViewInfo {
		const int descriptionSeparatorHeight = 1;
		const int descriptionSeparatorSpan = 2;
		#region Fields
		Rectangle timeLineRect;
		Rectangle aptTimeLineRect;
		Rectangle topSelectionRect;
		Rectangle bottomSelectionRect;
		Rectangle descriptionRect;
		Rectangle descriptionSeparatorRect;
		DayViewColumn column;
		Shadow shadow = new Shadow();
		#endregion
		public DayShortAppointmentViewInfo(SchedulerViewBase view, Appointment apt, Resource resource)
			: base(view, apt, resource) {
		}
		#region Properties
		public DayView View { get { return (DayView)base.View; } }
		/// <summary>
		/// When selected, the extent grows to the selection bars above and below; otherwise it
		/// grows to the drop shadow, so the painter's clip covers whichever is drawn.
		/// </summary>
		public override Rectangle FullBounds { 
			get {
				if (Selected)
					return Rectangle.Union(Rectangle.Union(Bounds, TopSelectionRect), BottomSelectionRect);
				else
					return Rectangle.Union(Bounds, shadow.Bounds);
			}
		}
		public override Rectangle Bounds { 
			get { return base.Bounds; }
			set {
				// Returning early on an unchanged value skips rebuilding the time line strip; a
				// new value gives the strip the same position and height but a fixed width.
				if (this.Bounds == value)
					return;
				timeLineRect = value;
				timeLineRect.Width = View.TimeLineWidth;
				// The selection bars lie just above and below the appointment, as high as the strip
				// is wide.
				topSelectionRect = new Rectangle(value.X, value.Y - View.TimeLineWidth, value.Width, View.TimeLineWidth);
				bottomSelectionRect = new Rectangle(value.X, value.Bottom, value.Width, View.TimeLineWidth);
				base.Bounds = value; 
			}
		}
		public Rectangle TopSelectionRect { get { return topSelectionRect; } }
		public Rectangle BottomSelectionRect { get { return bottomSelectionRect; } }
		public Rectangle DescriptionRect { get { return descriptionRect; } }
		public Rectangle DescriptionSeparatorRect { get { return descriptionSeparatorRect; } }
		public override TimeInterval Interval {
			get { return base.Interval; }
			set {
				// The base interval must be set first, because UpdateAptTimeLineRect reads it.
				base.Interval = value;
				UpdateAptTimeLineRect();
			}
		}
		public Rectangle TimeLineRect { get { return timeLineRect; } }
		public Rectangle AptTimeLineRect { get { return aptTimeLineRect; } }
		public Shadow Shadow { get { return shadow; } }
		public DayViewColumn Column {
			get { return column; }
			set {
				if (object.ReferenceEquals(column, value))
					return;
				this.column = value;
			}
		}
		#endregion
		protected override string GetDisplayTextCore() {
			// The start time and a separating space are put before the base text only when the
			// start time can be shown; otherwise the base text is returned unchanged.
			string res =  this.CanShowStartTime ? GetDisplayTimeCore() : String.Empty;
			if (res.Length > 0)
				res += " ";
			return res + base.GetDisplayTextCore();
		}
		protected override void CalcInformationRects(Rectangle r) {
			InitializeDisplayText();
			this.fInplaceEditorRect = r;
			this.fInplaceEditorRect.X = timeLineRect.Right;
			this.fInplaceEditorRect.Width -= timeLineRect.Width;
			// The editor keeps to the right of the time line strip and is clipped to the column's
			// cells, so it cannot extend past them.
			this.fInplaceEditorRect = Rectangle.Intersect(this.fInplaceEditorRect, this.column.CellsBounds); 
			r.X = timeLineRect.Right;
			r.Width -= timeLineRect.Width;
			CalcTextRect(r);
			this.descriptionRect = Rectangle.Empty;
			this.descriptionSeparatorRect = Rectangle.Empty;
			if (SchedulerUtils.StringAssigned(this.DisplayDescription)) {
				int textHeight = MeasureDisplayTextHeight();
				if (textHeight < this.TextRect.Height) {
					// The text rectangle is split only when the measured text is shorter than it.
					// With a text height of 15, the top 15 + 1 + 2*2 = 20 pixels are reserved for
					// the text, the separator and its gaps, and the description gets the rest.
					this.descriptionRect = RectUtils.CutFromTop(this.TextRect, textHeight + descriptionSeparatorHeight + 2 * descriptionSeparatorSpan);
					this.fTextRect = RectUtils.GetTopSideRect(this.TextRect, textHeight);
					this.descriptionSeparatorRect = this.fTextRect;
					// The separator sits 2 pixels below the text and is 1 pixel high, which leaves
					// a further 2 pixels before the description starts.
					this.descriptionSeparatorRect.Y = fTextRect.Bottom + descriptionSeparatorSpan;
					this.descriptionSeparatorRect.Height = descriptionSeparatorHeight;
				}
			}
		}
		protected override TimeInterval ValidateInterval(TimeInterval interval) {
			return interval;
		}
		void UpdateAptTimeLineRect() {
			aptTimeLineRect = RectUtils.CalcIntersectionRect(this.Interval, timeLineRect, this.Appointment.Interval);
		}
		protected override void UpdateResizeEdgesRects() {
			this.fStartEdgeRect = RectUtils.GetTopSideRect(this.Bounds);
			this.fEndEdgeRect = RectUtils.GetBottomSideRect(this.Bounds);
			// A selected appointment gets taller grab zones (9 pixels rather than 6), which makes
			// its edges easier to catch.
			if (Selected) {
				this.fStartEdgeRect.Height = 9;
				this.fEndEdgeRect.Height = 9;
			}
			else {
				this.fStartEdgeRect.Height = 6;
				this.fEndEdgeRect.Height = 6;
			}
			// Both zones are moved up 3 pixels so that they reach past the drawn edge line.
			this.fStartEdgeRect.Y -= 3;
			this.fEndEdgeRect.Y -= 3;
		}
		public override void UpdateCursor(SchedulerHitInfo info, SchedulerControl control) {
			if (info.HitTest == SchedulerHitTest.AppointmentResizingEdge) {
				if (control.CanResizeAppointment(Appointment))
					Cursor.Current = Cursors.SizeNS;
				else
					Cursor.Current = Cursors.Default;
			}
			else if (info.HitTest == SchedulerHitTest.AppointmentMoveEdge) {
				if (control.CanDragAppointment(Appointment))
					Cursor.Current = Cursors.SizeAll;
				else
					Cursor.Current = Cursors.Default;
			}
			else
				Cursor.Current = Cursors.Default;
		}
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			base.CalcHitInfo(info, pt);
			// Any hit outside the data area's width and the first column's vertical cell range is
			// cleared, so the parts of an appointment scrolled out of view do not respond.
			if (info.HitTest != SchedulerHitTest.None) {
				if (View.ViewInfo.Columns.Count > 0) {
					DayViewColumn column = View.ViewInfo.Columns[0];
					Rectangle bounds = View.ViewInfo.DataBounds;
					Rectangle r = new Rectangle(bounds.X, column.CellsBounds.Y, bounds.Width, column.CellsBounds.Height);
					if (!r.Contains(pt)) {
						info.HitTest = SchedulerHitTest.None;
						info.ViewInfo = null;
						return;
					}
				}
			}
			// A point in the time line strip always counts as a move hit, even when the base found
			// nothing there.
			if (TimeLineRect.Contains(pt))  {
				info.ViewInfo = this; 
				info.HitTest = SchedulerHitTest.AppointmentMoveEdge;
			}
		}
	}
	#endregion
}
