// Stand-in for the outside DevExpress.XtraEditors.Controls namespace: editor enums, buttons, list items and their collections, and the editor event arguments.
using System;
using System.Collections;
using System.Drawing;

namespace DevExpress.XtraEditors.Controls {
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Plus, Minus, Delete, OK, SpinUp, SpinDown, SpinRight, SpinLeft, Undo, Redo }
	public enum WeekNumberRule { Default, FirstDay, FirstFullWeek, FirstFourDayWeek, Undefined }
	#region NotifyCollection
	// A collection that reports every change, so that the editor showing it can refresh.
	public class NotifyCollection : CollectionBase {
		public event EventHandler CollectionChanged;
		protected void RaiseChanged() {
			if(CollectionChanged != null) CollectionChanged(this, EventArgs.Empty);
		}
		protected override void OnInsertComplete(int index, object value) {
			RaiseChanged();
		}
		protected override void OnRemoveComplete(int index, object value) {
			RaiseChanged();
		}
		protected override void OnSetComplete(int index, object oldValue, object newValue) {
			RaiseChanged();
		}
		protected override void OnClearComplete() {
			RaiseChanged();
		}
		public int IndexOf(object item) {
			return List.IndexOf(item);
		}
		public bool Contains(object item) {
			return List.Contains(item);
		}
	}
	#endregion
	#region EditorButton
	public class EditorButton {
		ButtonPredefines kind;
		string caption = String.Empty;
		bool visible = true, enabled = true;
		public EditorButton() : this(ButtonPredefines.Ellipsis) {
		}
		public EditorButton(ButtonPredefines kind) {
			this.kind = kind;
		}
		public ButtonPredefines Kind { get { return kind; } set { kind = value; } }
		public string Caption { get { return caption; } set { caption = value; } }
		public bool Visible { get { return visible; } set { visible = value; } }
		public bool Enabled { get { return enabled; } set { enabled = value; } }
		// The text that stands for the button's kind.
		public string GetDisplayText() {
			if(!String.IsNullOrEmpty(caption)) return caption;
			switch(kind) {
				case ButtonPredefines.Combo:
				case ButtonPredefines.Down: return "\u25BC";
				case ButtonPredefines.Up: return "\u25B2";
				case ButtonPredefines.Plus: return "+";
				case ButtonPredefines.Minus: return "-";
				case ButtonPredefines.Close:
				case ButtonPredefines.Delete: return "x";
				case ButtonPredefines.OK: return "OK";
				default: return "...";
			}
		}
	}
	public class EditorButtonCollection : NotifyCollection {
		public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
		public int Add(EditorButton button) {
			return List.Add(button);
		}
		public void AddRange(EditorButton[] buttons) {
			foreach(EditorButton button in buttons)
				Add(button);
		}
	}
	#endregion
	#region ButtonPressedEventArgs
	public class ButtonPressedEventArgs : EventArgs {
		EditorButton button;
		public ButtonPressedEventArgs(EditorButton button) {
			this.button = button;
		}
		public EditorButton Button { get { return button; } }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
	#endregion
	#region InvalidValueExceptionEventArgs
	public class InvalidValueExceptionEventArgs : EventArgs {
		string errorText;
		object value;
		public InvalidValueExceptionEventArgs(string errorText, object value) {
			this.errorText = errorText;
			this.value = value;
		}
		public string ErrorText { get { return errorText; } set { errorText = value; } }
		public object Value { get { return value; } }
	}
	public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);
	#endregion
	#region RadioGroupItem
	public class RadioGroupItem {
		object value;
		string description;
		public RadioGroupItem() : this(null, String.Empty) {
		}
		public RadioGroupItem(object value, string description) {
			this.value = value;
			this.description = description;
		}
		public object Value { get { return value; } set { this.value = value; } }
		public string Description { get { return description; } set { description = value; } }
		public override string ToString() {
			return description;
		}
	}
	public class RadioGroupItemCollection : NotifyCollection {
		public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
		public int Add(RadioGroupItem item) {
			return List.Add(item);
		}
		public void AddRange(RadioGroupItem[] items) {
			foreach(RadioGroupItem item in items)
				Add(item);
		}
		// The index of the item that holds that value, or -1.
		public int GetItemIndexByValue(object value) {
			for(int i = 0; i < Count; i++)
				if(Object.Equals(this[i].Value, value))
					return i;
			return -1;
		}
	}
	#endregion
	#region ImageComboBoxItem
	public class ImageComboBoxItem {
		string description;
		object value;
		int imageIndex = -1;
		public ImageComboBoxItem() : this(String.Empty, null) {
		}
		public ImageComboBoxItem(string description, object value) {
			this.description = description;
			this.value = value;
		}
		public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) {
			this.imageIndex = imageIndex;
		}
		public string Description { get { return description; } set { description = value; } }
		public object Value { get { return value; } set { this.value = value; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public override string ToString() {
			return description;
		}
	}
	public class ImageComboBoxItemCollection : NotifyCollection {
		public ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)List[index]; } }
		public int Add(ImageComboBoxItem item) {
			return List.Add(item);
		}
		public void AddRange(ImageComboBoxItem[] items) {
			foreach(ImageComboBoxItem item in items)
				Add(item);
		}
		public int GetItemIndexByValue(object value) {
			for(int i = 0; i < Count; i++)
				if(Object.Equals(this[i].Value, value))
					return i;
			return -1;
		}
	}
	#endregion
	#region ComboBoxItemCollection
	public class ComboBoxItemCollection : NotifyCollection {
		public object this[int index] { get { return List[index]; } set { List[index] = value; } }
		public int Add(object item) {
			return List.Add(item);
		}
		public void AddRange(object[] items) {
			foreach(object item in items)
				Add(item);
		}
	}
	#endregion
}
