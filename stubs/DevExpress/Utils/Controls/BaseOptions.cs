// Stand-in for the outside DevExpress.Utils.Controls.BaseOptions: an options object with an update lock and a change event.
using System;

namespace DevExpress.Utils.Controls {
	#region BaseOptionChangedEventArgs
	public class BaseOptionChangedEventArgs : EventArgs {
		string name;
		object oldValue, newValue;
		public BaseOptionChangedEventArgs() : this(String.Empty, null, null) {
		}
		public BaseOptionChangedEventArgs(string name, object oldValue, object newValue) {
			this.name = name;
			this.oldValue = oldValue;
			this.newValue = newValue;
		}
		public string Name { get { return name; } }
		public object OldValue { get { return oldValue; } }
		public object NewValue { get { return newValue; } set { newValue = value; } }
	}
	public delegate void BaseOptionChangedEventHandler(object sender, BaseOptionChangedEventArgs e);
	#endregion
	#region BaseOptions
	public class BaseOptions {
		int lockUpdate;
		public BaseOptions() {
		}
		protected event BaseOptionChangedEventHandler ChangedCore;
		public virtual void BeginUpdate() {
			lockUpdate++;
		}
		public virtual void EndUpdate() {
			if(--lockUpdate == 0)
				OnChanged(new BaseOptionChangedEventArgs());
		}
		public virtual void CancelUpdate() {
			lockUpdate--;
		}
		protected virtual bool IsLockUpdate { get { return lockUpdate != 0; } }
		protected virtual void OnChanged(BaseOptionChangedEventArgs e) {
			if(IsLockUpdate)
				return;
			RaiseOnChanged(e);
		}
		protected void RaiseOnChanged(BaseOptionChangedEventArgs e) {
			if(ChangedCore != null)
				ChangedCore(this, e);
		}
		public virtual void Reset() {
		}
	}
	#endregion
}
