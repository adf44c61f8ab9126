/*
 * Delegates of the storage, appointment, exchange and time interval events, one for each argument
 * class of EventArguments.cs that those events pass.
 */
using System;

namespace DevExpress.XtraScheduler {
	#region Storage event handlers
	/// <summary>
	/// Each delegate takes the raising object as sender plus one argument object, so a single
	/// handler method can serve several events only when their argument types match.
	/// </summary>
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
	public delegate void PersistentObjectEventHandler(object sender, PersistentObjectEventArgs e);
	public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);
	public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);
	/// <summary>
	/// Internal, unlike the others, so only code in this assembly can declare events or handlers of
	/// this type; making it public would also require its argument class to be public.
	/// </summary>
	internal delegate void PersistentObjectStateChangedEventHandler(object sender, PersistentObjectStateChangedEventArgs e);
	public delegate void CancelListChangedEventHandler(object sender, CancelListChangedEventArgs e);
	public delegate void TimeIntervalEventHandler(object sender, TimeIntervalEventArgs e);
	#endregion
	#region Exchange event handlers
	public delegate void ExchangeAppointmentEventHandler(object sender, ExchangeAppointmentEventArgs e);
	public delegate void ImportAppointmentEventHandler(object sender, ImportAppointmentEventArgs e);
	public delegate void ExportAppointmentEventHandler(object sender, ExportAppointmentEventArgs e);
	#endregion
}
