/*
 * Collects disposable drawing objects so a single call can release them all. DisposeObjects
 * disposes them in insertion order and then empties the list, so a repeated call does nothing.
 */
using System;
using System.Collections;
namespace DevExpress.XtraScheduler.Printing {
	public class DisposeHelper : CollectionBase {
		#region Constructors
		public DisposeHelper() {
			List.Clear();
		}
		#endregion
		#region Methods
		public void Add(IDisposable disposableObject) {
			List.Add(disposableObject);
		}
		public void DisposeObjects() {
			int count = List.Count;
			for(int i = 0; i < count; i++) {
				// The list can also hold items that are not disposable; these are skipped.
				IDisposable disposable = List[i] as IDisposable;
				if(disposable != null)
					disposable.Dispose();
			}
			List.Clear();
		}
		#endregion
	}
}
