// Stand-in for the outside DevExpress.XtraEditors CheckEdit and RadioGroup: a Windows Forms CheckBox whose state is EditValue, and a set of RadioButtons whose selected item's Value is EditValue.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	#region CheckEdit
	public class CheckEdit : BaseEdit {
		public CheckEdit() {
			CheckBox.CheckedChanged += new EventHandler(OnInnerCheckedChanged);
			CheckBox.Text = "Check";
			EditValue = false;
		}
		protected override Control CreateInnerControl() {
			// A standard CheckBox does the drawing and the toggling here. DevExpress CheckEdit
			// paints its own check mark instead.
			return new CheckBox();
		}
		CheckBox CheckBox { get { return (CheckBox)InnerControl; } }
		public override string EditorTypeName { get { return "CheckEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCheckEdit Properties { get { return base.Properties as RepositoryItemCheckEdit; } }
		public event EventHandler CheckedChanged;
		protected virtual void OnCheckedChanged(EventArgs e) {
			if(CheckedChanged != null) CheckedChanged(this, e);
		}
		static bool ToBoolean(object value) {
			// DevExpress CheckEdit compares EditValue with the ValueChecked, ValueUnchecked and
			// ValueGrayed settings of its repository item. This stub instead converts EditValue
			// with Convert.ToBoolean: null and DBNull read as unchecked, 1 or "True" read as
			// checked, and a value Convert cannot turn into a bool, such as "yes", throws.
			return value != null && !(value is DBNull) && Convert.ToBoolean(value);
		}
		[DefaultValue(false)]
		public bool Checked {
			get { return ToBoolean(EditValue); }
			set { EditValue = value; }
		}
		public override string Text {
			get { return Properties != null ? Properties.Caption : base.Text; }
			set {
				if(Properties != null)
					Properties.Caption = value;
			}
		}
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			if(Properties != null) {
				CheckBox.Text = Properties.Caption;
				CheckBox.AutoCheck = !Properties.ReadOnly;
			}
		}
		protected override void UpdateInnerValue() {
			bool value = ToBoolean(EditValue);
			if(CheckBox.Checked != value)
				CheckBox.Checked = value;
		}
		protected override void OnEditValueChanged() {
			base.OnEditValueChanged();
			OnCheckedChanged(EventArgs.Empty);
		}
		void OnInnerCheckedChanged(object sender, EventArgs e) {
			if(ToBoolean(EditValue) != CheckBox.Checked)
				SetEditValueFromInner(CheckBox.Checked);
		}
	}
	#endregion
	#region RadioGroup
	public class RadioGroup : BaseEdit {
		const int ItemHeight = 20;
		int selectedIndex = -1;
		public RadioGroup() {
		}
		protected override Control CreateInnerControl() {
			Panel panel = new Panel();
			panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			return panel;
		}
		Panel Panel { get { return (Panel)InnerControl; } }
		public override string EditorTypeName { get { return "RadioGroup"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemRadioGroup Properties { get { return base.Properties as RepositoryItemRadioGroup; } }
		protected override Size DefaultSize { get { return new Size(100, 96); } }
		public event EventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(EventArgs e) {
			if(SelectedIndexChanged != null) SelectedIndexChanged(this, e);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex {
			get { return selectedIndex; }
			set {
				if(Properties == null || value < -1 || value >= Properties.Items.Count)
					value = -1;
				EditValue = value < 0 ? null : Properties.Items[value].Value;
				SetSelectedIndex(value);
			}
		}
		void SetSelectedIndex(int index) {
			if(selectedIndex == index)
				return;
			selectedIndex = index;
			for(int i = 0; i < Panel.Controls.Count; i++) {
				RadioButton button = (RadioButton)Panel.Controls[i];
				button.Checked = (int)button.Tag == index;
			}
			OnSelectedIndexChanged(EventArgs.Empty);
		}
		// Lays the items out in columns, as many rows in each as the height holds unless Columns says otherwise.
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			Panel.SuspendLayout();
			try {
				while(Panel.Controls.Count > 0)
					Panel.Controls[0].Dispose();
				RepositoryItemRadioGroup item = Properties;
				if(item == null || item.Items.Count == 0)
					return;
				int count = item.Items.Count;
				Size client = Panel.ClientSize;
				int columns = item.Columns > 0 ? item.Columns : (int)Math.Ceiling(count / (double)Math.Max(1, Math.Min(count, client.Height / ItemHeight)));
				int rows = (int)Math.Ceiling(count / (double)columns);
				int width = Math.Max(1, client.Width / columns), height = Math.Max(ItemHeight, client.Height / rows);
				for(int i = 0; i < count; i++) {
					// Each item becomes a standard RadioButton with AutoCheck off, so only
					// SetSelectedIndex moves the check. DevExpress RadioGroup paints its items
					// itself rather than hosting RadioButtons.
					RadioButton button = new RadioButton();
					button.Text = item.Items[i].Description;
					button.Tag = i;
					button.AutoCheck = false;
					button.Bounds = new Rectangle((i / rows) * width + 2, (i % rows) * height + (height - ItemHeight) / 2, width - 4, ItemHeight);
					button.Checked = i == selectedIndex;
					button.Click += new EventHandler(OnRadioButtonClick);
					if(item.Appearance.Options.UseFont) button.Font = item.Appearance.Font;
					Panel.Controls.Add(button);
				}
			}
			finally {
				Panel.ResumeLayout();
			}
		}
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if(Properties != null && !Properties.IsLoading && Properties.Items.Count > 0)
				SyncFromProperties();
		}
		protected override void UpdateInnerValue() {
			SetSelectedIndex(Properties != null ? Properties.Items.GetItemIndexByValue(EditValue) : -1);
		}
		void OnRadioButtonClick(object sender, EventArgs e) {
			if(Properties != null && Properties.ReadOnly)
				return;
			int index = (int)((Control)sender).Tag;
			SetEditValueFromInner(Properties.Items[index].Value);
			SetSelectedIndex(index);
		}
	}
	#endregion
}
