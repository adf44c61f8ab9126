// Stand-in for the outside DevExpress.XtraEditors.SimpleButton: a Windows Forms Button (an IButtonControl) with an appearance and a tool tip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors {
	#region SimpleButton
	public class SimpleButton : Button {
		AppearanceObject appearance = new AppearanceObject();
		BorderStyles buttonStyle = BorderStyles.Default;
		HorzAlignment imageAlignment = HorzAlignment.Default;
		EditorToolTip toolTip;
		public SimpleButton() {
			// An 8-point font: Mono draws no text at all on a 21-pixel button (the usual height here) in the
			// 8.25-point default.
			Font = new Font(Control.DefaultFont.FontFamily, 8f);
			toolTip = new EditorToolTip(this);
			appearance.Changed += new EventHandler(OnAppearanceChanged);
		}
		public AppearanceObject Appearance { get { return appearance; } }
		void OnAppearanceChanged(object sender, EventArgs e) {
			if(appearance.Options.UseBackColor) BackColor = appearance.BackColor;
			if(appearance.Options.UseForeColor) ForeColor = appearance.ForeColor;
			if(appearance.Options.UseFont) Font = appearance.Font;
		}
		public BorderStyles ButtonStyle {
			get { return buttonStyle; }
			set {
				buttonStyle = value;
				switch(value) {
					case BorderStyles.NoBorder:
						FlatStyle = FlatStyle.Flat;
						FlatAppearance.BorderSize = 0;
						break;
					case BorderStyles.Simple:
					case BorderStyles.Flat:
					case BorderStyles.UltraFlat:
					case BorderStyles.HotFlat:
					case BorderStyles.Office2003:
						FlatStyle = FlatStyle.Flat;
						FlatAppearance.BorderSize = 1;
						break;
					default:
						FlatStyle = FlatStyle.Standard;
						break;
				}
			}
		}
		// Where the image stands against the text.
		public HorzAlignment ImageAlignment {
			get { return imageAlignment; }
			set {
				imageAlignment = value;
				switch(value) {
					case HorzAlignment.Center:
						ImageAlign = ContentAlignment.MiddleCenter;
						TextImageRelation = TextImageRelation.Overlay;
						break;
					case HorzAlignment.Far:
						ImageAlign = ContentAlignment.MiddleRight;
						TextImageRelation = TextImageRelation.TextBeforeImage;
						break;
					default:
						ImageAlign = ContentAlignment.MiddleLeft;
						TextImageRelation = TextImageRelation.ImageBeforeText;
						break;
				}
			}
		}
		// On Windows the Click handlers run before the dialog looks at the DialogResult it was given, so a
		// handler can still keep it open (a Closing handler cancels). Mono closes the dialog as soon as the
		// result is set: the handlers run first here, then the form gets the button's result.
		protected override void OnClick(EventArgs e) {
			DialogResult result = DialogResult;
			if(result == DialogResult.None) {
				base.OnClick(e);
				return;
			}
			DialogResult = DialogResult.None;
			try {
				base.OnClick(e);
			}
			finally {
				DialogResult = result;
			}
			Form form = FindForm();
			if(form != null)
				form.DialogResult = result;
		}
		#region Tool tips
		[DefaultValue("")]
		public string ToolTip { get { return toolTip.Text; } set { toolTip.Text = value; } }
		[DefaultValue("")]
		public string ToolTipTitle { get { return toolTip.Title; } set { toolTip.Title = value; } }
		public ToolTipIconType ToolTipIconType { get { return toolTip.IconType; } set { toolTip.IconType = value; } }
		#endregion
		protected override void Dispose(bool disposing) {
			if(disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
	#endregion
}
