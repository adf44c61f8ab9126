/*
 * Tracks the selected cells of one resource. Adding a cell marks it Selected and widens Bounds,
 * the union of all member rectangles. Removing a cell rebuilds Bounds from the remaining cells,
 * and Clear unmarks every cell before emptying the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
namespace DevExpress.XtraScheduler.Drawing {
	#region SelectionItemsCollection
	public class SelectionItemsCollection : SelectableIntervalViewInfoCollection {
		Rectangle bounds = Rectangle.Empty;
		Resource resource;
		#region Properties
		public Rectangle Bounds { get { return bounds; } }
		public Resource Resource { get { return resource; } set { resource = value; } }
		#endregion
		void ExtendBounds(Rectangle rect) {
			// Rectangle.Empty stands for "no cells yet", so the first rectangle replaces it
			// instead of being unioned with it.
			if (bounds == Rectangle.Empty)
				bounds = rect;
			else
				bounds = Rectangle.Union(bounds, rect);
		}
		void RecalcBounds() {
			// A union cannot be shrunk, so after a removal the bounds are rebuilt from every
			// remaining cell.
			bounds = Rectangle.Empty;
			for (int i = 0; i < this.Count; i++)
				ExtendBounds(this[i].Bounds);
		}
		#region Collection Implementation
		public override int Add(SelectableIntervalViewInfo val) {
			// A cell already present returns its existing index, without being marked again or
			// widening the bounds.
			if (List.Contains(val)) return List.IndexOf(val);
			val.Selected = true;
			ExtendBounds(val.Bounds);
			return List.Add(val);
		}
		public override void AddRange(ICollection c) {
			// Unlike Add, duplicates are not checked here. The items go straight into InnerList.
			foreach (SelectableIntervalViewInfo selIntVI in c) {
				selIntVI.Selected = true;
				ExtendBounds(selIntVI.Bounds);
			}
			this.InnerList.AddRange(c);
		}
		public override void Remove(SelectableIntervalViewInfo val) {
			if (List.Contains(val)) {
				val.Selected = false;
				List.Remove(val);
				RecalcBounds();
			}
		}
		public bool Contains(SelectableIntervalViewInfo val) {
			return List.Contains(val);
		}
		public void Clear() {
			// Selected flags are cleared before the list is emptied, while the cells can still be
			// reached.
			for (int i = 0; i < this.Count; i++)
				this[i].Selected = false;
			List.Clear();
			bounds = Rectangle.Empty;
		}
		#endregion
	}
	#endregion
}
