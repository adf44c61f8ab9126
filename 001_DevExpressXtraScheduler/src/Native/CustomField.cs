/*
 * Holds named values attached to a stored item. A field is a name/value pair. The collection
 * reaches fields by position or by name, and notifies the owning PersistentObject when a value set
 * either way changes. CopyTo rebuilds the fields in another collection as new objects, so the two
 * collections share no field instances.
 */
using System;
using System.Collections;
namespace DevExpress.XtraScheduler.Native {
	#region CustomField
	public class CustomField {
		object val;
		string name;
		#region Properties
		public object Value { get { return val; } set { val = value; } }
		public string Name { get { return name; } set { name = value; } }
		#endregion
	}
	#endregion
}
namespace DevExpress.XtraScheduler {
	#region CustomFieldCollection
	public class CustomFieldCollection : System.Collections.CollectionBase {
		/// <summary>
		/// The owning object is given on construction. Both setters call its
		/// OnContentChanged.
		/// </summary>
		PersistentObject persistentObject;
		internal CustomFieldCollection(PersistentObject persistentObject) {
			this.persistentObject = persistentObject;
		}
		internal void Add(DevExpress.XtraScheduler.Native.CustomField field) {
			// CustomField does not override Equals, so this check skips only the very same
			// instance. Two different fields with the same name can both be added.
			if (!List.Contains(field))
				List.Add(field);
		}
		#region Properties
		public object this[int index] {
			get {
				DevExpress.XtraScheduler.Native.CustomField field = GetFieldByIndex(index);
				return field.Value;
			}
			set {
				DevExpress.XtraScheduler.Native.CustomField field = GetFieldByIndex(index);
				// Assigning a value equal to the current one, by object.Equals, is ignored.
				if (object.Equals(field.Value, value))
					return;
				field.Value = value;
				persistentObject.OnContentChanged();
			}
		}
		public object this[string name] {
			get {
				DevExpress.XtraScheduler.Native.CustomField field = GetFieldByName(name);
				if (field == null)
					return null;
				return field.Value;
			}
			set {
				// An unknown name is ignored on set and returns null on get. The owner is notified
				// only when the value actually changes.
				DevExpress.XtraScheduler.Native.CustomField field = GetFieldByName(name);
				if (field == null)
					return;
				if (object.Equals(field.Value, value))
					return;
				field.Value = value;
				persistentObject.OnContentChanged();
			}
		}
		DevExpress.XtraScheduler.Native.CustomField GetFieldByName(string name) {
			int count = Count;
			for (int i = 0; i < count; i++) {
				DevExpress.XtraScheduler.Native.CustomField field = (DevExpress.XtraScheduler.Native.CustomField)List[i];
				// The name match is exact and case-sensitive, and the first field found in list
				// order wins.
				if (field.Name == name)
					return field;
			}
			return null;
		}
		internal DevExpress.XtraScheduler.Native.CustomField GetFieldByIndex(int index) {
			return (DevExpress.XtraScheduler.Native.CustomField)List[index];
		}
		#endregion
		#region methods
		internal void CopyTo(CustomFieldCollection target) {
			// The target is cleared first. New field objects are created, but the Value references
			// are carried over, not copied.
			target.Clear();
			int count = Count;
			for (int i = 0; i < count; i++) {
				DevExpress.XtraScheduler.Native.CustomField field = (DevExpress.XtraScheduler.Native.CustomField)List[i];
				DevExpress.XtraScheduler.Native.CustomField newField = new DevExpress.XtraScheduler.Native.CustomField();
				newField.Name = field.Name;
				newField.Value = field.Value;
				target.Add(newField);
			}
		}
		#endregion
	}
	#endregion
}
