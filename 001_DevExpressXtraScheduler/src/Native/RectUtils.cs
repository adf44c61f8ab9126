/*
 * Static geometry helpers for System.Drawing rectangles. They cover edge hit tests, side strips,
 * trimming, even splitting, and mapping time intervals onto a rectangle's height in proportion.
 * RectangleCollection is a typed list of rectangles.
 */
using System;
using System.Drawing;
using System.Collections;
namespace DevExpress.XtraScheduler.Native {
	#region RectUtils
	public class RectUtils {
		/// <summary>
		/// With fault 1, MatchValues accepts only equal values, so a point counts when it lies
		/// exactly on the Left, Right, Top or Bottom line within the inclusive span. For
		/// (0,0,10,10), the points (5,10) and (10,10) are on the edge and (5,5) is not.
		/// </summary>
		public static bool EdgeOfRect(Rectangle r, Point pt) {
			int fault = 1;
			bool hor = RangeContains(r.Left, r.Right, pt.X, fault) && (MatchValues(r.Top, pt.Y, fault) || MatchValues(r.Bottom, pt.Y, fault));
			bool ver = RangeContains(r.Top, r.Bottom, pt.Y, 1) && (MatchValues(r.Left, pt.X, fault) || MatchValues(r.Right, pt.X, fault));
			return hor || ver;
		}
		public static bool RangeContains(int min, int max, int val, int fault) {
			if (min <= val && val <= max)
				return true;
			return MatchValues(val, min, fault) || MatchValues(val, max, fault);			
		}
		/// <summary>
		/// The difference must be strictly below fault, so a fault of 0 never matches and a fault
		/// of 2 allows an offset of one unit.
		/// </summary>
		public static bool MatchValues(int val1, int val2, int fault) {
			return Math.Abs(val1 - val2) < fault;
		}
		/// <summary>
		/// The strips lie inside r along the named side, and the one-argument overloads use size 1.
		/// </summary>
		public static Rectangle GetTopSideRect(Rectangle r, int size) {
			return new Rectangle(r.X, r.Y, r.Width, size);
		}
		public static Rectangle GetBottomSideRect(Rectangle r, int size) {
			return new Rectangle(r.X, r.Bottom - size, r.Width, size);
		}
		public static Rectangle GetLeftSideRect(Rectangle r, int size) {
			return new Rectangle(r.X, r.Y, size, r.Height);
		}
		public static Rectangle GetRightSideRect(Rectangle r, int size) {
			return new Rectangle(r.Right - size, r.Y, size, r.Height);
		}
		public static Rectangle GetTopSideRect(Rectangle r) {
			return GetTopSideRect(r, 1);
		}
		public static Rectangle GetBottomSideRect(Rectangle r) {
			return GetBottomSideRect(r, 1);
		}
		public static Rectangle GetLeftSideRect(Rectangle r) {
			return GetLeftSideRect(r, 1);
		}
		public static Rectangle GetRightSideRect(Rectangle r) {
			return GetRightSideRect(r, 1);
		}
		/// <summary>
		/// Rectangle is a struct, so r is a copy and the caller's value is unchanged. Nothing is
		/// clamped, so cutting more than the size leaves a negative height or width.
		/// </summary>
		public static Rectangle CutFromTop(Rectangle r, int height) {
			r.Y += height;
			r.Height -= height;
			return r;
		}
		public static Rectangle CutFromBottom(Rectangle r, int height) {
			r.Height -= height;
			return r;
		}
		public static Rectangle CutFromLeft(Rectangle r, int width) {
			r.X += width;
			r.Width -= width;
			return r;
		}
		public static Rectangle CutFromRight(Rectangle r, int width) {
			r.Width -= width;
			return r;
		}
		/// <summary>
		/// Integer division spreads the remainder, and each part starts where the previous one
		/// ended, so the parts tile r with no gaps. Width 10 split into 3 gives widths 3, 3 and 4.
		/// </summary>
		public static Rectangle[] SplitHorizontally(Rectangle r, int count) {
			Rectangle[] result = new Rectangle[count];
			for (int i = 0; i < count; i++) {
				int left = r.X + r.Width * i / count;
				int right = r.X + r.Width * (i + 1) / count;
				result[i] = new Rectangle(left, r.Y, right - left, r.Height);
			}
			return result;
		}
		public static Rectangle[] SplitVertically(Rectangle r, int count) {
			Rectangle[] result = new Rectangle[count];
			for (int i = 0; i < count; i++) {
				int top = r.Y + r.Height * i / count;
				int bottom = r.Y + r.Height * (i + 1) / count;
				result[i] = new Rectangle(r.X, top, r.Width, bottom - top);
			}
			return result;
		}
		public static bool HasNonEmptyIntersection(Rectangle r1, Rectangle r2) {
			if (r1.Width == 0 || r1.Height == 0)
				return false;
			Rectangle r = Rectangle.Intersect(r1, r2);
			return r.Width != 0 && r.Height != 0;
		}
		/// <summary>
		/// Maps the overlap with 'with' onto whatRect's height by time fraction. For what
		/// 8:00-12:00 at Y 100 with height 400, and with 9:00-10:00, the fraction is 0.25, giving Y
		/// 200 and height 100. A zero-length 'with' inside what gives a zero-height rectangle at
		/// whatRect's top.
		/// </summary>
		public static Rectangle CalcIntersectionRect(TimeInterval what, Rectangle whatRect, TimeInterval with) {
			if (with.Duration == DateTimeHelper.ZeroSpan && what.Contains(with.Start))
				return new Rectangle(whatRect.Location, new Size(whatRect.Width, 0));
			TimeInterval itv = TimeInterval.Intersect(what, with);
			if (itv.Duration == DateTimeHelper.ZeroSpan)
				return Rectangle.Empty;
			if (itv.Equals(what))
				return whatRect;
			float scheduleDay = (float)itv.Duration.Ticks / (float)what.Duration.Ticks;
			float offsetFromStart = (float)(itv.Start - what.Start).Ticks / (float)what.Duration.Ticks;
			int height = (int)(whatRect.Height * scheduleDay);
			int offsetFromTop = (int)(whatRect.Height * offsetFromStart);
			return new Rectangle(whatRect.X, whatRect.Y + offsetFromTop, whatRect.Width, height);
		}
		public static int CalcDateY(TimeOfDayInterval what, Rectangle whatRect, TimeSpan time) {
			// Returns -1 for a time outside what. Otherwise, 11:00 in 8:00-12:00 over Y 100 with
			// height 400 gives 400.
			if (!what.Contains(time))
				return -1;
			float offsetFromStart = (float)(time - what.Start).Ticks / (float)what.Duration.Ticks;
			int offsetFromTop = (int)(whatRect.Height * offsetFromStart);
			return whatRect.Y + offsetFromTop;
		}
	}
	#endregion
	#region RectangleCollection
	/// <summary>
	/// Add goes through List, so CollectionBase hooks run, while AddRange and InsertRange write
	/// InnerList directly. Items must be Rectangle values, or the indexer's cast throws.
	/// </summary>
	public class RectangleCollection : CollectionBase {
		public Rectangle this[int index] {
			get { return (Rectangle)InnerList[index]; }
		}
		public int Add(Rectangle rect) { 
			return List.Add(rect); 
		}
		public void AddRange(ICollection rects) { 
			InnerList.AddRange(rects); 
		}
		public void InsertRange(int index, ICollection rects) { 
			InnerList.InsertRange(index, rects); 
		}
	}
	#endregion
}
