/*
 * Paints one appointment by a fixed sequence. The view info, its cache and its appearance are
 * stored in fields for the duration of a call, so the protected drawing steps read them instead of
 * taking parameters. The clip is narrowed to the appointment's full bounds for the whole sequence
 * and restored in a finally block. The sequence draws the background, then the foreground
 * (borders, time, images, text), then a pale overlay when the appointment cannot be dropped. Each
 * of the two main stages first raises a custom-draw event, and a handler that marks it handled
 * replaces the default drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraScheduler.Drawing {
	public class AppointmentPainterBase : ObjectPainter {
		SchedulerControl control;
		AppearanceObject appearance;
		AppointmentViewInfo viewInfo;
		GraphicsCache cache;
		public AppointmentPainterBase(SchedulerControl control) {
			this.control = control;
		}
		public AppearanceObject Appearance { get { return appearance; } set { appearance = value; } }
		protected AppointmentViewInfo ViewInfo { get { return viewInfo; } }
		protected GraphicsCache Cache { get { return cache; } set { cache = value; } }
		protected SchedulerControl Control { get { return control; } }
		protected UserLookAndFeel LookAndFeel { get { return Control.LookAndFeel; } }
		/// <summary>
		/// Hidden appointments are skipped before any state is stored, so the fields keep the
		/// previous appointment's values.
		/// </summary>
		public virtual void DrawAppointment(AppointmentViewInfo vi) {
			if (vi.Hidden)
				return;
			this.viewInfo = vi;
			this.cache = ViewInfo.Cache;
			this.appearance = vi.Appearance;
			Rectangle oldMaximumBounds = Cache.ClipInfo.MaximumBounds;
			// MaximumBounds is narrowed as well as the clip, so nested clipping inside the drawing
			// steps cannot widen beyond this appointment.
			Rectangle maximumBounds = Rectangle.Intersect(oldMaximumBounds, ViewInfo.FullBounds);
			Cache.ClipInfo.MaximumBounds = maximumBounds;
			GraphicsClipState state = Cache.ClipInfo.SaveAndSetClip(maximumBounds); 
			try {
				DrawBackground();
				DrawForeground();
				if (!vi.Appointment.CanDrop)
					DrawConflictedAppointment();
			}
			finally {
				Cache.ClipInfo.RestoreClipRelease(state); 
				Cache.ClipInfo.MaximumBounds = oldMaximumBounds;
			}
		}
		protected virtual void DrawConflictedAppointment() {
			// Alpha 220 of 255 makes this a mostly opaque light gray wash over the whole
			// appointment, including its selection bars or shadow.
			Color clr = Color.FromArgb(220, 240, 240, 240);
			Cache.FillRectangle(Cache.GetSolidBrush(clr), ViewInfo.FullBounds);
		}
		protected virtual void DrawBackground() {
			CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(ViewInfo, ViewInfo.Bounds);
			Control.RaiseCustomDrawAppointmentBackground(e);
			if (e.Handled)
				return;
			DrawBackgroundCore();
		}
		protected virtual void DrawBackgroundCore() {
			Brush br = Cache.GetSolidBrush(ViewInfo.BackColor);
			Cache.FillRectangle(br, ViewInfo.Bounds);
		}
		protected virtual void DrawForeground() {
			CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(ViewInfo, ViewInfo.Bounds);
			Control.RaiseCustomDrawAppointment(e);
			if (e.Handled)
				return;
			DrawForegroundCore();
		}
		protected virtual void DrawForegroundCore() {
			Appointment apt = ViewInfo.Appointment;
			bool longtimeAppointment = ViewInfo.Appointment.LongerThanADay;
			if (longtimeAppointment) 
				DrawSeveralDaysAppointment();
			else 
				DrawShortTimeAppointment();
			// The time is drawn when either end can be shown; the base DrawTime draws nothing.
			if (ViewInfo.CanShowStartTime || ViewInfo.CanShowEndTime) 
				DrawTime();
			DrawImages();
			// Text is drawn last, so it lies over the borders and images.
			DrawText(longtimeAppointment);
		}
		protected virtual Brush GetBorderBrush() {
			return Appearance.GetBorderBrush(Cache);
		}
		void DrawSeveralDaysAppointment() {
			Brush borderBrush = GetBorderBrush();
			Cache.FillRectangle(borderBrush, ViewInfo.TopRect);
			Cache.FillRectangle(borderBrush, ViewInfo.BottomRect);
			// The top and bottom borders are always drawn; the side borders appear only when the
			// flags say the appointment starts or ends in this cell.
			if (ViewInfo.StartBorder)
				Cache.FillRectangle(borderBrush, ViewInfo.LeftRect);
			if (ViewInfo.EndBorder)
				Cache.FillRectangle(borderBrush, ViewInfo.RightRect);
			if (ViewInfo.Selected)
				DrawSelection(borderBrush);
		}
		protected virtual void DrawShortTimeAppointment() {
			DrawSeveralDaysAppointment();
		}
		protected void DrawSelection(Brush br) {
			Rectangle top = ViewInfo.TopRect;
			Rectangle bottom = ViewInfo.BottomRect;
			// Drawing the top border again 1 pixel lower and the bottom border 1 pixel higher
			// thickens both borders to mark the selection.
			top.Y += 1;
			bottom.Y -= 1;
			Cache.FillRectangle(br, top);
			Cache.FillRectangle(br, bottom);
		}
		protected virtual void DrawTime() {
		}
		protected virtual void DrawImages() {
			AppointmentImageInfoCollection imageInfoList = ViewInfo.ImageInfoList;
			int imageInfoCount = imageInfoList.Count;
			if (imageInfoCount <= 0)
				return;
			Rectangle imageClipBounds = ViewInfo.Bounds;
			// The image clip is shrunk by 1 pixel on every side, so images never paint over the
			// border.
			imageClipBounds.Inflate(-1, -1);
			Rectangle oldMaximumBounds = Cache.ClipInfo.MaximumBounds;
			Rectangle maximumBounds = Rectangle.Intersect(imageClipBounds, oldMaximumBounds);
			Cache.ClipInfo.MaximumBounds = maximumBounds;
			GraphicsClipState state = Cache.ClipInfo.SaveAndSetClip(maximumBounds);
			try {
				for (int i = 0; i < imageInfoCount; i++)
					if(imageInfoList[i].Visible)
						DrawImageCore(imageInfoList[i]);
			}
			finally {
				Cache.ClipInfo.RestoreClipRelease(state);
				Cache.ClipInfo.MaximumBounds = oldMaximumBounds;
			}
		}
		void DrawImageCore(AppointmentImageInfo imageInfo) {
			// An explicit image takes priority; otherwise the entry is drawn from the shared image
			// list by its resolved index.
			if (imageInfo.Image != null)
				Cache.Graphics.DrawImage(imageInfo.Image, imageInfo.Bounds);
			else
				ImageCollection.DrawImageListImage(Cache, ViewInfo.ImageInfoList.InnerImages, ViewInfo.ImageInfoList.GetRealImageIndex(imageInfo), imageInfo.Bounds); 
		}
		protected virtual void DrawText( bool longTimeAppointment) {
			Appearance.DrawString(Cache, ViewInfo.DisplayText, ViewInfo.TextRect);
		}
	}
}
