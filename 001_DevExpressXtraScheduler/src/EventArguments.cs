/*
 * Defines the argument objects that scheduler events pass to handlers. Most only carry the values
 * given to the constructor, while some add flags or values the handler can set: Cancel, Handled,
 * Allow, DeleteSeries, DialogResult, display text and the in-place editor. InplaceEditorEventArgs
 * disposes an editor that a handler replaces. AppointmentConflictEventArgs keeps its own copy of
 * the interval.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;

#endregion

namespace DevExpress.XtraScheduler {
	#region ChangeEventArgs
	/// <summary>
	/// Carries the value before and after a change as untyped objects, and the handler must cast
	/// them.
	/// </summary>
	public class ChangeEventArgs : EventArgs {
		object oldValue;
		object newValue;
		public ChangeEventArgs(object oldValue, object newValue) {
			this.oldValue = oldValue;
			this.newValue = newValue;
		}
		public object OldValue { get { return oldValue; } }
		public object NewValue { get { return newValue; } }
	}
	#endregion
	#region PersistentObjectEventArgs
	public class PersistentObjectEventArgs : EventArgs {
		PersistentObject obj;
		public PersistentObjectEventArgs(PersistentObject obj) {
			this.obj = obj;
		}
		public PersistentObject Object { get { return obj; } }
	}
	#endregion
	#region PersistentObjectsEventArgs
	public class PersistentObjectsEventArgs : EventArgs {
		IList objects;
		public PersistentObjectsEventArgs(IList objects) {
			this.objects = objects;
		}
		public IList Objects { get { return objects; } }
	}
	#endregion
	#region PersistentObjectCancelEventArgs
	/// <summary>
	/// Cancel starts false; a handler sets it to true to stop the operation on the object.
	/// </summary>
	public class PersistentObjectCancelEventArgs : PersistentObjectEventArgs {
		bool cancel;
		public PersistentObjectCancelEventArgs(PersistentObject obj)
			: base(obj) {
		}
		public bool Cancel { get { return cancel; } set { cancel = value; } }
	}
	#endregion
	#region PersistentObjectStateChangedEventArgs
	internal class PersistentObjectStateChangedEventArgs : PersistentObjectEventArgs {
		PersistentObjectState state;
		public PersistentObjectStateChangedEventArgs(PersistentObject obj, PersistentObjectState state)
			: base(obj) {
			this.state = state;
		}
		public PersistentObjectState State { get { return state; } }
	}
	#endregion
	#region CustomDrawObjectEventArgs
	/// <summary>
	/// Graphics and Cache are read through ObjectInfo, so they belong to the object being drawn. A
	/// handler sets Handled to skip the default painting, as the day view painter does when its
	/// custom draw event reports true.
	/// </summary>
	public class CustomDrawObjectEventArgs : EventArgs {
		ObjectInfoArgs objectInfo;
		Rectangle bounds;
		bool handled;
		public CustomDrawObjectEventArgs(ObjectInfoArgs objectInfo, Rectangle bounds) {
			this.objectInfo = objectInfo;
			this.bounds = bounds;
		}
		public Rectangle Bounds { get { return bounds; } }
		public ObjectInfoArgs ObjectInfo { get { return objectInfo; } }
		public virtual bool Handled { get { return handled; } set { handled = value; } }
		public virtual Graphics Graphics { get { return ObjectInfo.Graphics; } }
		public virtual GraphicsCache Cache { get { return ObjectInfo.Cache; } }
		/// <summary>
		/// Lets derived arguments change the bounds after construction; outside code can only read
		/// them.
		/// </summary>
		protected void SetBounds(Rectangle bounds) {
			this.bounds = bounds;
		}
	}
	#endregion
	#region Form Showing EventArgs
	#region ShowFormEventArgs
	/// <summary>
	/// Handled and DialogResult start as false and None, and a handler that shows its own form can
	/// set both.
	/// </summary>
	public class ShowFormEventArgs {
		DialogResult dialogResult;
		bool handled;
		public ShowFormEventArgs() {
			this.dialogResult = DialogResult.None;
		}
		public bool Handled { get { return handled; } set { handled = value; } }
		public DialogResult DialogResult { get { return dialogResult; } set { dialogResult = value; } }
	}
	#endregion
	#region AppointmentFormEventArgs
	public class AppointmentFormEventArgs : ShowFormEventArgs {
		Appointment apt;
		public AppointmentFormEventArgs(Appointment apt) {
			this.apt = apt;
		}
		public Appointment Appointment { get { return apt; } }
	}
	#endregion
	#region DeleteRecurrentAppointmentFormEventArgs
	public class DeleteRecurrentAppointmentFormEventArgs : AppointmentFormEventArgs {
		/// <summary>
		/// Starts false, so only the chosen occurrence is affected unless a handler sets it to
		/// true.
		/// </summary>
		bool deleteSeries = false;
		public DeleteRecurrentAppointmentFormEventArgs(Appointment apt) : base(apt) {}
		public bool DeleteSeries { get { return deleteSeries; } set { deleteSeries = value; } }
	}
	#endregion
	#region RemindersFormEventArgs
	public class RemindersFormEventArgs : ShowFormEventArgs {
		ReminderAlertNotificationCollection alerts;
		public RemindersFormEventArgs(ReminderAlertNotificationCollection alerts) {
			this.alerts = alerts;
		}
		public ReminderAlertNotificationCollection AlertNotifications { get { return alerts; } }
	}
	#endregion
	#region GotoDateFormEventArgs
	public class GotoDateFormEventArgs : ShowFormEventArgs {
		DateTime date;
		SchedulerViewType viewType;
		/// <summary>
		/// Date starts at DateTime.MinValue and the view type at Day until a handler or the form
		/// sets them.
		/// </summary>
		public GotoDateFormEventArgs() {
			this.date = DateTime.MinValue;
			this.viewType = SchedulerViewType.Day;
		}
		public DateTime Date {
			get { return this.date; }
			set { this.date = value; }
		}
		public SchedulerViewType SchedulerViewType {
			get { return this.viewType; }
			set { this.viewType = value; }
		}
	}
	#endregion
	#endregion
	#region AppointmentEventArgs
	public class AppointmentEventArgs {
		Appointment apt;
		public AppointmentEventArgs(Appointment apt) {
			this.apt = apt;
		}
		public Appointment Appointment { get { return apt; } }
	}
	#endregion
	#region AppointmentImagesEventArgs
	public class AppointmentImagesEventArgs : AppointmentEventArgs {
		AppointmentImageInfoCollection imageInfos;
		public AppointmentImagesEventArgs(Appointment apt, AppointmentImageInfoCollection imageInfos)
			: base(apt) {
			this.imageInfos = imageInfos;
		}
		public AppointmentImageInfoCollection ImageInfoList { get { return imageInfos; } }
	}
	#endregion
	#region AppointmentDisplayTextEventArgs
	public class AppointmentDisplayTextEventArgs : AppointmentEventArgs {
		string text;
		string description;
		public AppointmentDisplayTextEventArgs(Appointment apt, string text, string description)
			: base(apt) {
			this.text = text;
			this.description = description;
		}
		public string Text { get { return this.text; } set { this.text = value; } }
		public string Description { get { return this.description; } set { this.description = value; } }
	}
	#endregion
	#region PrepareContextMenuEventArgs
	public class PrepareContextMenuEventArgs : EventArgs {
		SchedulerPopupMenu menu;
		public PrepareContextMenuEventArgs(SchedulerPopupMenu menu) {
			this.menu = menu;
		}
		public SchedulerPopupMenu Menu { get { return menu; } set { menu = value; } }
	}
	#endregion
	#region AppointmentOperationEventArgs
	public class AppointmentOperationEventArgs : AppointmentEventArgs {
		bool recurring;
		/// <summary>
		/// Allow starts true, so the operation goes ahead unless a handler sets it to false.
		/// </summary>
		bool allow = true;
		public AppointmentOperationEventArgs(Appointment apt)
			: base(apt) {
		}
		public bool Allow { get { return allow; } set { allow = value; } }
		public bool Recurring { get { return recurring; } set { recurring = value; } }
	}
	#endregion
	#region AppointmentConflictEventArgs
	public class AppointmentConflictEventArgs : AppointmentEventArgs {
		Appointment clone;
		TimeInterval interval;
		AppointmentBaseCollection conflicts;
		/// <summary>
		/// The interval is not set here; Interval stays null until SetInterval is called.
		/// </summary>
		public AppointmentConflictEventArgs(Appointment apt, Appointment clone, AppointmentBaseCollection conflicts)
			: base(apt) {
			this.clone = clone;
			this.conflicts = conflicts;
		}
		public Appointment AppointmentClone { get { return clone; } }
		public TimeInterval Interval { get { return interval; } }
		public AppointmentBaseCollection Conflicts { get { return conflicts; } }
		/// <summary>
		/// Stores a clone, so later changes to the caller's interval do not show through Interval.
		/// </summary>
		internal void SetInterval(TimeInterval val) {
			interval = (TimeInterval)val.Clone();
		}
		/// <summary>
		/// Works on the collection passed in rather than on Conflicts, and hands it to the static
		/// helper on AppointmentCollection.
		/// </summary>
		public void RemoveConflictsWithDifferentResource(AppointmentBaseCollection conflicts, object resourceId) {
			AppointmentCollection.RemoveConflictsWithDifferentResource(conflicts, resourceId);
		}
	}
	#endregion
	#region InplaceEditorEventArgs
	public class InplaceEditorEventArgs : AppointmentEventArgs {
		ISchedulerInplaceEditor inplaceEditor;
		public InplaceEditorEventArgs(Appointment apt) : base(apt) {}
		public ISchedulerInplaceEditor InplaceEditor {
			get { return inplaceEditor; }
			// Assigning the same editor does nothing. Assigning a different one disposes the
			// previous editor first, so the default editor built by the edit controller is
			// released when a handler replaces it.
			set {
				if (Object.ReferenceEquals(inplaceEditor, value))
					return;
				if (inplaceEditor != null)
					inplaceEditor.Dispose();
				inplaceEditor = value;
			}
		}
	}
	#endregion
	#region ExchangeAppointmentEventArgs
	public class ExchangeAppointmentEventArgs : AppointmentEventArgs {
		/// <summary>
		/// Empty until a handler of the foreign id event sets it.
		/// </summary>
		object id;
		public ExchangeAppointmentEventArgs(Appointment apt) : base(apt) { }
		public object Id { get { return id; } set { id = value; } }
	}
	#endregion
	#region ImportAppointmentEventArgs
	public class ImportAppointmentEventArgs : AppointmentEventArgs {
		public ImportAppointmentEventArgs(Appointment apt) : base(apt) { }
	}
	#endregion
	#region ExportAppointmentEventArgs
	public class ExportAppointmentEventArgs : AppointmentEventArgs {
		public ExportAppointmentEventArgs(Appointment apt) : base(apt) { }
	}
	#endregion
	#region TimeIntervalEventArgs
	public class TimeIntervalEventArgs {
		TimeInterval interval;
		public TimeIntervalEventArgs(TimeInterval interval) {
			this.interval = interval;
		}
		public TimeInterval Interval { get { return interval; } }
	}
	#endregion
	#region CancelListChangedEventArgs
	/// <summary>
	/// Adds a Cancel flag, false by default, to a list change, so a handler can ask for the change
	/// to be refused.
	/// </summary>
	public class CancelListChangedEventArgs : ListChangedEventArgs {
		bool cancel;
		public CancelListChangedEventArgs(ListChangedType listChangedType, int newIndex, int oldIndex)
			: base(listChangedType, newIndex, oldIndex) {
		}
		public bool Cancel { get { return cancel; } set { cancel = value; } }
	}
	#endregion
}
