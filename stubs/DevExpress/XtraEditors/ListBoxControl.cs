// Stand-in for the outside DevExpress.XtraEditors list, picture and progress controls: ListBoxControl and CheckedListBoxControl (Windows Forms list boxes), PictureEdit (a PictureBox) and ProgressBarControl (a ProgressBar).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors {
	internal static class BorderStyleHelper {
		public static System.Windows.Forms.BorderStyle ToBorderStyle(BorderStyles style) {
			switch(style) {
				case BorderStyles.NoBorder: return System.Windows.Forms.BorderStyle.None;
				case BorderStyles.Default:
				case BorderStyles.Style3D: return System.Windows.Forms.BorderStyle.Fixed3D;
				default: return System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}
	}
	#region ListBoxControl
	public class ListBoxControl : ListBox, ISupportInitialize {
		BorderStyles borderStyle = BorderStyles.Default;
		EditorToolTip toolTip;
		public ListBoxControl() {
			toolTip = new EditorToolTip(this);
			IntegralHeight = false;
		}
		public new BorderStyles BorderStyle {
			get { return borderStyle; }
			set { borderStyle = value; base.BorderStyle = BorderStyleHelper.ToBorderStyle(value); }
		}
		[Browsable(false)]
		public int ItemCount { get { return Items.Count; } }
		public void BeginInit() {
		}
		public void EndInit() {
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
	#region CheckedListBoxControl
	public class CheckedListBoxControl : CheckedListBox, ISupportInitialize {
		BorderStyles borderStyle = BorderStyles.Default;
		public CheckedListBoxControl() {
			IntegralHeight = false;
		}
		public new BorderStyles BorderStyle {
			get { return borderStyle; }
			set { borderStyle = value; base.BorderStyle = BorderStyleHelper.ToBorderStyle(value); }
		}
		[Browsable(false)]
		public int ItemCount { get { return Items.Count; } }
		public void BeginInit() {
		}
		public void EndInit() {
		}
	}
	#endregion
	#region PictureEdit
	public class PictureEdit : PictureBox {
		RepositoryItemPictureEdit properties = new RepositoryItemPictureEdit();
		EditorToolTip toolTip;
		public PictureEdit() {
			toolTip = new EditorToolTip(this);
			SizeMode = properties.SizeMode;
			base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			properties.PropertiesChanged += new EventHandler(OnPropertiesChanged);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItemPictureEdit Properties { get { return properties; } }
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
		public event EventHandler EditValueChanged;
		// The edit value is the image, or image data that is read into one.
		[Bindable(true), DefaultValue(null)]
		public object EditValue {
			get { return Image; }
			set {
				byte[] data = value as byte[];
				if(data != null) {
					using(System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
						value = new Bitmap(System.Drawing.Image.FromStream(stream));
				}
				Image = value as Image;
			}
		}
		public new Image Image {
			get { return base.Image; }
			set {
				if(base.Image == value)
					return;
				base.Image = value;
				if(EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
			}
		}
		void OnPropertiesChanged(object sender, EventArgs e) {
			SizeMode = properties.SizeMode;
			base.BorderStyle = BorderStyleHelper.ToBorderStyle(properties.BorderStyle);
			if(properties.Appearance.Options.UseBackColor) BackColor = properties.Appearance.BackColor;
		}
	}
	#endregion
	#region ProgressBarControl
	public class ProgressBarControl : ProgressBar {
		RepositoryItemProgressBar properties = new RepositoryItemProgressBar();
		public ProgressBarControl() {
			properties.PropertiesChanged += new EventHandler(OnPropertiesChanged);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItemProgressBar Properties { get { return properties; } }
		void OnPropertiesChanged(object sender, EventArgs e) {
			Minimum = properties.Minimum;
			Maximum = Math.Max(properties.Minimum, properties.Maximum);
		}
		public int Position {
			get { return Value; }
			set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
		}
	}
	#endregion
}
