/*
 * Checks of the counts typed into the recurrence editors: a count must be a whole number above
 * zero, and the message tells which of the two it is not.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.Native {
	#region ControlInputHelper
	public class ControlInputHelper {
		/// <summary>
		/// Reads the editor's value as a whole number; false for text, fractions and numbers out of
		/// the Int32 range.
		/// </summary>
		internal static bool TryGetIntegerValue(TextEdit edit, out int value) {
			value = 0;
			try {
				decimal number = Convert.ToDecimal(edit.EditValue);
				if (number != Decimal.Truncate(number) || number < Int32.MinValue || number > Int32.MaxValue)
					return false;
				value = (int)number;
				return true;
			}
			catch (FormatException) {
				return false;
			}
			catch (InvalidCastException) {
				return false;
			}
		}
		public static bool CheckPositiveValue(TextEdit edit) {
			int value;
			return TryGetIntegerValue(edit, out value) && value > 0;
		}
		/// <summary>
		/// The first message when the value is not a whole number, the second when it is not above
		/// zero.
		/// </summary>
		public static string GetPositiveValueErrorMessage(TextEdit edit, SchedulerStringId invalidNumberId, SchedulerStringId invalidValueId) {
			int value;
			if (!TryGetIntegerValue(edit, out value))
				return SchedulerLocalizer.GetString(invalidNumberId);
			return SchedulerLocalizer.GetString(invalidValueId);
		}
	}
	#endregion
}
