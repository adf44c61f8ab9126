// Stand-in for the outside DevExpress.Utils.Design namespace: the design-time type converters and the docking constant that attributes name.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils.Design {
	// The constants feed System.Windows.Forms.DockingAttribute.
	public static class DockingBehavior {
		public const System.Windows.Forms.DockingBehavior Ignore = System.Windows.Forms.DockingBehavior.Never;
		public const System.Windows.Forms.DockingBehavior Ask = System.Windows.Forms.DockingBehavior.Ask;
		public const System.Windows.Forms.DockingBehavior AutoDock = System.Windows.Forms.DockingBehavior.AutoDock;
	}
	#region UniversalTypeConverter
	public class UniversalTypeConverter : ExpandableObjectConverter {
	}
	public class UniversalTypeConverterEx : UniversalTypeConverter {
	}
	#endregion
	#region UniversalCollectionTypeConverter
	// Shows a collection as its item count in a property grid.
	public class UniversalCollectionTypeConverter : TypeConverter {
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			System.Collections.ICollection collection = value as System.Collections.ICollection;
			if(destinationType == typeof(string) && collection != null)
				return "(Count = " + collection.Count + ")";
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion
}
