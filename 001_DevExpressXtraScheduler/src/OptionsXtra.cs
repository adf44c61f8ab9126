/*
 * Holds the scheduler's user-adjustable options: printing style, editing permissions, view
 * settings and behaviour settings, each set to its defaults by its constructor. The view and
 * behaviour options inherit a notification scheme that gathers changes made between BeginUpdate
 * and EndUpdate into a single Changed event. The print and customization options store values
 * without raising any notification. Every setter returns early when the new value equals the
 * current one, so assigning the same value again never notifies.
 */
#region Using Directives

using System.ComponentModel;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Serializing;
using DevExpress.XtraScheduler.Printing;

#endregion

namespace DevExpress.XtraScheduler {
	/// <summary>
	/// Counts nested update locks. While any lock is held, changes are only recorded; when the
	/// outermost EndUpdate finds a recorded change, it raises one event with parameterless
	/// arguments, so the event names no property.
	/// </summary>
	public class SchedulerNotificationOptions : BaseOptions {
		/// <summary>
		/// Exposes the base class's ChangedCore event within the assembly only.
		/// </summary>
		internal event BaseOptionChangedEventHandler Changed {
			add { ChangedCore += value; }
			remove { ChangedCore -= value; }
		}
		int lockUpdate = 0;
		/// <summary>
		/// Set when a change arrives under a lock; only the outermost BeginUpdate clears it.
		/// </summary>
		bool wasChanged = false;
		public override void BeginUpdate() {
			// Only the outermost BeginUpdate clears the flag, so changes made in an inner block
			// still count when the outer block ends.
			if (!IsLockUpdate)
				wasChanged = false;
			lockUpdate++;
		}
		public override void EndUpdate() {
			lockUpdate--;
			// Example: Begin, Begin, set a property, End, End. The inner End sees a count of 1 and
			// raises nothing; the outer End sees 0 with the flag set and raises once.
			if (lockUpdate == 0 && wasChanged)
				OnChanged(new BaseOptionChangedEventArgs());
		}
		public override void CancelUpdate() {
			// Releases the lock without raising, even when changes were recorded. The flag stays
			// set, so cancelling an inner block still leaves the outer EndUpdate to raise for
			// those changes.
			lockUpdate--;
		}
		protected override bool IsLockUpdate { get { return lockUpdate != 0; } }
		/// <summary>
		/// The notifying setters of derived options all route through here; under a lock the event
		/// is deferred, not dropped.
		/// </summary>
		protected override void OnChanged(BaseOptionChangedEventArgs e) {
			if (IsLockUpdate) {
				wasChanged = true;
				return;
			}
			RaiseOnChanged(e);
		}
	}


	#region SchedulerOptionsPrint
	/// <summary>
	/// Holds only the print style kind; the setter raises no notification and the property carries
	/// no serialization attribute.
	/// </summary>
	public class SchedulerOptionsPrint : BaseOptions {
		Printing.SchedulerPrintStyleKind printStyleKind = Printing.SchedulerPrintStyleKind.Default;
		[DefaultValue(SchedulerPrintStyleKind.Default), Description("Gets or sets the scheduler's printing style.")]
		public Printing.SchedulerPrintStyleKind PrintStyle {
			get { return printStyleKind; }
			set { printStyleKind = value; }
		}
	}
	#endregion

	#region SchedulerOptionsCustomization
	public class SchedulerOptionsCustomization : BaseOptions {
		UsedAppointmentType allowAppointmentDrag;
		UsedAppointmentType allowAppointmentResize;
		UsedAppointmentType allowAppointmentDelete;
		UsedAppointmentType allowAppointmentCopy;
		UsedAppointmentType allowAppointmentCreate;
		UsedAppointmentType allowAppointmentEdit;
		UsedAppointmentType allowInplaceEditor;
		UsedAppointmentType allowAppointmentDragBetweenResources;
		bool allowAppointmentMultiSelect;
		AppointmentConflictsMode allowAppointmentConflicts;
		/// <summary>
		/// The constructor calls Reset, so the defaults sit in one place and match the DefaultValue
		/// attributes.
		/// </summary>
		public SchedulerOptionsCustomization() {
			Reset();
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to copy appointments.")
		]
		public UsedAppointmentType AllowAppointmentCopy {
			get { return allowAppointmentCopy; }
			// Like every setter in this class, it stores the value without raising a change
			// notification.
			set {
				if (allowAppointmentCopy == value)
					return;
				allowAppointmentCopy = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to create new appointments.")
		]
		public UsedAppointmentType AllowAppointmentCreate {
			get { return allowAppointmentCreate; }
			set {
				if (allowAppointmentCreate == value)
					return;
				allowAppointmentCreate = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to delete appointments.")]
		public UsedAppointmentType AllowAppointmentDelete {
			get { return allowAppointmentDelete; }
			set {
				if (allowAppointmentDelete == value)
					return;
				allowAppointmentDelete = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to drag and drop appointments to another time slot or date.")
		]
		public UsedAppointmentType AllowAppointmentDrag {
			get { return allowAppointmentDrag; }
			set {
				if (allowAppointmentDrag == value)
					return;
				allowAppointmentDrag = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to edit appointments.")]
		public UsedAppointmentType AllowAppointmentEdit {
			get { return allowAppointmentEdit; }
			set {
				if (allowAppointmentEdit == value)
					return;
				allowAppointmentEdit = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or set a value that specifies whether an end-user is allowed to change the time boundaries of appointments.")]
		public UsedAppointmentType AllowAppointmentResize {
			get { return allowAppointmentResize; }
			set {
				if (allowAppointmentResize == value)
					return;
				allowAppointmentResize = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an end-user is allowed to drag and drop appointments between resources.")]
		public UsedAppointmentType AllowAppointmentDragBetweenResources {
			get { return allowAppointmentDragBetweenResources; }
			set {
				if (allowAppointmentDragBetweenResources == value)
					return;
				allowAppointmentDragBetweenResources = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(UsedAppointmentType.All), Description("Gets or sets a value that specifies whether an inplace editor can be activated for an appointment.")]
		public UsedAppointmentType AllowInplaceEditor {
			get { return allowInplaceEditor; }
			set {
				if (allowInplaceEditor == value)
					return;
				allowInplaceEditor = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(true), Description("Gets or sets a value that specifies whether an end-user is allowed to select more than one appointment simultaneously.")]
		public bool AllowAppointmentMultiSelect {
			get { return allowAppointmentMultiSelect; }
			set {
				if (allowAppointmentMultiSelect == value)
					return;
				allowAppointmentMultiSelect = value;
			}
		}
		[XtraSerializableProperty, DefaultValue(AppointmentConflictsMode.Allowed), Description("Gets or sets a value that specifies whether an end-user is allowed to share the schedule time between two or more appointments.")]
		public AppointmentConflictsMode AllowAppointmentConflicts {
			get { return allowAppointmentConflicts; }
			set {
				if (allowAppointmentConflicts == value)
					return;
				allowAppointmentConflicts = value;
			}
		}
		/// <summary>
		/// Assigns the fields directly, bypassing the setters: every permission goes back to All,
		/// multi-select is turned on and conflicts are allowed.
		/// </summary>
		public override void Reset() {
			allowAppointmentCopy = UsedAppointmentType.All;
			allowAppointmentCreate = UsedAppointmentType.All;
			allowAppointmentDelete = UsedAppointmentType.All;
			allowAppointmentDrag = UsedAppointmentType.All;
			allowAppointmentEdit = UsedAppointmentType.All;
			allowAppointmentResize = UsedAppointmentType.All;
			allowInplaceEditor = UsedAppointmentType.All;
			allowAppointmentDragBetweenResources = UsedAppointmentType.All;
			allowAppointmentMultiSelect = true;
			allowAppointmentConflicts = AppointmentConflictsMode.Allowed;
		}
	}
	#endregion
	#region SchedulerOptionsView
	public class SchedulerOptionsView : SchedulerNotificationOptions {
		bool hideSelection;
		bool showOnlyResourceAppointments;
		ToolTipVisibility toolTipVisibility;
		FirstDayOfWeek firstDayOfWeek;
		public SchedulerOptionsView() {
			Reset();
		}
		[XtraSerializableProperty, DefaultValue(false), Description("Gets or sets a value that specifies whether the selected time slot remains highlighted when the scheduler control loses focus.")]
		public bool HideSelection {
			get { return hideSelection; }
			set {
				if (hideSelection == value)
					return;
				hideSelection = value;
				// A bool that changed must have been the opposite before, so the old value is
				// rebuilt as its negation rather than saved.
				OnChanged(new BaseOptionChangedEventArgs("HideSelection", !hideSelection, hideSelection));
			}
		}
		[XtraSerializableProperty, DefaultValue(FirstDayOfWeek.System), Description("Gets or sets the day which the scheduler's view week starts from.")]
		public FirstDayOfWeek FirstDayOfWeek {
			get { return firstDayOfWeek; }
			set {
				if (firstDayOfWeek == value)
					return;
				// The old value is captured before assignment so that the event can report both
				// sides.
				FirstDayOfWeek old = firstDayOfWeek;
				firstDayOfWeek = value;
				OnChanged(new BaseOptionChangedEventArgs("FirstDayOfWeek", old, firstDayOfWeek));
			}
		}
		[XtraSerializableProperty, DefaultValue(ToolTipVisibility.Standard), Description("Gets or sets the visibility of the scheduler's tooltips.")]
		public ToolTipVisibility ToolTipVisibility {
			get { return toolTipVisibility; }
			set {
				if (toolTipVisibility == value)
					return;
				ToolTipVisibility old = toolTipVisibility;
				toolTipVisibility = value;
				OnChanged(new BaseOptionChangedEventArgs("ToolTipVisibility", old, toolTipVisibility));
			}
		}
		[XtraSerializableProperty, DefaultValue(false), Description("Gets or sets a value that specifies whether appointments that do not belong to any resource are visible in the scheduling area.")]
		public bool ShowOnlyResourceAppointments {
			get { return showOnlyResourceAppointments; }
			set {
				if (showOnlyResourceAppointments == value)
					return;
				showOnlyResourceAppointments = value;
				OnChanged(new BaseOptionChangedEventArgs("ShowOnlyResourceAppointments", !showOnlyResourceAppointments, showOnlyResourceAppointments));
			}
		}
		/// <summary>
		/// Writes the fields directly, so resetting raises no Changed event, even outside an update
		/// block.
		/// </summary>
		public override void Reset() {
			hideSelection = false;
			showOnlyResourceAppointments = false;
			toolTipVisibility = ToolTipVisibility.Standard;
			firstDayOfWeek = FirstDayOfWeek.System;
		}
	}
	#endregion

	#region SchedulerOptionsBehavior
	public class SchedulerOptionsBehavior : SchedulerNotificationOptions {
		private bool showRemindersForm;
		public SchedulerOptionsBehavior() {
			Reset();
		}
		[XtraSerializableProperty, 
		DefaultValue(true), Description("Gets or sets whether the Reminders dialog is displayed when a reminder alerts.")]
		public bool ShowRemindersForm {
			get { return showRemindersForm; }
			set {
				if (showRemindersForm == value)
					return;
				showRemindersForm = value;
				OnChanged(new BaseOptionChangedEventArgs("ShowRemindersForm", !showRemindersForm, showRemindersForm));
			}
		}
		public override void Reset() {
			showRemindersForm = true;
		}
	}
	#endregion
}
