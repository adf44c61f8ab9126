/*
 * Helpers that the calendar and contact modules share: filling a dataset through an adapter, the
 * font and colour that the options give to notes, whether done tasks are struck out, copying a
 * row's values into an appointment, the group list of an item, and the mappings of a scheduler
 * storage onto the calendar dataset.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler;

namespace IxroRix.PIM.Common
{
	public class PIMUtils
	{
		/// <summary>
		/// Fills the dataset through the adapter; the adapter's table mapping names the table.
		/// </summary>
		public static void FillData(OleDbDataAdapter adapter, DataSet ds)
		{
			adapter.Fill(ds);
		}

		/// <summary>
		/// The font of the notes, from the option General\fonts ("name;size;style;argb", as the
		/// options dialog writes it); the colour comes back through color. With no option set, the
		/// default font and the given colour.
		/// </summary>
		public static Font GetCurFont(ref Color color)
		{
			object oBuffer = new Registry().GetValue(Registry.GENERAL, Registry.FONTS);
			if (oBuffer == null)
			{
				return Control.DefaultFont;
			}
			string[] Buf = oBuffer.ToString().Split(";".ToCharArray());
			color = Color.FromArgb(int.Parse(Buf[3]));
			return new Font(Buf[0], float.Parse(Buf[1]), (FontStyle)int.Parse(Buf[2]));
		}

		/// <summary>
		/// Whether done tasks are struck out in the grid: the option General\StrikeOut, on by default.
		/// </summary>
		public static bool IsStrikeOut()
		{
			object oBuffer = new Registry().GetValue(Registry.GENERAL, Registry.STRIKEOUT);
			return (oBuffer != null) ? bool.Parse(oBuffer.ToString()) : true;
		}

		/// <summary>
		/// Copies the values of a calendar row into the appointment that an editor opens.
		/// </summary>
		public static void FillData2AppointmentObj(Appointment apt, bool allDay, string description, string subject, string location,
			int label, int status, DateTime start, DateTime end, TimeSpan duration)
		{
			apt.AllDay = allDay;
			apt.Description = description;
			apt.Subject = subject;
			apt.Location = location;
			apt.LabelId = label;
			apt.StatusId = status;
			apt.Start = start;
			apt.End = end;
			apt.Duration = duration;
		}

		/// <summary>
		/// The comma list of group ids with groupId in it, added at the end when it is missing.
		/// </summary>
		public static string GetGroup(int groupId, string checkedList)
		{
			string strGroup = groupId.ToString();
			if (checkedList == null || checkedList.Trim() == string.Empty)
			{
				return strGroup;
			}
			foreach (string strID in checkedList.Split(','))
			{
				if (strID.Trim() == strGroup)
				{
					return checkedList;
				}
			}
			return checkedList + "," + strGroup;
		}

		/// <summary>
		/// Maps the storage's appointments onto the columns of the dataset's CalendarAppointment table,
		/// with the item kind, task priority and status, ID2 and memo as custom fields.
		/// </summary>
		public static void InitStorage(SchedulerStorage storage, CalendarData ds)
		{
			storage.Appointments.DataMember = ds.CalendarAppointment.TableName;
			storage.Appointments.Mappings.AllDay = "AllDay";
			storage.Appointments.Mappings.Description = "Description";
			storage.Appointments.Mappings.End = "EndTime";
			storage.Appointments.Mappings.Label = "Label";
			storage.Appointments.Mappings.Location = "Location";
			storage.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
			storage.Appointments.Mappings.ReminderInfo = "ReminderInfo";
			storage.Appointments.Mappings.Start = "StartTime";
			storage.Appointments.Mappings.Status = "Status";
			storage.Appointments.Mappings.Subject = "Subject";
			storage.Appointments.Mappings.Type = "EventType";
			foreach (string strField in new string[] { "TypeOfData", "Priority", "TaskStatus", "ID2", "Memo" })
			{
				if (storage.Appointments.CustomFieldMappings[strField] == null)
				{
					storage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping(strField, strField));
				}
			}
		}
	}
}
