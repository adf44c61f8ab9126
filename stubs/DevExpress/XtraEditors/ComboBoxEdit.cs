// Stand-in for the outside DevExpress.XtraEditors ComboBoxEdit and ImageComboBoxEdit: a Windows Forms ComboBox over the item's Items; EditValue is the selected item (its Value for image items).
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	#region ComboBoxEdit
	public class ComboBoxEdit : ButtonEdit {
		public ComboBoxEdit() {
			ComboBox.SelectedIndexChanged += new EventHandler(OnInnerSelectedIndexChanged);
		}
		protected override Control CreateInnerControl() {
			// A standard ComboBox with its built-in drop-down list stands in here. DevExpress
			// ComboBoxEdit pairs its own text box with its own popup list window.
			ComboBox combo = new ComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDown;
			return combo;
		}
		protected ComboBox ComboBox { get { return (ComboBox)InnerControl; } }
		public override string EditorTypeName { get { return "ComboBoxEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemComboBox Properties { get { return base.Properties as RepositoryItemComboBox; } }
		public event EventHandler SelectedIndexChanged;
		protected virtual void OnSelectedIndexChanged(EventArgs e) {
			if(SelectedIndexChanged != null) SelectedIndexChanged(this, e);
		}
		#region Items
		// The items that the list shows.
		protected virtual IList GetItems() {
			return Properties != null ? (IList)Properties.Items : new ArrayList();
		}
		// The edit value that an item stands for.
		protected virtual object GetItemValue(object item) {
			return item;
		}
		protected int FindItemIndex(object value) {
			IList items = GetItems();
			for(int i = 0; i < items.Count; i++)
				if(Object.Equals(GetItemValue(items[i]), value))
					return i;
			return -1;
		}
		protected virtual ComboBoxStyle GetDropDownStyle() {
			return Properties != null && Properties.TextEditStyle == TextEditStyles.Standard && !Properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
		}
		#endregion
		protected override bool IsButtonShown(EditorButton button) {
			// Combo and Down buttons are left out because the hosted ComboBox draws its own
			// drop-down arrow. DevExpress ComboBoxEdit shows its Combo button as an editor button.
			return base.IsButtonShown(button) && button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.Down;
		}
		protected override void OnPropertiesApplied() {
			base.OnPropertiesApplied();
			ComboBox.BeginUpdate();
			try {
				ComboBox.Items.Clear();
				foreach(object item in GetItems())
					ComboBox.Items.Add(item);
			}
			finally {
				ComboBox.EndUpdate();
			}
			ComboBox.DropDownStyle = GetDropDownStyle();
			if(Properties != null && Properties.DropDownRows > 0)
				ComboBox.MaxDropDownItems = Properties.DropDownRows;
		}
		protected override void UpdateInnerValue() {
			int index = FindItemIndex(EditValue);
			if(index >= ComboBox.Items.Count)
				index = -1;
			if(ComboBox.SelectedIndex != index)
				ComboBox.SelectedIndex = index;
			if(index < 0 && ComboBox.DropDownStyle == ComboBoxStyle.DropDown)
				ComboBox.Text = GetDisplayText(EditValue);
		}
		void OnInnerSelectedIndexChanged(object sender, EventArgs e) {
			int index = ComboBox.SelectedIndex;
			if(index >= 0 && index < GetItems().Count)
				SetEditValueFromInner(GetItemValue(GetItems()[index]));
			if(!IsSyncing)
				OnSelectedIndexChanged(EventArgs.Empty);
		}
		protected override void OnInnerTextEdited() {
			if(ComboBox.SelectedIndex < 0 && ComboBox.DropDownStyle == ComboBoxStyle.DropDown)
				SetEditValueFromInner(ComboBox.Text);
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedIndex {
			get { return ComboBox.SelectedIndex; }
			set {
				if(value < -1 || value >= GetItems().Count)
					value = -1;
				EditValue = value < 0 ? null : GetItemValue(GetItems()[value]);
				if(ComboBox.SelectedIndex != value)
					ComboBox.SelectedIndex = value;
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedItem {
			get { return ComboBox.SelectedIndex >= 0 ? GetItems()[ComboBox.SelectedIndex] : null; }
			set { SelectedIndex = GetItems().IndexOf(value); }
		}
		public void ShowPopup() {
			ComboBox.DroppedDown = true;
		}
		public void ClosePopup() {
			ComboBox.DroppedDown = false;
		}
	}
	#endregion
	#region ImageComboBoxEdit
	public class ImageComboBoxEdit : ComboBoxEdit {
		public ImageComboBoxEdit() {
			ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
			ComboBox.DrawItem += new DrawItemEventHandler(OnDrawItem);
		}
		public override string EditorTypeName { get { return "ImageComboBoxEdit"; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemImageComboBox Properties { get { return base.Properties as RepositoryItemImageComboBox; } }
		protected override IList GetItems() {
			return Properties != null ? (IList)Properties.Items : new ArrayList();
		}
		protected override object GetItemValue(object item) {
			return ((ImageComboBoxItem)item).Value;
		}
		protected override ComboBoxStyle GetDropDownStyle() {
			return ComboBoxStyle.DropDownList;
		}
		protected override string GetDisplayText(object value) {
			int index = FindItemIndex(value);
			return index >= 0 ? ((ImageComboBoxItem)GetItems()[index]).Description : base.GetDisplayText(value);
		}
		// Draws the item's image from SmallImages in front of its description.
		void OnDrawItem(object sender, DrawItemEventArgs e) {
			e.DrawBackground();
			if(e.Index < 0 || e.Index >= ComboBox.Items.Count)
				return;
			ImageComboBoxItem item = (ImageComboBoxItem)ComboBox.Items[e.Index];
			Rectangle bounds = e.Bounds;
			ImageList images = Properties != null ? Properties.SmallImages : null;
			if(images != null) {
				if(item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
					e.Graphics.DrawImage(images.Images[item.ImageIndex], bounds.X + 1, bounds.Y + (bounds.Height - images.ImageSize.Height) / 2, images.ImageSize.Width, images.ImageSize.Height);
				bounds.X += images.ImageSize.Width + 4;
				bounds.Width -= images.ImageSize.Width + 4;
			}
			TextRenderer.DrawText(e.Graphics, item.Description, e.Font, bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			e.DrawFocusRectangle();
		}
	}
	#endregion
}
