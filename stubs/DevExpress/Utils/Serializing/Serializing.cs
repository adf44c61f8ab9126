// Stand-in for the outside DevExpress.Utils.Serializing namespace: the serialization attributes the options carry, and ObjectConverter.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils.Serializing {
	public enum XtraSerializationFlags { None, DefaultValue }
	public enum XtraSerializationVisibility { Hidden, Visible, Content, Collection }
	#region XtraSerializablePropertyAttribute
	[AttributeUsage(AttributeTargets.Property)]
	public class XtraSerializablePropertyAttribute : Attribute {
		XtraSerializationVisibility visibility = XtraSerializationVisibility.Visible;
		XtraSerializationFlags flags = XtraSerializationFlags.None;
		bool createItems, useFindItem, clearCollection;
		public XtraSerializablePropertyAttribute() {
		}
		public XtraSerializablePropertyAttribute(XtraSerializationFlags flags) {
			this.flags = flags;
		}
		public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility) {
			this.visibility = visibility;
		}
		public XtraSerializablePropertyAttribute(XtraSerializationVisibility visibility, bool createItems, bool useFindItem, bool clearCollection) {
			this.visibility = visibility;
			this.createItems = createItems;
			this.useFindItem = useFindItem;
			this.clearCollection = clearCollection;
		}
		public XtraSerializationVisibility Visibility { get { return visibility; } }
		public XtraSerializationFlags Flags { get { return flags; } }
		public bool CreateItems { get { return createItems; } }
		public bool UseFindItem { get { return useFindItem; } }
		public bool ClearCollection { get { return clearCollection; } }
	}
	#endregion
	#region XtraItemEventArgs
	public class XtraItemEventArgs : EventArgs {
		object owner, collection;
		int index;
		public XtraItemEventArgs(object owner, object collection, int index) {
			this.owner = owner;
			this.collection = collection;
			this.index = index;
		}
		public object Owner { get { return owner; } }
		public object Collection { get { return collection; } }
		public int Index { get { return index; } }
	}
	#endregion
}

namespace DevExpress.Utils.Serializing.Helpers {
	#region ObjectConverter
	public static class ObjectConverter {
		// Writes a value as invariant text through its type converter.
		public static string ObjectToString(object value) {
			if(value == null || value is DBNull)
				return String.Empty;
			TypeConverter converter = TypeDescriptor.GetConverter(value.GetType());
			if(converter != null && converter.CanConvertTo(typeof(string)))
				return converter.ConvertToInvariantString(value);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
	#endregion
}
