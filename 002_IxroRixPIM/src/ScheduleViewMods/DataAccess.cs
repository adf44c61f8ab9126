/*
 * What the calendar modules do to the database around an item's editor: the group links of an item
 * (table AppointmentGroup), the editor that each kind of item opens in, and moving the items picked
 * in the views to the recycle bin. m_strListCheckedGroup carries the groups that the open editor
 * checked to the code that stores the item.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using IxroRix.PIM.Common;
using IxroRix.PIM.Main;

namespace IxroRix.PIM.ScheduleViewMods
{
	public class DataAccess
	{
		/// <summary>
		/// The GroupIDs of the item that the open editor shows, as a comma list ("5,16"); as the views' editor
		/// closes, the groups checked in it, which the views then store.
		/// </summary>
		public static string m_strListCheckedGroup = String.Empty;

		/// <summary>
		/// Links the item to each group of the comma list, in place of the links it had, through the
		/// adapter of the AppointmentGroup table.
		/// </summary>
		public static void UpdateGroup(int nApptID, string strListCheckedGroup, OleDbDataAdapter daAppointmentGroup, string _connectionString)
		{
			DeleteExitsApptGroup(nApptID, _connectionString);
			if (strListCheckedGroup == null || strListCheckedGroup.Trim() == String.Empty) return;

			DataTable dtGroup = MainForm.dsCA.AppointmentGroup;
			foreach (string strGroupID in strListCheckedGroup.Split(','))
			{
				DataRow dr = dtGroup.NewRow();
				dr["CalendarAppointmentID"] = nApptID;
				dr["GroupID"] = int.Parse(strGroupID);
				dtGroup.Rows.Add(dr);
			}
			daAppointmentGroup.Update(dtGroup);
			dtGroup.AcceptChanges();
		}

		/// <summary>
		/// Removes the group links of the item, from the database and from the shared dataset.
		/// </summary>
		public static void DeleteExitsApptGroup(int nApptID, string _connectionString)
		{
			using (OleDbConnection connection = new OleDbConnection(_connectionString))
			{
				OleDbCommand command = new OleDbCommand("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID = ?", connection);
				command.Parameters.AddWithValue("CalendarAppointmentID", nApptID);
				connection.Open();
				command.ExecuteNonQuery();
			}
			foreach (DataRow dr in MainForm.dsCA.AppointmentGroup.Select("CalendarAppointmentID = " + nApptID.ToString()))
			{
				dr.Delete();
			}
			MainForm.dsCA.AppointmentGroup.AcceptChanges();
		}

		/// <summary>
		/// Opens the editor of the item's kind: the note form, the task form, or the appointment form
		/// for appointments and events. nCurID is the item's ID2; a new item has none. m_strListCheckedGroup
		/// starts as the item's groups; the appointment form puts the groups checked in it there before
		/// the item is stored, and again as it closes.
		/// </summary>
		public static DialogResult ShowForm(MainForm.TypeOfData typeOfData, SchedulerControl control, Appointment apt, int nCurID, OleDbConnection connection)
		{
			DialogResult result;
			if (control.Storage.Appointments.IsNewAppointment(apt)) nCurID = -1;
			string strListGroup = (nCurID > 0) ? GetListGroup(nCurID, connection) : String.Empty;
			m_strListCheckedGroup = strListGroup;

			switch (typeOfData)
			{
				case MainForm.TypeOfData.NOTE:
					using (IxroRix.PIM.Common.NotesForm.NoteForm fmNoteForm = new IxroRix.PIM.Common.NotesForm.NoteForm(control, apt, false))
					{
						result = fmNoteForm.ShowDialog();
					}
					break;

				case MainForm.TypeOfData.TASK:
					using (IxroRix.PIM.Common.TaskForm.TaskForm fmTaskForm = new IxroRix.PIM.Common.TaskForm.TaskForm(control, apt, false))
					{
						result = fmTaskForm.ShowDialog();
					}
					break;

				default:
					using (IxroRix.PIM.Common.AppointmentForm.AppointmentForm fmAppointmentForm = new IxroRix.PIM.Common.AppointmentForm.AppointmentForm(control, apt, false, false))
					{
						fmAppointmentForm.CurEventID = nCurID;
						fmAppointmentForm.ListCheckedGroup = strListGroup;
						result = fmAppointmentForm.ShowDialog();
						m_strListCheckedGroup = fmAppointmentForm.ListCheckedGroup;
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Moves the items picked in the views to the recycle bin; a picked occurrence takes its series
		/// with it. The caller reloads the items afterwards.
		/// </summary>
		public static void DeleteNewAppointments(SchedulerControl control, string _connectionString)
		{
			if (control.SelectedAppointments.Count <= 0) return;

			using (OleDbConnection connection = new OleDbConnection(_connectionString))
			{
				OleDbCommand command = new OleDbCommand("UPDATE CalendarAppointment SET Deleted = true WHERE ID = ?", connection);
				OleDbParameter parID = command.Parameters.AddWithValue("ID", 0);
				connection.Open();
				for (int i = 0; i < control.SelectedAppointments.Count; i++)
				{
					Appointment apt = control.SelectedAppointments[i];
					if (apt.RecurrencePattern != null) apt = apt.RecurrencePattern;
					parID.Value = int.Parse(apt.CustomFields["ID2"].ToString());
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// The GroupIDs of the item's links, as a comma list.
		/// </summary>
		internal static string GetListGroup(int nApptID, OleDbConnection connection)
		{
			string strResult = String.Empty;
			using (OleDbCommand command = new OleDbCommand("SELECT GroupID FROM AppointmentGroup WHERE CalendarAppointmentID = ?", connection))
			{
				command.Parameters.AddWithValue("CalendarAppointmentID", nApptID);
				connection.Open();
				try
				{
					using (OleDbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							strResult = (strResult == String.Empty) ? reader.GetInt32(0).ToString() : strResult + "," + reader.GetInt32(0).ToString();
						}
					}
				}
				finally
				{
					connection.Close();
				}
			}
			return strResult;
		}
	}
}
