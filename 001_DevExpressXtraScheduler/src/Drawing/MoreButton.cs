/*
 * Defines a view element that stands for a single moment and reports hit tests as a more button,
 * plus a collection that holds each such button once. The constructor asks the painter for the
 * button's minimum size, stores it in the shared static DefaultSize, and places the bounds at the
 * origin, so a caller has to move the button into position afterwards.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraScheduler.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region MoreButton
	public class MoreButton : SelectableIntervalViewInfo {
		/// <summary>
		/// Shared by every instance and overwritten by each constructor call, so it holds the size
		/// measured by the most recent painter.
		/// </summary>
		public static Size DefaultSize;
		internal static Image MoreButtonUp = ResourceImageHelper.CreateImageFromResources("DevExpress.XtraScheduler.Images.MoreButtonUp.png", typeof(SchedulerViewItem).Assembly);
		internal static Image MoreButtonDown = ResourceImageHelper.CreateImageFromResources("DevExpress.XtraScheduler.Images.MoreButtonDown.png", typeof(SchedulerViewItem).Assembly);
		bool goUp;
		public MoreButton(SchedulerViewBase view, DateTime date, MoreButtonPainter painter)
			: base(view) {
			// A zero-length interval at date, so the button marks a point in time rather than a
			// span.
			this.Interval = new TimeInterval(date, DateTimeHelper.ZeroSpan);
			DefaultSize = painter.CalcObjectMinBounds(this).Size;
			this.Bounds = new Rectangle(Point.Empty, DefaultSize);
		}
		public bool GoUp { get { return goUp; } set { goUp = value; } }
		public override void UpdateCursor(SchedulerHitInfo info, SchedulerControl control) {
			Cursor.Current = Cursors.Hand;
		}
		/// <summary>
		/// Sets info only when pt is inside the bounds; otherwise info is left untouched and the
		/// caller can keep scanning other items.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if(Bounds.Contains(pt)) {
				info.ViewInfo = this;
				info.HitTest = SchedulerHitTest.MoreButton;
			}
		}
		public override Resource Resource { get { return Resource.Empty; } set { } }
	}
	#endregion
	#region MoreButtonCollection
	public class MoreButtonCollection : SelectableIntervalViewInfoCollection {
		public new MoreButton this[int index] { get { return (MoreButton) List[index]; } }
		/// <summary>
		/// A button already in the list is not added again; its existing index is returned instead.
		/// </summary>
		public int Add(MoreButton val) {
			if(!List.Contains(val))
				return List.Add(val);
			return List.IndexOf(val);
		}
	}
	#endregion
}
