/*
 * Throws ArgumentNullException carrying the given parameter name whenever a required argument is
 * null.
 */
using System;

namespace DevExpress.XtraScheduler.Native {
	#region Guard
	public sealed class Guard {
		Guard() {
		}
		public static void ArgumentNotNull(object value, string name) {
			if (value == null)
				throw new ArgumentNullException(name);
		}
	}
	#endregion
}
