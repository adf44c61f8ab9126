/*
 * Maps two appointment fields to data fields. The subject is read and written as text under the
 * fixed name Subject. The type is read and written as an integer under the fixed name Type.
 */
#region Using directives

using System;

using DevExpress.XtraScheduler;
using System.Runtime.CompilerServices;
using DevExpress.XtraScheduler.Native;
#endregion

namespace DevExpress.XtraScheduler.Native {
	#region AppointmentSubjectMapping

	public class AppointmentSubjectMapping : StringPropertyMapping {
		public AppointmentSubjectMapping() {
		}

		public override string Name {
			get { return "Subject"; }
			// The name is fixed, and any value assigned to it is dropped.
			set { }
		}

		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).Subject;
		}

		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).Subject = ValueToString(val);
		}
	}

	#endregion

	#region AppointmentTypeMapping

	public class AppointmentTypeMapping : MappingBase {
		public AppointmentTypeMapping() {
		}

		public override string Name {
			get { return "Type"; }
			// The name is fixed, and any value assigned to it is dropped.
			set { }
		}

		public override System.Type Type { get { return typeof(int); } }

		protected override object GetValueCore(PersistentObject obj) {
			return (int)((Appointment)obj).Type;
		}

		protected override void SetValueCore(PersistentObject obj, object val) {
			// A DBNull value becomes type 0; any other value goes through Convert.ToInt32, so the
			// string "2" gives type 2. The result is then cast to AppointmentType.
			AppointmentType newType = (AppointmentType)((val is DBNull) ? 0 : Convert.ToInt32(val));
			((Appointment)obj).SetTypeCore(newType);
		}
	}

	#endregion
}
