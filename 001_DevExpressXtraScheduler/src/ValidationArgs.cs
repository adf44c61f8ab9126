/*
 * The outcome of checking the values of the recurrence form: whether they are valid, the message
 * to show otherwise, and the editor to put the focus in.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler {
	#region ValidationArgs
	public class ValidationArgs {
		bool valid = true;
		string errorMessage = String.Empty;
		Control control;
		public bool Valid { get { return valid; } set { valid = value; } }
		public string ErrorMessage { get { return errorMessage; } set { errorMessage = value; } }
		public Control Control { get { return control; } set { control = value; } }
	}
	#endregion
}
