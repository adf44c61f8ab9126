/*
 * Typed header lists and a composite header that groups child headers. The composite header
 * forwards its left and top borders to its first child and its right and bottom borders to its
 * last child. Hit testing walks the children in order and stops at the first one that reports a
 * hit. The composite header also records which child was hit.
 */
using System.Collections;
namespace DevExpress.XtraScheduler.Drawing {
	#region SchedulerHeaderCollection
	using System.Drawing;
	public class SchedulerHeaderCollection : CollectionBase {
		public new SchedulerHeader this[int index] { get { return (SchedulerHeader)base.InnerList[index]; } }
		/// <summary>
		/// Returns the index of the added header.
		/// </summary>
		public int Add(SchedulerHeader obj) {
			return base.List.Add(obj);
		}
		public void AddRange(SchedulerHeaderCollection c) {
			for (int i = 0, count = c.Count; i < count; i++)
				base.List.Add(c[i]);
		}
	}
	#endregion
	#region CompositeHeaderCollection
	public class CompositeHeaderCollection : CollectionBase {
		public new CompositeHeader this[int index] { get { return (CompositeHeader)base.InnerList[index]; } }
		public int Add(CompositeHeader obj) {
			return base.List.Add(obj);
		}
		/// <summary>
		/// Assumes info starts with HitTest None, because any other value makes the loop stop after
		/// the first item.
		/// </summary>
		public void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			int count = Count;
			for (int i = 0; i < count; i++) {
				this[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None)
					return;
			}
		}
	}
	#endregion
	#region CompositeHeader
	public class CompositeHeader : SchedulerHeader {
		SchedulerHeaderCollection headers;
		CompositeHeaderPainter painter;
		/// <summary>
		/// The base header gets the inner HeaderPainter, and the composite painter is kept
		/// separately.
		/// </summary>
		public CompositeHeader(SchedulerViewBase view, CompositeHeaderPainter painter, BaseHeaderAppearance appearance) : base(view, painter.HeaderPainter, appearance) {
			this.painter = painter;
			headers = new SchedulerHeaderCollection();
		}
		public SchedulerHeaderCollection Headers { get { return headers; } }
		public CompositeHeaderPainter Painter { get { return painter; } }
		public override bool LeftBorder { 
			get {
				return base.LeftBorder;
			} 
			set {
				base.LeftBorder = value;
				// With no children, only the composite's own border changes.
				if (Headers.Count > 0)
					Headers[0].LeftBorder = value;
			}
		}
		public override bool RightBorder { 
			get {
				return base.RightBorder;
			} 
			set {
				base.RightBorder = value;
				// a is the index of the last child and is -1 when the list is empty.
				int a = Headers.Count - 1;
				if (a >= 0)
					Headers[Headers.Count - 1].RightBorder = value;
			}
		}
		public override bool TopBorder { 
			get {
				return base.TopBorder;
			} 
			set {
				base.TopBorder = value;
				if (Headers.Count > 0)
					Headers[0].TopBorder = value;
			}
		}
		public override bool BottomBorder {
			get {
				return base.BottomBorder; 
			} 
			set { 
				base.BottomBorder = value;
				int a = Headers.Count - 1;
				if (a >= 0)
					Headers[a].BottomBorder = value;
			} 
		}
		/// <summary>
		/// Example: if the third child is hit, info.Tag becomes 2. A miss leaves Tag unchanged.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			int count = Headers.Count;
			for (int i = 0; i < count; i++) {
				Headers[i].CalcHitInfo(info, pt);
				if (info.HitTest != SchedulerHitTest.None) {
					info.Tag = i;
					return;
				}
			}
		}
	}
	#endregion
}
