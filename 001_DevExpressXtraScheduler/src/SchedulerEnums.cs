/*
 * The enumerations of the scheduler control: its views and their grouping, when tool tips show,
 * which appointments an end-user action is allowed for, whether appointments may share time, the
 * parts of a view that a point can hit, and the ids of the context menu commands.
 */
using System;

namespace DevExpress.XtraScheduler {
	#region SchedulerViewType
	public enum SchedulerViewType {
		Day,
		WorkWeek,
		Week,
		Month
	}
	#endregion
	#region SchedulerGroupType
	public enum SchedulerGroupType {
		None,
		Date,
		Resource
	}
	#endregion
	#region ToolTipVisibility
	/// <summary>
	/// Standard shows a tool tip only when an item's text does not fit; Always shows one for every
	/// item; Never shows none.
	/// </summary>
	public enum ToolTipVisibility {
		Standard,
		Always,
		Never
	}
	#endregion
	#region UsedAppointmentType
	public enum UsedAppointmentType {
		None,
		All
	}
	#endregion
	#region AppointmentConflictsMode
	/// <summary>
	/// Forbidden refuses a change that makes an appointment overlap another of the same resource.
	/// </summary>
	public enum AppointmentConflictsMode {
		Allowed,
		Forbidden
	}
	#endregion
	#region SchedulerHitTest
	public enum SchedulerHitTest {
		None,
		Cell,
		AppointmentContent,
		AppointmentMoveEdge,
		AppointmentResizingEdge,
		DayHeader,
		DayOfWeekHeader,
		ResourceHeader,
		GroupSeparator,
		MoreButton,
		Ruler,
		TopLeftCorner,
		DaysViewDataHeader
	}
	#endregion
	#region SchedulerMenuItemId
	public enum SchedulerMenuItemId {
		Custom,
		DefaultMenu,
		AppointmentMenu,
		RulerMenu,
		AppointmentDragMenu,
		NewAppointment,
		NewAllDayEvent,
		NewRecurringAppointment,
		NewRecurringEvent,
		GotoThisDay,
		GotoToday,
		GotoDate,
		OpenAppointment,
		EditSeries,
		RestoreOccurrence,
		DeleteAppointment,
		StatusSubMenu,
		LabelSubMenu,
		CustomizeTimeRuler,
		SwitchViewMenu,
		SwitchToDayView,
		SwitchToWorkWeekView,
		SwitchToWeekView,
		SwitchToMonthView,
		AppointmentDragMove,
		AppointmentDragCopy,
		AppointmentDragCancel
	}
	#endregion
	#region Event handlers
	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
	public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);
	public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);
	public delegate void AppointmentImagesEventHandler(object sender, AppointmentImagesEventArgs e);
	public delegate void PrepareContextMenuEventHandler(object sender, PrepareContextMenuEventArgs e);
	public delegate void InplaceEditorEventHandler(object sender, InplaceEditorEventArgs e);
	public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);
	#endregion
}
