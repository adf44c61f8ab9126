// Stand-in for the outside DevExpress.Data data controller: ListSourceDataController reads and writes the rows of a bound list by column name, and DataColumnInfo describes a column.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace DevExpress.Data {
	#region DataColumnInfo
	public class DataColumnInfo {
		PropertyDescriptor descriptor;
		public DataColumnInfo(PropertyDescriptor descriptor) {
			this.descriptor = descriptor;
		}
		public string Name { get { return descriptor.Name; } }
		public Type Type { get { return descriptor.PropertyType; } }
		public PropertyDescriptor PropertyDescriptor { get { return descriptor; } }
	}
	#endregion
	#region DataColumnInfoCollection
	public class DataColumnInfoCollection : CollectionBase {
		public DataColumnInfo this[int index] { get { return (DataColumnInfo)List[index]; } }
		// The column of that name, or null.
		public DataColumnInfo this[string name] {
			get {
				foreach(DataColumnInfo column in List)
					if(column.Name == name)
						return column;
				foreach(DataColumnInfo column in List)
					if(String.Compare(column.Name, name, StringComparison.OrdinalIgnoreCase) == 0)
						return column;
				return null;
			}
		}
		internal void Add(DataColumnInfo column) {
			List.Add(column);
		}
	}
	#endregion
	#region ListSourceDataController
	public class ListSourceDataController : IDisposable {
		// The handle of the row that AddNewRow creates, until EndNewRowEdit.
		public const int NewItemRowHandle = -999998;
		IList listSource;
		IBindingList bindingList;
		DataColumnInfoCollection columns = new DataColumnInfoCollection();
		object newRow;
		public ListSourceDataController() {
		}
		#region Properties
		public IList ListSource {
			get { return listSource; }
			set {
				if(listSource == value)
					return;
				UnsubscribeList();
				this.listSource = value;
				this.newRow = null;
				SubscribeList();
				PopulateColumns();
			}
		}
		public int ListSourceRowCount { get { return listSource != null ? listSource.Count : 0; } }
		public DataColumnInfoCollection Columns { get { return columns; } }
		#endregion
		#region List events
		void SubscribeList() {
			this.bindingList = listSource as IBindingList;
			if(bindingList != null)
				bindingList.ListChanged += new ListChangedEventHandler(OnBindingListChanged);
		}
		void UnsubscribeList() {
			if(bindingList != null)
				bindingList.ListChanged -= new ListChangedEventHandler(OnBindingListChanged);
			bindingList = null;
		}
		void OnBindingListChanged(object sender, ListChangedEventArgs e) {
			if(e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
				PopulateColumns();
			RaiseOnBindingListChanged(e);
		}
		protected virtual void RaiseOnBindingListChanged(ListChangedEventArgs e) {
		}
		#endregion
		#region Columns
		PropertyDescriptorCollection GetItemProperties() {
			ITypedList typedList = listSource as ITypedList;
			if(typedList != null)
				return typedList.GetItemProperties(null);
			if(listSource != null && listSource.Count > 0 && listSource[0] != null)
				return TypeDescriptor.GetProperties(listSource[0]);
			return PropertyDescriptorCollection.Empty;
		}
		void PopulateColumns() {
			columns.Clear();
			if(listSource == null)
				return;
			foreach(PropertyDescriptor descriptor in GetItemProperties())
				columns.Add(new DataColumnInfo(descriptor));
		}
		PropertyDescriptor GetDescriptor(string columnName) {
			if(columns.Count == 0)
				PopulateColumns();
			DataColumnInfo column = columns[columnName];
			return column != null ? column.PropertyDescriptor : null;
		}
		#endregion
		#region Rows
		/// <summary>
		/// Here a row handle is the list index itself, with no sorting or filtering between them,
		/// unlike the DevExpress data controller, which maps each row handle to a row of the list
		/// through its own sort and filter.
		/// </summary>
		public object GetRow(int row) {
			if(row == NewItemRowHandle)
				return newRow;
			if(listSource == null || row < 0 || row >= listSource.Count)
				return null;
			return listSource[row];
		}
		public object GetRowValue(int row, string columnName) {
			object item = GetRow(row);
			PropertyDescriptor descriptor = GetDescriptor(columnName);
			if(item == null || descriptor == null)
				return null;
			return descriptor.GetValue(item);
		}
		public void SetRowValue(int row, string columnName, object value) {
			object item = GetRow(row);
			PropertyDescriptor descriptor = GetDescriptor(columnName);
			if(item == null || descriptor == null || descriptor.IsReadOnly)
				return;
			if(value == null && item is DataRowView)
				value = DBNull.Value;
			descriptor.SetValue(item, value);
		}
		public void AddNewRow() {
			if(bindingList != null && bindingList.AllowNew)
				newRow = bindingList.AddNew();
			else if(listSource != null) {
				newRow = CreateItem();
				listSource.Add(newRow);
			}
		}
		object CreateItem() {
			Type itemType = null;
			if(listSource.Count > 0 && listSource[0] != null)
				itemType = listSource[0].GetType();
			else {
				foreach(Type type in listSource.GetType().GetInterfaces())
					if(type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IList<>))
						itemType = type.GetGenericArguments()[0];
			}
			return itemType != null ? Activator.CreateInstance(itemType) : new object();
		}
		public void EndNewRowEdit() {
			IEditableObject editable = newRow as IEditableObject;
			if(editable != null)
				editable.EndEdit();
			ICancelAddNew cancelAddNew = bindingList as ICancelAddNew;
			if(cancelAddNew != null && newRow != null && listSource != null)
				cancelAddNew.EndNew(listSource.IndexOf(newRow));
			newRow = null;
		}
		public void CancelNewRowEdit() {
			IEditableObject editable = newRow as IEditableObject;
			if(editable != null)
				editable.CancelEdit();
			else if(newRow != null && listSource != null)
				listSource.Remove(newRow);
			newRow = null;
		}
		protected internal void EndRowEdit(int row) {
			if(row == NewItemRowHandle)
				return;
			IEditableObject editable = GetRow(row) as IEditableObject;
			if(editable != null)
				editable.EndEdit();
		}
		public void DeleteRow(int row) {
			if(listSource == null || row < 0 || row >= listSource.Count)
				return;
			listSource.RemoveAt(row);
		}
		#endregion
		public virtual void Dispose() {
			UnsubscribeList();
			listSource = null;
			columns.Clear();
		}
	}
	#endregion
}
