/*
 * Stand-in for TD.SandDock's Office 2003 renderer: the look a tab control is given (kept as set; the
 * tabs are drawn the Windows Forms way).
 */
namespace TD.SandDock.Rendering {
	#region Office2003Renderer
	public class Office2003Renderer {
	}
	#endregion
}
