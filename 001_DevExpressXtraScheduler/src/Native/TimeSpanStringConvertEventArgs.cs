/*
 * Arguments of the HumanReadableTimeSpanHelper events that let a handler convert between a
 * duration and its text itself: a handler that sets Handled supplies the result.
 */
using System;

namespace DevExpress.XtraScheduler.Native {
	#region TimeSpanStringConvertEventArgs
	public class TimeSpanStringConvertEventArgs : EventArgs {
		string stringValue = String.Empty;
		TimeSpan timeSpanValue;
		bool handled;
		public string StringValue { get { return stringValue; } set { stringValue = value; } }
		public TimeSpan TimeSpanValue { get { return timeSpanValue; } set { timeSpanValue = value; } }
		public bool Handled { get { return handled; } set { handled = value; } }
	}
	#endregion
	public delegate void TimeSpanStringConvertEventHandler(object sender, TimeSpanStringConvertEventArgs e);
}
