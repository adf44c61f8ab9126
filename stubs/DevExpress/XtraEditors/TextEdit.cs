// Stand-in for the outside DevExpress.XtraEditors TextEdit and ButtonEdit: a Windows Forms TextBox whose text is the EditValue, with the item's buttons beside it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	#region TextEdit
	public class TextEdit : BaseEdit {
		public TextEdit() {
			InnerControl.TextChanged += new EventHandler(OnInnerTextChanged);
		}
		public override string EditorTypeName { get { return "TextEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTextEdit Properties { get { return base.Properties as RepositoryItemTextEdit; } }
		TextBox TextBox { get { return InnerControl as TextBox; } }
		public override string Text {
			get { return InnerControl != null ? InnerControl.Text : base.Text; }
			set {
				if(InnerControl != null)
					InnerControl.Text = value;
				else
					base.Text = value;
			}
		}
		void OnInnerTextChanged(object sender, EventArgs e) {
			OnTextChanged(e);
			OnInnerTextEdited();
		}
		// The text the user typed becomes the edit value.
		protected virtual void OnInnerTextEdited() {
			SetEditValueFromInner(InnerControl.Text);
		}
		protected virtual string GetDisplayText(object value) {
			return value == null || value is DBNull ? String.Empty : value.ToString();
		}
		protected override void UpdateInnerValue() {
			string text = GetDisplayText(EditValue);
			if(InnerControl.Text != text)
				InnerControl.Text = text;
		}
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			RepositoryItemTextEdit item = Properties;
			if(TextBox != null && item != null) {
				RepositoryItemButtonEdit buttonItem = item as RepositoryItemButtonEdit;
				// Any text edit style other than Standard only makes the box read-only here.
				// DevExpress hides the text box altogether for HideTextEditor.
				TextBox.ReadOnly = item.ReadOnly || (buttonItem != null && buttonItem.TextEditStyle != TextEditStyles.Standard);
				// In DevExpress, a MaxLength of 0 means no limit. This stub caps the text at 32767
				// characters.
				TextBox.MaxLength = item.MaxLength > 0 ? item.MaxLength : 32767;
				TextBox.BorderStyle = item.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}
		public void SelectAll() {
			if(TextBox != null) TextBox.SelectAll();
		}
	}
	#endregion
	#region ButtonEdit
	public class ButtonEdit : TextEdit {
		Panel buttonPanel;
		public ButtonEdit() {
		}
		public override string EditorTypeName { get { return "ButtonEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemButtonEdit Properties { get { return base.Properties as RepositoryItemButtonEdit; } }
		public event ButtonPressedEventHandler ButtonClick;
		protected virtual void OnButtonClick(ButtonPressedEventArgs e) {
			if(ButtonClick != null) ButtonClick(this, e);
		}
		// Whether a button of the item is drawn beside the inner control; kinds the inner control draws itself are left out.
		protected virtual bool IsButtonShown(EditorButton button) {
			return button.Visible;
		}
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			UpdateButtons();
		}
		void UpdateButtons() {
			if(buttonPanel != null) {
				Controls.Remove(buttonPanel);
				buttonPanel.Dispose();
				buttonPanel = null;
			}
			RepositoryItemButtonEdit item = Properties;
			if(item == null)
				return;
			int width = 0;
			Panel panel = new Panel();
			panel.Dock = DockStyle.Right;
			for(int i = item.Buttons.Count - 1; i >= 0; i--) {
				EditorButton editorButton = item.Buttons[i];
				if(!IsButtonShown(editorButton))
					continue;
				Button button = new Button();
				button.Text = editorButton.GetDisplayText();
				button.Font = new Font(FontFamily.GenericSansSerif, 6.5f);
				button.Width = Math.Max(18, TextRenderer.MeasureText(button.Text, button.Font).Width + 6);
				button.Dock = DockStyle.Left;
				button.TabStop = false;
				button.Enabled = editorButton.Enabled && !item.ReadOnly;
				button.Tag = editorButton;
				button.Click += new EventHandler(OnButtonControlClick);
				panel.Controls.Add(button);
				width += button.Width;
			}
			if(width == 0) {
				panel.Dispose();
				return;
			}
			panel.Width = width;
			buttonPanel = panel;
			Controls.Add(buttonPanel);
		}
		void OnButtonControlClick(object sender, EventArgs e) {
			OnButtonClick(new ButtonPressedEventArgs((EditorButton)((Control)sender).Tag));
		}
		public void PerformClick(EditorButton button) {
			OnButtonClick(new ButtonPressedEventArgs(button));
		}
	}
	#endregion
}
