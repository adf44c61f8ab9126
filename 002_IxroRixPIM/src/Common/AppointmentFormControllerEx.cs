/*
 * Extends the DevExpress scheduler's appointment form controller so the custom fields TypeOfData,
 * TaskStatus, Priority, ID2 and Memo are edited and committed like built-in ones. Public
 * properties read and write the edited copy of the appointment, and private Source counterparts
 * read and write the original. IsAppointmentChanged compares each pair, and
 * ApplyCustomFieldsValues copies the edited values onto the source.
 */
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;

namespace IxroRix.PIM.Common
{
	public class AppointmentFormControllerEx : AppointmentFormController
	{
		#region Properties

		public int TypeOfData
		{
			get		
			{
				// A missing field reads as -1, so an absent value and a stored -1 compare equal in
				// IsAppointmentChanged; non-numeric content makes int.Parse throw.
				if(EditedAppointmentCopy.CustomFields["TypeOfData"]==null) return -1;
				else
						return int.Parse(EditedAppointmentCopy.CustomFields["TypeOfData"].ToString());
			}
			set		{ this.EditedAppointmentCopy.CustomFields["TypeOfData"] = value; }
		}

		private int SourceTypeOfData		
		{
			get
			{
				if(SourceAppointment.CustomFields["TypeOfData"]==null) return -1;
				else
						return int.Parse(SourceAppointment.CustomFields["TypeOfData"].ToString());
			}
			set
			{ this.SourceAppointment.CustomFields ["TypeOfData"] = value; }
		}


		public int TaskStatus
		{
			get		
			{
				// Unlike the other integer getters, a parse failure here is caught and also reads
				// as -1.
				try{
				if(EditedAppointmentCopy.CustomFields["TaskStatus"]==null) return -1;
				else
						return int.Parse(EditedAppointmentCopy.CustomFields["TaskStatus"].ToString());
				}catch
				{
					return -1;
				}
			}
			set		{ this.EditedAppointmentCopy.CustomFields["TaskStatus"] = value; }
		}

		private int SourceTaskStatus		
		{
			get
			{
				if(SourceAppointment.CustomFields["TaskStatus"]==null) return -1;
				else
						return int.Parse(SourceAppointment.CustomFields["TaskStatus"].ToString());
			}
			set
			{ this.SourceAppointment.CustomFields ["TaskStatus"] = value; }
		}


		public int Priority
		{
			get		
			{
				if(EditedAppointmentCopy.CustomFields["Priority"]==null) return -1;
				else
						return int.Parse(EditedAppointmentCopy.CustomFields["Priority"].ToString());
			}
			set		{ this.EditedAppointmentCopy.CustomFields["Priority"] = value; }
		}

		private int SourcePriority		
		{
			get
			{
				if(SourceAppointment.CustomFields["Priority"]==null) return -1;
				else
						return int.Parse(SourceAppointment.CustomFields["Priority"].ToString());
			}
			set
			{ this.SourceAppointment.CustomFields ["Priority"] = value; }
		}


		public int ID2
		{
			get		
			{
				if(EditedAppointmentCopy.CustomFields["ID2"]==null) return -1;
				else
						return int.Parse(EditedAppointmentCopy.CustomFields["ID2"].ToString());
			}
			set		{ this.EditedAppointmentCopy.CustomFields["ID2"] = value; }
		}

		private int SourceID2		
		{
			get
			{
				if(SourceAppointment.CustomFields["ID2"]==null) return -1;
				else
						return int.Parse(SourceAppointment.CustomFields["ID2"].ToString());
			}
			set
			{ this.SourceAppointment.CustomFields ["ID2"] = value; }
		}


		public object Memo
		{
			get		
			{
				try{
				// The try turns any exception from the lookup into null.
				if(EditedAppointmentCopy.CustomFields["Memo"]==null) return null;
				else
						return EditedAppointmentCopy.CustomFields["Memo"];
				}catch
				{
					return null;
				}
			}
			set		{ this.EditedAppointmentCopy.CustomFields["Memo"] = value; }
		}

		private object SourceMemo		
		{
			get
			{
				if(SourceAppointment.CustomFields["Memo"]==null) return null;
				else
						return SourceAppointment.CustomFields["Memo"];
			}
			set
			{ this.SourceAppointment.CustomFields ["Memo"] = value; }
		}
		#endregion


		public AppointmentFormControllerEx(SchedulerControl control, Appointment apt) : base(control, apt) 
		{
		}

		public override bool IsAppointmentChanged() 
		{
			// Built-in fields are checked first; the custom pairs matter only when those are
			// unchanged, e.g. source Priority missing (-1) and edited Priority 3 returns true.
			if (base.IsAppointmentChanged())
				return true;
			// Memo is an object, so object.Equals compares by value where the type supports it and
			// handles null on either side.
			return SourceTypeOfData!=TypeOfData || SourceTaskStatus!=TaskStatus || SourcePriority!=Priority || SourceID2!=ID2 || !object.Equals(SourceMemo, Memo) ;
		}
		protected override void ApplyCustomFieldsValues() 
		{
			// A field missing on the copy is written to the source as -1 rather than left absent.
			this.SourceTypeOfData= TypeOfData; 
			this.SourceTaskStatus= TaskStatus;
			this.SourcePriority= Priority;
			this.SourceID2= ID2;
			this.SourceMemo= Memo;
		}
	}
}
