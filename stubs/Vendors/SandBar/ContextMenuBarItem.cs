/*
 * Stand-in for TD.SandBar's ContextMenuBarItem: a menu that a menu bar holds for popping up (Show), not
 * for showing on the bar.
 */
using System;

namespace TD.SandBar {
	#region ContextMenuBarItem
	public class ContextMenuBarItem : MenuBarItem {
	}
	#endregion
}
