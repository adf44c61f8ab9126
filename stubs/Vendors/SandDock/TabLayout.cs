/*
 * Stand-in for TD.SandDock's TabLayout: how a tab control lays out its tabs (kept as set; see TabControl).
 */
namespace TD.SandDock {
	#region TabLayout
	public enum TabLayout {
		ScrollingOverlap,
		Rotated
	}
	#endregion
}
