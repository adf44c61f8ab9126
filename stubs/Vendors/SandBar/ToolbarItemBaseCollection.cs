/*
 * Stand-in for TD.SandBar's item collection (MenuBar.Items, MenuBarItem.Items): the items in menu order.
 */
using System;
using System.Collections;

namespace TD.SandBar {
	#region ToolbarItemBaseCollection
	public class ToolbarItemBaseCollection : CollectionBase {
		readonly object owner;
		internal ToolbarItemBaseCollection(object owner) {
			this.owner = owner;
		}
		public ToolbarItemBase this[int index] { get { return (ToolbarItemBase)List[index]; } }
		public int Add(ToolbarItemBase item) {
			return List.Add(item);
		}
		public void AddRange(ToolbarItemBase[] items) {
			foreach(ToolbarItemBase item in items)
				Add(item);
		}
		protected override void OnValidate(object value) {
			if(!(value is ToolbarItemBase))
				throw new ArgumentException("The item must be a ToolbarItemBase.", "value");
		}
		protected override void OnInsertComplete(int index, object value) {
			((ToolbarItemBase)value).Parent = owner;
			Changed();
		}
		protected override void OnRemoveComplete(int index, object value) {
			((ToolbarItemBase)value).Parent = null;
			Changed();
		}
		protected override void OnClearComplete() {
			Changed();
		}
		void Changed() {
			MenuBar bar = owner as MenuBar;
			if(bar != null)
				bar.RefreshMenus();
		}
	}
	#endregion
}
