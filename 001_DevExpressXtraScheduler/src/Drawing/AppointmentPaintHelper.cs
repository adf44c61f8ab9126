/*
 * Holds the shared static resources and routines for appointment drawing. A static constructor
 * loads two image strips (shadow pieces and the standard appointment icons) and maps the
 * recurrence, exception and reminder image types to their positions in the icon strip. It also
 * draws a clock-face icon with hour and minute hands for a time of day, draws shadow pieces, and
 * draws status bars and triangles with their borders.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Controls;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;
using System.Drawing.Imaging;

namespace DevExpress.XtraScheduler.Drawing {
	#region AppointmentPaintHelper
	public class AppointmentPaintHelper { 
		const int IdxDayClock = 0;
		const int IdxNightClock = 1;
		const int IdxRecurrence = 2;
		const int IdxRecurrenceException = 3;
		const int IdxReminder = 4;
		/// <summary>
		/// Holds the number of degrees in pi, used to convert degrees to radians.
		/// </summary>
		const int pi = 180;
		static readonly ImageCollection shadows;
		static readonly ImageCollection standardImages;
		static readonly Hashtable standardImageIndexes;
		static ImageAttributes attr;
		static AppointmentPaintHelper() { 
			attr = new ImageAttributes();
			shadows = ImageHelper.CreateImageCollectionFromResources("DevExpress.XtraScheduler.Images.shadows.png", Assembly.GetExecutingAssembly(), new Size(5,5));
			standardImages = ImageHelper.CreateImageCollectionFromResources("DevExpress.XtraScheduler.Images.appointment_images.png", Assembly.GetExecutingAssembly(), new Size(15, 15));
			standardImageIndexes = new Hashtable();
			// The two clock faces at indexes 0 and 1 are not mapped, so they are reachable only
			// through DrawTimeAsClock.
			standardImageIndexes[AppointmentImageType.Recurrence] = IdxRecurrence;
			standardImageIndexes[AppointmentImageType.RecurrenceException] = IdxRecurrenceException;
			standardImageIndexes[AppointmentImageType.Reminder] = IdxReminder;
			// Every shadow draw passes these attributes, so they all use the tile wrap mode.
			attr.SetWrapMode(WrapMode.Tile);
		}
		public static Size ImageSize { get { return StandardImages.ImageSize; } }
		public static ImageCollection StandardImages { get { return standardImages; } }
		public static ImageCollection Shadows { get { return shadows; } }
		public static Image GetStandardImage(AppointmentImageType type) { 
			int index = GetStandardImageAbsoluteIndex(type);
			if (index < 0) 
				return null;
			return standardImages.Images[index];
		}
		public static int GetStandardImageIndexUI(AppointmentImageType type) {
			int index = GetStandardImageAbsoluteIndex(type);
			if (index < 0)
				return index;
			// Subtracting 2 skips the two clock faces, so Recurrence maps to 0,
			// RecurrenceException to 1 and Reminder to 2; unmapped types stay at -1.
			return index - 2;
		}
		static int GetStandardImageAbsoluteIndex(AppointmentImageType type) {
			object value = standardImageIndexes[type];
			if (value == null)
				return -1;
			return (int)value;
		}
		public static void DrawTimeAsClock(GraphicsCache cache, Rectangle r, DateTime time) {
			int hours = time.Hour;
			int minutes = time.Minute;
			// Times from noon onwards use the second face with white hands, and earlier times use
			// the first face with black hands.
			bool isNight = (hours >= 12);
			int imageIndex = isNight ? IdxNightClock : IdxDayClock;
			ImageCollection.DrawImageListImage(cache, StandardImages, imageIndex, r);
			// With 15x15 icons the radius is 7, so the hour hand is 4 pixels long and the minute
			// hand 6.
			int radius = Math.Min(StandardImages.ImageSize.Width, StandardImages.ImageSize.Height)/2;
			Point center = r.Location;
			center.Offset(radius, radius);
			Pen pen = isNight ? Pens.White : Pens.Black;
			DrawClockLine(cache, pen, center, radius - 3, GetHourHandPosition(hours,minutes));
			DrawClockLine(cache, pen, center, radius - 1, minutes);
		}
		public static void DrawClockLine(GraphicsCache cache, Pen pen, Point center, int radius, int minuteHandPosition) {
			double angle = GetAngleByPosition(minuteHandPosition);
			Point finish = Point.Empty;
			finish.X = center.X + Convert.ToInt32(radius * Math.Cos(angle));
			// Y is subtracted because screen coordinates grow downward while the angle is measured
			// counter-clockwise.
			finish.Y = center.Y - Convert.ToInt32(radius * Math.Sin(angle));
			cache.Paint.DrawLine(cache.Graphics, pen, center, finish);
		}
		public static int GetHourHandPosition(int hour, int minute) {
			// Gives a position on the 60-step dial, moving the hour hand one step every 12
			// minutes. For 14:30 this is 2*5 + 30/12 = 12.
			return (hour % 12) * 5 + minute / 12;
		}
		public static double GetAngleByPosition(int minuteHandPosition) {
			return Math.PI * GetAngleByPositionInDegrees(minuteHandPosition) / (double)pi;
		}
		public static int GetAngleByPositionInDegrees(int minuteHandPosition) {
			// Position 0 points straight up (90 degrees), and each step turns 6 degrees clockwise.
			// Position 12 gives 18 degrees and position 30 gives -90, which points down.
			return 90 - 6 * minuteHandPosition;
		}
		internal static void DrawShadow(GraphicsCache cache, ShadowIndexes index, Rectangle r) {
			cache.Paint.DrawImage(cache.Graphics, shadows.Images[(int)index], r, 0, 0, Shadows.ImageSize.Width, Shadows.ImageSize.Height,GraphicsUnit.Pixel, attr);
		}
		public static void DrawStatusRect(GraphicsCache cache, Rectangle bounds, AppointmentViewInfoBorders borders, Brush br, Brush borderBrush) {
			// The side borders are always drawn, and the top and bottom borders only for the Start
			// and End flags.
			cache.FillRectangle(br, bounds);
			cache.FillRectangle(borderBrush, RectUtils.GetLeftSideRect(bounds));
			cache.FillRectangle(borderBrush, RectUtils.GetRightSideRect(bounds));
			if ((borders & AppointmentViewInfoBorders.Start) != 0)
				cache.FillRectangle(borderBrush, RectUtils.GetTopSideRect(bounds));
			if ((borders & AppointmentViewInfoBorders.End) != 0)
				cache.FillRectangle(borderBrush, RectUtils.GetBottomSideRect(bounds));
		}
		public static void DrawStatusTriangle(GraphicsCache cache, Rectangle bounds, AppointmentViewInfo viewInfo, Brush borderBrush, Pen borderPen) {
			// The triangle is fitted into a square whose side equals the bounds' width, starting
			// at the top-left corner.
			bounds = new Rectangle(bounds.Location, new Size(bounds.Width, bounds.Width));
			cache.FillRectangle(borderBrush, RectUtils.GetLeftSideRect(bounds));
			cache.FillRectangle(borderBrush, RectUtils.GetRightSideRect(bounds));
			Point[] fillPoints = new Point[3] {
												bounds.Location,
												new Point(bounds.Right, bounds.Bottom),
												new Point(bounds.Right, bounds.Top)};
			cache.Paint.FillPolygon(cache.Graphics, viewInfo.Status.Brush, fillPoints);
			// The outline points are moved 1 pixel in from the right and bottom edges, which keeps
			// the pen stroke inside the filled area.
			Point[] drawPoints = new Point[3] {
												  bounds.Location,
												  new Point(bounds.Right - 1, bounds.Bottom - 1),
												  new Point(bounds.Right - 1, bounds.Top)};
			cache.Paint.DrawPolygon(cache.Graphics, borderPen, drawPoints);
		}
		public static void DrawStatusRectBackground(GraphicsCache cache, Rectangle bounds, AppointmentViewInfo viewInfo, Brush borderBrush) {
			// This overload draws the same frame as DrawStatusRect but fills it with white instead
			// of the status brush.
			DrawStatusRect(cache, bounds, viewInfo.Borders, Brushes.White, borderBrush);
		}
		public static void DrawStatusRect(GraphicsCache cache, Rectangle bounds, AppointmentViewInfo viewInfo, Brush borderBrush) {
			DrawStatusRect(cache, bounds, viewInfo.Borders, viewInfo.Status.Brush, borderBrush);
		}
	}
	#endregion
}
