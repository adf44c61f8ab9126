/*
 * Lays out short appointments in week views as one horizontal line: the start time, then the end
 * time, then the text, placed left to right. Times are drawn either as clock icons or as text. The
 * month variants keep this layout and turn off the bell and recurrence indicators.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler.Drawing {
	#region WeeksShortAppointmentViewInfo
	public class WeeksShortAppointmentViewInfo : AppointmentViewInfo {
		public WeeksShortAppointmentViewInfo(SchedulerViewBase view, Appointment apt, Resource resource)
			: base(view, apt, resource) {
		}
		protected override void CalcInformationRects(Rectangle r) {
			InitializeDisplayText();
			int x = r.X;
			if (ShowTimeAsClocks) {
				if (CanShowStartTime) {
					this.fStartTimeRect = r;
					this.fStartTimeRect.X = x;
					this.fStartTimeRect.Size = AppointmentPaintHelper.ImageSize;
					// Clock icons take the fixed icon size and are followed by a 1-pixel gap.
					x = fStartTimeRect.Right + 1;
				}
				if (CanShowEndTime) {
					this.fEndTimeRect = r;
					this.fEndTimeRect.X = x;
					this.fEndTimeRect.Size = AppointmentPaintHelper.ImageSize;
					x = fEndTimeRect.Right + 1;
				}
			}
			else {
				 string maxDateTestStringValue = new DateTime(1, 1, 1, 22, 22, 0).ToShortTimeString(); // test timestring for calc width of time;
				if (this.CanShowStartTime) {
					this.fStartTimeRect = r;
					this.fStartTimeRect.X = x;
					// Both time slots use the width of the same sample string, so they stay
					// equally wide whatever the real times are; each slot is followed by a 5-pixel
					// gap.
					this.fStartTimeRect.Width = (int)Appearance.CalcTextSize(this.Cache, maxDateTestStringValue, r.Width).Width;
					x = this.fStartTimeRect.Right + 5;
				}
				if (this.CanShowEndTime) {
					this.fEndTimeRect = r;
					this.fEndTimeRect.X = x;
					this.fEndTimeRect.Width = (int)Appearance.CalcTextSize(this.Cache, maxDateTestStringValue, r.Width).Width;
					x = this.fEndTimeRect.Right + 5;
				}
			}
			// The in-place editor and the text get only what remains to the right of the time
			// slots.
			r = new Rectangle(x, r.Y, r.Right - x, r.Height);
			this.fInplaceEditorRect = r;
			CalcTextRect(r);
		}
	}
	#endregion
	#region MonthAppointmentViewInfo
	public class MonthAppointmentViewInfo : AppointmentViewInfo {
		public MonthAppointmentViewInfo(SchedulerViewBase view, Appointment apt, Resource resource) : base(view, apt, resource) {
		}
		/// <summary>
		/// Month appointments never show the bell or recurrence indicators, whatever the base class
		/// would decide.
		/// </summary>
		public override bool CanShowBell { get { return false; } }
		public override bool CanShowRecurrence { get { return false; } }
	}
	#endregion
	#region MonthShortAppointmentViewInfo
	public class MonthShortAppointmentViewInfo : WeeksShortAppointmentViewInfo {
		public MonthShortAppointmentViewInfo(SchedulerViewBase view, Appointment apt, Resource resource) : base(view, apt, resource) {}
		public override bool CanShowBell { get { return false; } }
		public override bool CanShowRecurrence { get { return false; } }
	}
	#endregion
}
