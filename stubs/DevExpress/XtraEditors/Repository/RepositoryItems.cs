// Stand-in for the outside DevExpress.XtraEditors.Repository namespace: the repository items that hold each editor's settings, and the registry that gives an editor type its item type.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository {
	#region RepositoryItemRegistrator
	// Maps an editor's EditorTypeName to the repository item type that its Properties get.
	public static class RepositoryItemRegistrator {
		static readonly Hashtable items = new Hashtable();
		static RepositoryItemRegistrator() {
			Register("BaseEdit", typeof(RepositoryItem));
			Register("TextEdit", typeof(RepositoryItemTextEdit));
			Register("ButtonEdit", typeof(RepositoryItemButtonEdit));
			Register("ComboBoxEdit", typeof(RepositoryItemComboBox));
			Register("ImageComboBoxEdit", typeof(RepositoryItemImageComboBox));
			Register("DateEdit", typeof(RepositoryItemDateEdit));
			Register("SpinEdit", typeof(RepositoryItemSpinEdit));
			Register("TimeEdit", typeof(RepositoryItemTimeEdit));
			Register("CheckEdit", typeof(RepositoryItemCheckEdit));
			Register("RadioGroup", typeof(RepositoryItemRadioGroup));
			Register("PictureEdit", typeof(RepositoryItemPictureEdit));
			Register("ProgressBarControl", typeof(RepositoryItemProgressBar));
		}
		public static void Register(string editorTypeName, Type repositoryItemType) {
			lock(items)
				items[editorTypeName] = repositoryItemType;
		}
		public static Type GetRepositoryItemType(string editorTypeName) {
			lock(items)
				return (Type)items[editorTypeName];
		}
		// The item registered for the name, or else for the nearest registered base of the editor type.
		public static RepositoryItem CreateRepositoryItem(string editorTypeName, Type editorType) {
			Type itemType = GetRepositoryItemType(editorTypeName);
			for(Type type = editorType; itemType == null && type != null; type = type.BaseType)
				itemType = GetRepositoryItemType(type.Name);
			if(itemType == null)
				itemType = typeof(RepositoryItem);
			return (RepositoryItem)Activator.CreateInstance(itemType);
		}
	}
	#endregion
	#region RepositoryItem
	public class RepositoryItem : Component, ISupportInitialize {
		string accessibleName = String.Empty, accessibleDescription = String.Empty, nullText = String.Empty;
		bool autoHeight = true, readOnly, enabled = true;
		BorderStyles borderStyle = BorderStyles.Default;
		AppearanceObject appearance = new AppearanceObject();
		BaseEdit ownerEdit;
		int initCount;
		public RepositoryItem() {
			appearance.Changed += new EventHandler(OnSubItemChanged);
		}
		public event EventHandler PropertiesChanged;
		protected void OnSubItemChanged(object sender, EventArgs e) {
			OnPropertiesChanged();
		}
		protected virtual void OnPropertiesChanged() {
			if(PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
		}
		public virtual string EditorTypeName { get { return ownerEdit != null ? ownerEdit.EditorTypeName : "BaseEdit"; } }
		public BaseEdit OwnerEdit { get { return ownerEdit; } }
		internal void SetOwnerEdit(BaseEdit edit) {
			this.ownerEdit = edit;
		}
		public bool IsLoading { get { return initCount != 0; } }
		#region ISupportInitialize
		public virtual void BeginInit() {
			initCount++;
		}
		public virtual void EndInit() {
			if(initCount > 0 && --initCount == 0)
				OnPropertiesChanged();
		}
		#endregion
		public string AccessibleName { get { return accessibleName; } set { accessibleName = value; OnPropertiesChanged(); } }
		public string AccessibleDescription { get { return accessibleDescription; } set { accessibleDescription = value; OnPropertiesChanged(); } }
		public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; } }
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
		public string NullText { get { return nullText; } set { nullText = value == null ? String.Empty : value; OnPropertiesChanged(); } }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; OnPropertiesChanged(); } }
		public AppearanceObject Appearance { get { return appearance; } }
	}
	#endregion
	#region RepositoryItemTextEdit
	public class RepositoryItemTextEdit : RepositoryItem {
		MaskProperties mask = new MaskProperties();
		int maxLength;
		public MaskProperties Mask { get { return mask; } }
		public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemButtonEdit
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
		EditorButtonCollection buttons = new EditorButtonCollection();
		TextEditStyles textEditStyle = TextEditStyles.Standard;
		public RepositoryItemButtonEdit() {
			buttons.CollectionChanged += new EventHandler(OnSubItemChanged);
		}
		public EditorButtonCollection Buttons { get { return buttons; } }
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemComboBox
	public class RepositoryItemComboBox : RepositoryItemButtonEdit {
		ComboBoxItemCollection items = new ComboBoxItemCollection();
		int dropDownRows = 7;
		public RepositoryItemComboBox() {
			items.CollectionChanged += new EventHandler(OnSubItemChanged);
		}
		public ComboBoxItemCollection Items { get { return items; } }
		public int DropDownRows { get { return dropDownRows; } set { dropDownRows = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemImageComboBox
	public class RepositoryItemImageComboBox : RepositoryItemComboBox {
		ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();
		ImageList smallImages;
		public RepositoryItemImageComboBox() {
			items.CollectionChanged += new EventHandler(OnSubItemChanged);
		}
		/// <summary>
		/// This hides the base Items with a second, separate collection, so reading Items through a
		/// RepositoryItemComboBox reference gives the base class's own ComboBoxItemCollection, not
		/// the image items; in DevExpress both references give the one image item collection.
		/// </summary>
		public new ImageComboBoxItemCollection Items { get { return items; } }
		public ImageList SmallImages { get { return smallImages; } set { smallImages = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemDateEdit
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit {
		DateTime minValue = DateTime.MinValue, maxValue = DateTime.MaxValue;
		public DateTime MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
		public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemSpinEdit
	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
		DefaultBoolean allowNullInput = DefaultBoolean.Default;
		FormatInfo displayFormat = new FormatInfo(), editFormat = new FormatInfo();
		bool isFloatValue = true, useCtrlIncrement;
		decimal minValue, maxValue, increment = 1;
		public DefaultBoolean AllowNullInput { get { return allowNullInput; } set { allowNullInput = value; } }
		public FormatInfo DisplayFormat { get { return displayFormat; } }
		public FormatInfo EditFormat { get { return editFormat; } }
		public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
		// When both limits are 0 the value is not limited.
		public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
		public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
		public bool UseCtrlIncrement { get { return useCtrlIncrement; } set { useCtrlIncrement = value; } }
	}
	#endregion
	#region RepositoryItemTimeEdit
	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit {
		bool useCtrlIncrement;
		public bool UseCtrlIncrement { get { return useCtrlIncrement; } set { useCtrlIncrement = value; } }
	}
	#endregion
	#region RepositoryItemCheckEdit
	public class RepositoryItemCheckEdit : RepositoryItem {
		string caption = "Check";
		public string Caption { get { return caption; } set { caption = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemRadioGroup
	public class RepositoryItemRadioGroup : RepositoryItem {
		RadioGroupItemCollection items = new RadioGroupItemCollection();
		int columns;
		public RepositoryItemRadioGroup() {
			items.CollectionChanged += new EventHandler(OnSubItemChanged);
		}
		public RadioGroupItemCollection Items { get { return items; } }
		// The number of columns the items are laid out in; 0 fits them to the editor's height.
		public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemPictureEdit
	public class RepositoryItemPictureEdit : RepositoryItem {
		bool allowFocused = true, showMenu = true;
		PictureBoxSizeMode sizeMode = PictureBoxSizeMode.CenterImage;
		public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; } }
		public bool ShowMenu { get { return showMenu; } set { showMenu = value; } }
		/// <summary>
		/// This stub takes the Windows Forms PictureBoxSizeMode, defaulting to CenterImage;
		/// DevExpress types this property with its own PictureSizeMode enum.
		/// </summary>
		public PictureBoxSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
	}
	#endregion
	#region RepositoryItemProgressBar
	public class RepositoryItemProgressBar : RepositoryItem {
		int minimum, maximum = 100;
		public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
	}
	#endregion
}
