// Stand-in for the tool tip that outside DevExpress.XtraEditors controls carry (ToolTip, ToolTipTitle, ToolTipIconType): shown through a Windows Forms ToolTip.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	internal class EditorToolTip : IDisposable {
		string text = String.Empty, title = String.Empty;
		ToolTipIconType iconType = ToolTipIconType.None;
		ToolTip hint;
		readonly Control[] controls;
		public EditorToolTip(params Control[] controls) {
			this.controls = controls;
		}
		ToolTip Hint {
			get {
				if(hint == null)
					hint = new ToolTip();
				return hint;
			}
		}
		public string Text { get { return text; } set { text = value == null ? String.Empty : value; Update(); } }
		public string Title { get { return title; } set { title = value == null ? String.Empty : value; Update(); } }
		public ToolTipIconType IconType { get { return iconType; } set { iconType = value; Update(); } }
		void Update() {
			Hint.ToolTipTitle = title;
			Hint.ToolTipIcon = ToToolTipIcon(iconType);
			foreach(Control control in controls)
				Hint.SetToolTip(control, text);
		}
		// Shows a message under a control for a while.
		public void ShowMessage(string message, Control control) {
			Hint.Show(message, control, 0, control.Height, 2000);
		}
		static ToolTipIcon ToToolTipIcon(ToolTipIconType type) {
			switch(type) {
				case ToolTipIconType.Error:
				case ToolTipIconType.Hand: return ToolTipIcon.Error;
				case ToolTipIconType.Warning:
				case ToolTipIconType.Exclamation: return ToolTipIcon.Warning;
				case ToolTipIconType.None: return ToolTipIcon.None;
				default: return ToolTipIcon.Info;
			}
		}
		public void Dispose() {
			if(hint != null) {
				hint.Dispose();
				hint = null;
			}
		}
	}
}
