/*
 * Adds command and check items to the scheduler's menus. Each item runs its click handler when
 * chosen; its update handler, when given, sets the item's state each time the menu opens.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraScheduler.Native {
	#region PopupMenuHelper
	/// <summary>
	/// Every AddMenuItem overload forwards to the seven-argument one, passing null for an update
	/// handler or image it does not take and false for beginGroup.
	/// </summary>
	public static class PopupMenuHelper {
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click) {
			AddMenuItem(menu, id, caption, click, null, false, null);
		}
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, bool beginGroup) {
			AddMenuItem(menu, id, caption, click, null, beginGroup, null);
		}
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, Image image) {
			AddMenuItem(menu, id, caption, click, null, false, image);
		}
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, EventHandler update) {
			AddMenuItem(menu, id, caption, click, update, false, null);
		}
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, EventHandler update, bool beginGroup) {
			AddMenuItem(menu, id, caption, click, update, beginGroup, null);
		}
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, EventHandler update, Image image) {
			AddMenuItem(menu, id, caption, click, update, false, image);
		}
		/// <summary>
		/// Creates the item with its id, caption and click handler, then sets whether it begins a
		/// new group and its image before adding it to the menu, so the item is complete when it
		/// joins the items collection.
		/// </summary>
		public static void AddMenuItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, EventHandler update, bool beginGroup, Image image) {
			SchedulerMenuItem item = new SchedulerMenuItem(id, caption, click);
			item.BeginGroup = beginGroup;
			item.Image = image;
			// A null update handler is not subscribed; the item is still added either way.
			if (update != null)
				item.Update += update;
			menu.Items.Add(item);
		}
		/// <summary>
		/// Check items added without an id of their own are given SchedulerMenuItemId.Custom.
		/// </summary>
		public static SchedulerMenuCheckItem AddMenuCheckItem(SchedulerPopupMenu menu, string caption, EventHandler click, EventHandler update) {
			return AddMenuCheckItem(menu, SchedulerMenuItemId.Custom, caption, click, update);
		}
		/// <summary>
		/// Unlike AddMenuItem, which returns nothing, this returns the new check item so the caller
		/// can keep hold of it after it is added to the menu.
		/// </summary>
		public static SchedulerMenuCheckItem AddMenuCheckItem(SchedulerPopupMenu menu, SchedulerMenuItemId id, string caption, EventHandler click, EventHandler update) {
			SchedulerMenuCheckItem item = new SchedulerMenuCheckItem(id, caption, click);
			if (update != null)
				item.Update += update;
			menu.Items.Add(item);
			return item;
		}
	}
	#endregion
}
