/*
 * Static helpers for the scheduler. They detect scheduler drag data, delete a recurring series
 * while keeping its exceptions, convert strings and invariant-culture values, raise localized
 * exceptions, classify appointment types and clamp indexes.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.Localization;
using System.Collections;
using System.Globalization;
#endregion
namespace DevExpress.XtraScheduler.Native {
	#region SchedulerUtils
	public class SchedulerUtils {
		public static bool IsSchedulerDragData(IDataObject data) {
			if (data == null)
				return false;
			return data.GetDataPresent(typeof(SchedulerDragData));
		}
		/// <summary>
		/// Does nothing unless pattern is a Pattern already in storage. Copies of its exceptions
		/// are taken before Delete and added to storage afterwards, all inside one
		/// BeginUpdate/EndUpdate pair that the finally block closes even if a step throws.
		/// </summary>
		public static void DeleteSeriesWithExceptionsPreserved(SchedulerStorage storage, Appointment pattern) {
			if (pattern == null || pattern.Type != AppointmentType.Pattern || !storage.Appointments.Contains(pattern))
				return;
			storage.BeginUpdate();
			try {
				ArrayList operationData = new ArrayList();
				if (pattern.HasExceptions) {
					AppointmentBaseCollection exceptions = pattern.GetExceptions();
					for (int i = 0; i < exceptions.Count; i++)
						operationData.Add(exceptions[i].Copy());
				}
				pattern.Delete();
				storage.Appointments.AddRange((Appointment[])operationData.ToArray(typeof(Appointment)));
			}
			finally {
				storage.EndUpdate();
			}
		}
		/// <summary>
		/// Null and the empty string count as unassigned, while whitespace counts as assigned.
		/// </summary>
		public static bool StringNotAssigned(string s) { 
			return !StringAssigned(s); 
		}
		public static bool StringAssigned(string s) { 
			return s != null && s.Length > 0; 
		}
		public static string DateTimeToInvariantString(DateTime dateTime) {
			return dateTime.ToString(DateTimeFormatInfo.InvariantInfo); 
		}
		public static DateTime DateTimeFromInvariantString(string s) { 
			return DateTime.Parse(s, CultureInfo.InvariantCulture); 
		}
		public static object FromInvariantString(string text) {
			TypeConverter converter = new StringConverter();
			return converter.ConvertFromInvariantString(text);
		}
		/// <summary>
		/// Always throws. A null value appears as null in the localized message.
		/// </summary>
		public static void RaiseArgumentException(string propName, object val) {
			string strVal = (val != null) ? val.ToString() : "null" ;
			string strError = string.Format(SchedulerLocalizer.GetString(SchedulerStringId.Msg_IsNotValid), strVal, propName);
			throw new ArgumentException(strError);
		}
		internal static void RaiseInternalException() {
			throw new Exception(SchedulerLocalizer.GetString(SchedulerStringId.Msg_InternalError));
		}
		public static bool IsBaseType(AppointmentType type) {
			return (type == AppointmentType.Pattern || type == AppointmentType.Normal);
		}
		public static bool IsExceptionType(AppointmentType type) {
			return (type == AppointmentType.ChangedOccurrence || type == AppointmentType.DeletedOccurrence);
		}
		public static bool IsOccurrenceType(AppointmentType type) {
			return (type == AppointmentType.Occurrence || IsExceptionType(type));
		}
		/// <summary>
		/// Clamps index to 0..Count-1. For an empty list the upper bound is -1, so the result is 0.
		/// </summary>
		public static int GetValidIndex(IList array, int index) {
			return Math.Max(0, Math.Min(index, array.Count - 1));
		}
	}
	#endregion
}
