/*
 * Keeps the calendar grid in step with the database when the user adds or edits events,
 * appointments, notes and tasks through modal DevExpress dialogs. Each Add and Edit method builds
 * a scheduler appointment, either from defaults or from a CalendarAppointment row, shows the
 * dialog, and on OK writes the item through AppointmentCalendarTable; depending on the kind, it
 * then stores group links, refreshes the shared static MainForm.dsCA through
 * ReLoadData2StaticDataSet, and refills or patches the grid. Patching either appends a DataRowView
 * to the grid's bound DataView or rewrites the current row cell by cell by fixed column index, so
 * those indices must match the grid's first table style. State shared across the calls is the
 * scheduler storage, which is cleared before each dialog, the insert group
 * m_nCurrentInsertGroupID, and DataAccess.m_strListCheckedGroup, which is reset before most
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraPrinting;

namespace IxroRix.PIM.Calendar
{
	public partial class Calendar : System.Windows.Forms.UserControl
	{
		#region Update Grid

        /// <summary>
        /// Rewrites grid row nCurRow of an event, appointment or note from the reloaded
        /// CalendarAppointment row _dr. The layout is 0 AVGroupID, 1 ID, 2 AllDay, 3 Subject, 4
        /// Description, 5 RepeatString, 6 StartTime, 7 EndTime, 8 Duration, 9 Location, 10
        /// RecurrenceInfo, 11 ReminderInfo, and 14 to 16 the two dates and TypeOfData. Columns 12
        /// and 13 are left alone, which is why EditTaskForm fills them itself before calling this.
        /// _dr must hold every column named here, or the DataRow indexer throws.
        /// </summary>
        private void UpdateCurRowOnGrid_EventAppt(System.Data.DataRow _dr, int nCurRow)
        {
            //Calendar
            CurrencyManager dgCalendarManager = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
            // Moving the currency position first makes nCurRow the grid's current row, so the
            // BeginEdit and EndEdit pairs below act on the row being written.
            dgCalendarManager.Position = nCurRow;

            //AVGroupID - TypeOfData
            DataGridColumnStyle colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[16];
            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[16];
            // Each cell is written between BeginEdit and EndEdit with shouldAbort false, which
            // commits the new value to the bound row. The same three steps repeat for every column
            // below, from the highest index down to 0.
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 16] = _dr["TypeOfData"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
   
            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[15];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 15] = _dr["DateModify"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[14];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 14] = _dr["DateAdd"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[11];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 11] = _dr["ReminderInfo"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[10];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 10] = _dr["RecurrenceInfo"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[9];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 9] = _dr["Location"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
  
            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[8];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 8] = _dr["Duration"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[7];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 7] = _dr["EndTime"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[6];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 6] = _dr["StartTime"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[5];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 5] = _dr["RepeatString"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
            
            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[4];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 4] = _dr["Description"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[3];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 3] = _dr["Subject"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[2];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 2] = _dr["AllDay"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[1];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 1] = _dr["ID"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            //AVGroupID
            colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[0];
            this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
            this.dgCalendarView[nCurRow, 0] = _dr["AVGroupID"];
            this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

            // This runs only after every cell has been committed, so whatever ShowCurInfo reads
            // from row nCurRow already holds the new values.
            ShowCurInfo(nCurRow);

          
        }

		/// <summary>
		/// Task counterpart of UpdateCurRowOnGrid_EventAppt for the task grid layout. Columns 13
		/// and 12 hold reminder and recurrence, 11 to 9 hold duration, end and start, 8 and 7 hold
		/// the status and priority names, 6 holds the day count to EndTime, and 2 holds DoneTask.
		/// Location is not written in this layout.
		/// </summary>
		private void UpdateCurRowOnGrid_Task(System.Data.DataRow _dr, int nCurRow)
		{
			//Calendar
			CurrencyManager dgCalendarManager = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
			// As in the event layout, the position is set first so the edits below land on row
			// nCurRow.
			dgCalendarManager.Position = nCurRow;
			//AVGroupID - TypeOfData
			DataGridColumnStyle colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[16];
			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[16];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 16] = _dr["TypeOfData"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[15];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 15] = _dr["DateModify"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[14];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 14] = _dr["DateAdd"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[13];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 13] = _dr["ReminderInfo"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[12];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 12] = _dr["RecurrenceInfo"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[11];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 11] = _dr["Duration"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[10];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 10] = _dr["EndTime"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[9];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 9] = _dr["StartTime"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[8];
			// TaskStatus and Priority hold ids, and the names shown come from the lookup tables in
			// MainForm.dsCA through DataTable.Select. The code relies on a matching row existing:
			// with none, reading [0] throws IndexOutOfRangeException.
			DataRow[] drTaskStatus = IxroRix.PIM.Main.MainForm.dsCA.TaskStatus.Select("TaskStatusID =" + _dr["TaskStatus"].ToString());
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 8] = drTaskStatus[0]["TaskStatusName"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[7];
			DataRow[] drPriority = IxroRix.PIM.Main.MainForm.dsCA.TaskPriority.Select("TaskPriorityID =" + _dr["Priority"].ToString());
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 7] = drPriority[0]["TaskPriorityName"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			//Calculator date diff
			TimeSpan dayTimDiff = DateTime.Parse(_dr["EndTime"].ToString()) - System.DateTime.Now;
			// TimeSpan.Days truncates toward zero, and the count is then pushed one further from
			// zero. An EndTime 2.5 days ahead gives Days 2, so the cell shows 3; 1.5 days past
			// gives -1, so it shows -2. Anything within 24 hours either way gives 0, and the cell
			// is cleared to DBNull instead.
			int numOfDays= dayTimDiff.Days;
			if(numOfDays != 0)
			{
				colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[6];
				this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
				// numOfDays is never 0 inside this branch, so testing >= 0 gives the same result
				// as > 0.
				if(numOfDays >= 0) dgCalendarView[nCurRow, 6] = numOfDays + 1 ;
				else dgCalendarView[nCurRow, 6] = numOfDays - 1 ;
				this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
			}
			else
			{
				colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[6];
				this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
				dgCalendarView[nCurRow, 6] = DBNull.Value;
				this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
			}
			
			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[5];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 5] = _dr["RepeatString"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);
            
			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[4];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 4] = _dr["Description"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);


			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[3];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 3] = _dr["Subject"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);


			// In this layout column 2 shows DoneTask, where the event layout shows AllDay.
			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[2];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 2] = _dr["DoneTask"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);


			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[1];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 1] = _dr["ID"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			//AVGroupID
			colCalendar = this.dgCalendarView.TableStyles[0].GridColumnStyles[0];
			this.dgCalendarView.BeginEdit(colCalendar, nCurRow);
			this.dgCalendarView[nCurRow, 0] = _dr["AVGroupID"];
			this.dgCalendarView.EndEdit(colCalendar, nCurRow, false);

			ShowCurInfo(nCurRow);

    
		}

        /// <summary>
        /// Appends a row for a newly inserted event or appointment to the DataView behind the grid,
        /// so the item shows without rerunning the grid query. nID is the key returned by the
        /// insert. The group columns come from m_nCurrentInsertGroupID, which the caller sets
        /// before this call.
        /// </summary>
        private void AddNewRowOnGrid_EventAppt(int nID,
            DevExpress.XtraScheduler.Appointment appt, IxroRix.PIM.Main.MainForm.TypeOfData _typeOfData)
        {
            CurrencyManager dgCalendarManager = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
            System.Data.DataView dv = (System.Data.DataView)dgCalendarManager.List;
            // The view is opened for new rows only around this AddNew and closed again at the end.
            // The CurrencyManager's list must be a DataView, or the cast throws
            // InvalidCastException.
            dv.AllowNew = true;
            System.Data.DataRowView dr = dv.AddNew();

            dr["AVGroupID"] = m_nCurrentInsertGroupID;
            dr["ID"] = nID;
            dr["AllDay"] = appt.AllDay;
            dr["Subject"] = appt.Subject;
            dr["Description"] = appt.Description;
            // RepeatString is a readable description of the recurrence, with Monday taken as the
            // first day of the week.
            dr["RepeatString"] = RecurrenceInfo.GetDescription(appt, System.DayOfWeek.Monday);
            dr["StartTime"] = appt.Start;
            dr["EndTime"] = appt.End;
            dr["Duration"] = appt.Duration;
            dr["Location"] = appt.Location;
            // Recurrence and reminder are stored as XML. A missing recurrence or no reminder is
            // stored as an empty string, the same empty value the edit methods test for before
            // loading either one.
            dr["RecurrenceInfo"] = (appt.RecurrenceInfo == null) ? String.Empty : appt.RecurrenceInfo.ToXml();
            dr["ReminderInfo"] = (appt.HasReminder) ? appt.Reminder.ToXml() : String.Empty;
            dr["DateAdd"] = System.DateTime.Now;
            dr["DateModify"] = System.DateTime.Now;
            // The caller supplies TypeOfData: AddNewAppointmentForm passes EVENT for all-day items
            // and APPOINTMENT otherwise.
            dr["TypeOfData"] = (int)_typeOfData;

            dr["GroupID"] = m_nCurrentInsertGroupID;

            // The group parent follows from the insert group. Group 3 gets parent 1, and every
            // other group, for example 4, gets parent 3.
            if (m_nCurrentInsertGroupID == 3)
            {
                dr["GroupParentID"] = 1;
            }
            else
            {
                dr["GroupParentID"] = 3;
            }

            System.Data.DataRowView drv = dr;

            // InMonth and InYear both come from the start date, so an item that starts on 31 March
            // and ends in April is filed under month 3.
            drv["InMonth"] = appt.Start.Month;

            drv = dr;

            drv["InYear"] = appt.Start.Year;

            // EndEdit commits the pending new row; until then it is not part of the view's table.
            dr.EndEdit();
            dv.AllowNew = false;



        }

		/// <summary>
		/// Task version of AddNewRowOnGrid_EventAppt. It sets TypeOfData to 2 (the value
		/// AppointmentType.Task also has), writes DDiff and the priority and status names, and sets
		/// no group, location or recurrence columns. Priority and TaskStatus are read from
		/// appt.CustomFields, which AddNewTaskForm and EditTaskForm fill after mapping those
		/// fields.
		/// </summary>
		private void AddNewRowOnGrid_Task(int nID,
			DevExpress.XtraScheduler.Appointment appt)
		{
			CurrencyManager dgCalendarManager = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];
			System.Data.DataView dv = (System.Data.DataView)dgCalendarManager.List;
			dv.AllowNew = true;
			System.Data.DataRowView dr = dv.AddNew();
			dr["AVGroupID"] = m_nCurrentInsertGroupID;
			dr["ID"] = nID;
			dr["AllDay"] = appt.AllDay;
			dr["Subject"] = appt.Subject;
			dr["Description"] = appt.Description;
			dr["StartTime"] = appt.Start;
			dr["EndTime"] = appt.End;
			dr["Duration"] = appt.Duration;
			dr["ReminderInfo"] = (appt.HasReminder) ? appt.Reminder.ToXml() : String.Empty;
			dr["DateAdd"] = System.DateTime.Now;
			dr["DateModify"] = System.DateTime.Now;
			dr["TypeOfData"] = 2;

			//Calculator date diff
			TimeSpan dayTimDiff = appt.Start - System.DateTime.Now;
			// Uses the same rounding as UpdateCurRowOnGrid_Task but measures to Start instead of
			// EndTime. For example, a start 3.2 days ahead gives DDiff 4. When the start is within
			// 24 hours, DDiff is left unset.
			int numOfDays = dayTimDiff.Days;
			if(numOfDays != 0)
			{
				if(numOfDays > 0) dr["DDiff"] = numOfDays + 1 ;
				else dr["DDiff"] = numOfDays - 1 ;
			}

			// The custom field's ToString is spliced into the filter expression, so the value must
			// print as a number for Select to parse it. A matching lookup row must also exist
			// before [0] is read.
			DataRow[] priorityRow = IxroRix.PIM.Main.MainForm.dsCA.TaskPriority.Select("TaskPriorityID =" + appt.CustomFields["Priority"].ToString());
			dr["TaskPriorityName"] = priorityRow[0]["TaskPriorityName"];

			DataRow[] statusRow = IxroRix.PIM.Main.MainForm.dsCA.TaskStatus.Select("TaskStatusID =" + appt.CustomFields["TaskStatus"].ToString());
			dr["TaskStatusName"] = statusRow[0]["TaskStatusName"];

            dr.EndEdit();
			dv.AllowNew = false;
        
		}

       
        
		/// <summary>
		/// Deletes the row at nRowIndex from the grid's DataView, opening AllowDelete only for this
		/// call. For example, with 5 rows, deleting index 4 first moves the position to 3 and then
		/// removes the row.
		/// </summary>
		private void DeleteCurRowOnGrid(int nRowIndex)
        {
            CurrencyManager dgCalendarManager = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, this.dgCalendarView.DataMember];

            System.Data.DataView dv = (System.Data.DataView)dgCalendarManager.List;
            dv.AllowDelete = true;
            // Mono's DataGrid stops following clicks for good when the last row goes while its current cell stands
            // on it: the cell steps up first.
            if (nRowIndex == dv.Count - 1)
                dgCalendarManager.Position = nRowIndex - 1;
            // DataView.Delete marks the underlying table row Deleted, or removes it if it was only
            // Added. The database is not touched here.
            dv.Delete(nRowIndex);
            dv.AllowDelete = false;
        }
       
        #endregion

		#region Common


        /// <summary>
        /// Creates a new event or appointment through the appointment dialog. The selected tree
        /// node decides the default all-day flag. On OK the record is inserted, linked to groups,
        /// and added to the grid after dsCA is reloaded; Cancel skips all database and grid work.
        /// </summary>
        public void AddNewAppointmentForm()
        {
            using (DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
            {
                IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = String.Empty;

                // Node 4 opens the dialog with a timed appointment; any other node opens it with
                // an all-day one.
                if (m_nCurrentSelectedNodeID == 4)
                {
                    newAppt.AllDay = false;
                }
                else
                {
                    newAppt.AllDay = true;
                }

                newAppt.Start = DateTime.Now;
                newAppt.End = DateTime.Now;

                // The storage is emptied and reattached to the scheduler control before the dialog
                // opens.
                this.schedulerStorage.Appointments.Clear();
                this.scheduleControl.Storage = this.schedulerStorage;

                using (IxroRix.PIM.Common.AppointmentForm.AppointmentForm fmAppointmentForm = new IxroRix.PIM.Common.AppointmentForm.AppointmentForm(scheduleControl, newAppt, false, true))
                {
                    string strValue = String.Empty;
                    // A new item starts with empty recurrence text.
                    fmAppointmentForm.RecurrenceInfo = strValue;

                    DialogResult result = (fmAppointmentForm.ShowDialog());
                    fmAppointmentForm.Dispose();
                    // DoEvents lets pending window messages run before the database work. The
                    // checked group list and recurrence text are read from the form after the
                    // dialog has closed.
                    Application.DoEvents();

                    string strListGroupResult = String.Empty;
                    strListGroupResult = fmAppointmentForm.ListCheckedGroup;
                    strValue = fmAppointmentForm.RecurrenceInfo;


                    // For example, a timed appointment always goes to group 4. An all-day event
                    // goes to group 3 when the parent node is not 3 or the insert group was 5;
                    // otherwise it keeps the current insert group.
                    if (result == DialogResult.OK)
                    {
                        //Tinh lai Group -> Nhap Vao
                        if (!newAppt.AllDay)
                        {
                            m_nCurrentInsertGroupID = 4;
                        }
                        else
                        {
                            if (m_nParentCurentNodeID != 3 || m_nCurrentInsertGroupID == 5)
                            {
                                m_nCurrentInsertGroupID = 3;
                            }
                        }

                        // Single quotes in the recurrence text become double quotes before
                        // storing, and EditAppointmentForm reverses this when it loads the text.
                        strValue = strValue.Replace("'", "\"");

                        int typeOfData = (newAppt.AllDay) ? (int)IxroRix.PIM.Main.MainForm.TypeOfData.EVENT : (int) IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT;
                        // An INSERT with id -1 returns the new record's id, and only a positive id
                        // leads to group links being written.
                        int nID = AppointmentCalendarTable(Calendar.UpdateDBType.INSERT, newAppt, 
                            (IxroRix.PIM.Main.MainForm.TypeOfData) typeOfData, strValue, -1);

                        if (nID > 0)
                        {
                            // GetGroup receives the insert group and the groups ticked in the
                            // dialog, and its result is what UpdateGroup stores for nID through
                            // daAppointmentGroup.
                            strListGroupResult = IxroRix.PIM.Common.PIMUtils.GetGroup(m_nCurrentInsertGroupID, strListGroupResult);
                            IxroRix.PIM.ScheduleViewMods.DataAccess.UpdateGroup(nID, strListGroupResult, this.daAppointmentGroup, this.oleDbConnection.ConnectionString);
                        }

                        // The shared dsCA is refreshed from the database first. The grid row is
                        // then built from newAppt, not from dsCA.
                        ReLoadData2StaticDataSet();
                        AddNewRowOnGrid_EventAppt(nID, newAppt, (IxroRix.PIM.Main.MainForm.TypeOfData)typeOfData);
                    }
                }

            }
        }

        /// <summary>
        /// Edits an event or appointment. It rebuilds a scheduler appointment from the
        /// CalendarAppointment row and restores the reminder, recurrence and ticked groups. On OK
        /// it updates the record, replaces the group links, reloads dsCA and rewrites the grid's
        /// current row.
        /// </summary>
        private void EditAppointmentForm(System.Data.DataRow dataRow, DevExpress.XtraScheduler.SchedulerControl scheduleControl)
        {
            using (DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
            {
                IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = String.Empty;

                // Every value is parsed from its string form, and DBNull.ToString gives an empty
                // string. A null in any of these columns therefore makes the Parse call throw
                // FormatException.
                bool bAllDay = Boolean.Parse(dataRow["AllDay"].ToString());
                string nDescription = dataRow["Description"].ToString();
                string nSubject = dataRow["Subject"].ToString();
                string nLocation = dataRow["Location"].ToString();
                int nLabel = Int32.Parse(dataRow["Label"].ToString());
                int nStatus = Int32.Parse(dataRow["Status"].ToString());
                DateTime dtStartTime = DateTime.Parse(dataRow["StartTime"].ToString());
                DateTime dtEndTime = DateTime.Parse(dataRow["EndTime"].ToString());
                TimeSpan dtDuration = TimeSpan.Parse(dataRow["Duration"].ToString());


                IxroRix.PIM.Common.PIMUtils.FillData2AppointmentObj(newAppt, bAllDay, nDescription, nSubject, nLocation, nLabel, nStatus,
                    dtStartTime, dtEndTime, dtDuration);

                // An empty ReminderInfo means no reminder, which matches what the add methods
                // store when HasReminder is false.
                if (dataRow["ReminderInfo"].ToString() != String.Empty)
                {
                    newAppt.HasReminder = true;
                    newAppt.Reminder.FromXml(dataRow["ReminderInfo"].ToString());
                }

                this.schedulerStorage.Appointments.Clear();
                this.scheduleControl.Storage = this.schedulerStorage;

                using (IxroRix.PIM.Common.AppointmentForm.AppointmentForm fmAppointmentForm = new IxroRix.PIM.Common.AppointmentForm.AppointmentForm(this.scheduleControl, newAppt, false, true))
                {
                    string strValue = String.Empty;

                    // Reverses the quote swap done on save: double quotes become single ones, then
                    // the text is trimmed and one single quote is stripped from each end. For
                    // example, text stored as "abc" comes back as abc.
                    strValue = dataRow["RecurrenceInfo"].ToString().Replace("\"", "'");
                    if (strValue.Length > 0)
                    {
                        strValue = strValue.Trim();
                        strValue = (strValue.Substring(0, 1) == "'") ? strValue.Substring(1, strValue.Length - 1) : strValue;
                        strValue = (strValue.Substring(strValue.Length - 1, 1) == "'") ? strValue.Substring(0, strValue.Length - 1) : strValue;
                        fmAppointmentForm.RecurrenceInfo = strValue;
                    }

                    // The record id is handed to the dialog and also used to read the current
                    // group ids from AppointmentGroup, which become the dialog's checked list.
                    int _CurEventID = Int32.Parse(dataRow["ID"].ToString());
                    fmAppointmentForm.CurEventID = _CurEventID;
                    //get String group from AppointmentGroup
                    fmAppointmentForm.ListCheckedGroup = IxroRix.PIM.Common.DBManipulate.GetString("SELECT GroupID FROM AppointmentGroup WHERE CalendarAppointmentID = " + _CurEventID.ToString(),
                        oleDbConnection);

                    DialogResult result = (fmAppointmentForm.ShowDialog());
                    string strListGroupResult = String.Empty;
                    strValue = fmAppointmentForm.RecurrenceInfo;
                    strListGroupResult = fmAppointmentForm.ListCheckedGroup;

                    fmAppointmentForm.Dispose();
                    Application.DoEvents();

                    if (result == DialogResult.OK)
                    {
                        //Tinh lai Group -> Nhap Vao
                        if (!newAppt.AllDay)
                        {
                            // A timed item moves to group 4, while an all-day item keeps the
                            // AVGroupID of its row as the insert group.
                            m_nCurrentInsertGroupID = 4;
                        }
                        else
                        {
                            m_nCurrentInsertGroupID = Int32.Parse(dataRow["AVGroupID"].ToString());
                        }

                        strValue = strValue.Replace("'", "\"");

                        int typeOfData = (newAppt.AllDay) ? (int) IxroRix.PIM.Main.MainForm.TypeOfData.EVENT : (int) IxroRix.PIM.Main.MainForm.TypeOfData.APPOINTMENT;
                        // The return value of UPDATE is not needed, because the id is already
                        // known as _CurEventID.
                        this.AppointmentCalendarTable(Calendar.UpdateDBType.UPDATE, newAppt, 
                            (IxroRix.PIM.Main.MainForm.TypeOfData) typeOfData, strValue, _CurEventID);

                        //Update Group First, and then ReLoad Data to StaticDataset
                        IxroRix.PIM.ScheduleViewMods.DataAccess.DeleteExitsApptGroup(_CurEventID, this.oleDbConnection.ConnectionString);
                        strListGroupResult = IxroRix.PIM.Common.PIMUtils.GetGroup(m_nCurrentInsertGroupID, strListGroupResult);
                        IxroRix.PIM.ScheduleViewMods.DataAccess.UpdateGroup(_CurEventID, strListGroupResult, this.daAppointmentGroup, this.oleDbConnection.ConnectionString);

                        ReLoadData2StaticDataSet();

                        //Update DataGrid
                        System.Data.DataRow[] drUpdate;
                        // The fresh row is looked up by ID in the reloaded dsCA. The grid is
                        // touched only if that row is found, and the values go into the grid's
                        // current row.
                        drUpdate = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Select("ID =" + _CurEventID.ToString());
                        if (drUpdate.GetUpperBound(0) >= 0)
                        {
                            UpdateCurRowOnGrid_EventAppt(drUpdate[0],
                                dgCalendarView.CurrentRowIndex);
                        }

                    }
                }
            }

        }

		/// <summary>
		/// Creates a note. After OK, the record is inserted as NOTE with no recurrence and linked
		/// to m_nCurrentInsertGroupID only. FillDataset and LoadGirdByTreeNodeID then refill the
		/// data and the grid instead of appending a single row.
		/// </summary>
		public void AddNewNoteForm()
		{
			using(DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
			{
				newAppt.Start = DateTime.Now;
				newAppt.End = DateTime.Now;

				this.schedulerStorage.Appointments.Clear();
				this.scheduleControl.Storage = this.schedulerStorage;

				using(IxroRix.PIM.Common.NotesForm.NoteForm fmNoteForm = new IxroRix.PIM.Common.NotesForm.NoteForm(scheduleControl, newAppt, false))
				{

					DialogResult result = (fmNoteForm.ShowDialog());
					fmNoteForm.Dispose();
					Application.DoEvents();

					if(result == DialogResult.OK)
					{
						int nID = this.AppointmentCalendarTable(Calendar.UpdateDBType.INSERT, newAppt, IxroRix.PIM.Main.MainForm.TypeOfData.NOTE,
							String.Empty, -1);
						if (nID > 0)
						{
							// AppointmentGroupTable gets a single group id here, unlike the
							// appointment path, which stores the group list from the dialog.
							AppointmentGroupTable(Calendar.UpdateDBType.INSERT, nID, m_nCurrentInsertGroupID, -1);
						}
						FillDataset();
						LoadGirdByTreeNodeID();
						ReLoadData2StaticDataSet();
					}
				}

			}
		}

		/// <summary>
		/// Edits a note in place. The row is rebuilt the same way as in EditAppointmentForm, but
		/// without reminder, recurrence or groups. After the update, the current grid row is
		/// rewritten with the event layout.
		/// </summary>
		private void EditNoteForm(System.Data.DataRow dataRow, DevExpress.XtraScheduler.SchedulerControl scheduleControl)
		{
			using(DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
			{

				bool bAllDay = Boolean.Parse(dataRow["AllDay"].ToString());
				string nDescription = dataRow["Description"].ToString();
				string nSubject = dataRow["Subject"].ToString();
				string nLocation = dataRow["Location"].ToString();
				int nLabel = Int32.Parse(dataRow["Label"].ToString());
				int nStatus = Int32.Parse(dataRow["Status"].ToString());
				DateTime dtStartTime = DateTime.Parse(dataRow["StartTime"].ToString());
				DateTime dtEndTime = DateTime.Parse(dataRow["EndTime"].ToString());
				TimeSpan dtDuration = TimeSpan.Parse(dataRow["Duration"].ToString());
				int _CurEventID = Int32.Parse(dataRow["ID"].ToString());


				IxroRix.PIM.Common.PIMUtils.FillData2AppointmentObj(newAppt, bAllDay, nDescription, nSubject, nLocation, nLabel, nStatus,
					dtStartTime, dtEndTime, dtDuration);


				this.schedulerStorage.Appointments.Clear();
				this.scheduleControl.Storage = this.schedulerStorage;

				using(IxroRix.PIM.Common.NotesForm.NoteForm fmNoteForm = new IxroRix.PIM.Common.NotesForm.NoteForm(scheduleControl, newAppt, false))
				{
					string strValue = String.Empty;

					DialogResult result = (fmNoteForm.ShowDialog());
					fmNoteForm.Dispose();
					Application.DoEvents();

					if(result == DialogResult.OK)
					{

						AppointmentCalendarTable(Calendar.UpdateDBType.UPDATE, newAppt,
							IxroRix.PIM.Main.MainForm.TypeOfData.NOTE, String.Empty, _CurEventID);
						
						ReLoadData2StaticDataSet();

						//Update DataGrid
						System.Data.DataRow[] drUpdate;
						drUpdate = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Select("ID =" + _CurEventID.ToString());
						if (drUpdate.GetUpperBound(0) >= 0)
						{
							UpdateCurRowOnGrid_EventAppt(drUpdate[0],
								dgCalendarView.CurrentRowIndex);
						}
					}
				}
			}

		}

		/// <summary>
		/// Creates a task. Priority and TaskStatus are scheduler custom fields mapped to the
		/// CalendarAppointment columns of the same names, and the mapping is ensured before the
		/// storage is attached and the appointment created. On OK the record is inserted as TASK
		/// and linked to the insert group, and the grid is refilled.
		/// </summary>
		public void AddNewTaskForm()
		{
			this.schedulerStorage.Appointments.Clear();

			//Mapping CustomFields with Priority and TaskStatus columns in CalendarAppointment of database
			if (this.schedulerStorage.Appointments.CustomFieldMappings["Priority"] == null)
			{
				// Both mappings are always added together, so checking the Priority entry alone
				// keeps either of them from being added twice.
				this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Priority", "Priority"));
				this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("TaskStatus", "TaskStatus"));
			}
			
			this.scheduleControl.Storage = this.schedulerStorage;
			
			using(DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
			{
                IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = String.Empty;
								
				newAppt.Start = DateTime.Now;
				newAppt.End = DateTime.Now;
				// Both values start at 0, and the grid code later looks these ids up in
				// TaskPriority and TaskStatus to get the names it shows.
				newAppt.CustomFields["Priority"] = 0;
				newAppt.CustomFields["TaskStatus"] = 0;

				using(IxroRix.PIM.Common.TaskForm.TaskForm fmTaskForm = new IxroRix.PIM.Common.TaskForm.TaskForm(scheduleControl, newAppt, false))
				{

					DialogResult result = (fmTaskForm.ShowDialog());
					fmTaskForm.Dispose();
					Application.DoEvents();

					if(result == DialogResult.OK)
					{

						int nID = this.AppointmentCalendarTable(Calendar.UpdateDBType.INSERT, newAppt,
							IxroRix.PIM.Main.MainForm.TypeOfData.TASK, String.Empty, -1);
						if (nID > 0)
						{
							AppointmentGroupTable(Calendar.UpdateDBType.INSERT, nID, m_nCurrentInsertGroupID, -1);
						}
						FillDataset();
						LoadGirdByTreeNodeID();
						ReLoadData2StaticDataSet();
					}
				}

			}
		}

		/// <summary>
		/// Edits a task. It ensures the same custom field mapping and copies the row's Priority and
		/// TaskStatus into CustomFields along with the other values. On OK it updates the record
		/// and rewrites the current grid row in whichever layout the grid is showing.
		/// </summary>
		private void EditTaskForm(System.Data.DataRow dataRow, DevExpress.XtraScheduler.SchedulerControl scheduleControl)
		{
			this.schedulerStorage.Appointments.Clear();

			//Mapping CustomFields with Priority and TaskStatus columns in CalendarAppointment of database
			if (this.schedulerStorage.Appointments.CustomFieldMappings["Priority"] == null)
			{
				this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Priority", "Priority"));
				this.schedulerStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("TaskStatus", "TaskStatus"));
			}

			this.scheduleControl.Storage = this.schedulerStorage;
			
			using(DevExpress.XtraScheduler.Appointment newAppt = this.schedulerStorage.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal))
			{
                IxroRix.PIM.ScheduleViewMods.DataAccess.m_strListCheckedGroup = String.Empty;


				bool bAllDay = Boolean.Parse(dataRow["AllDay"].ToString());
				string nDescription = dataRow["Description"].ToString();
				string nSubject = dataRow["Subject"].ToString();
				string nLocation = dataRow["Location"].ToString();
				int nLabel = Int32.Parse(dataRow["Label"].ToString());
				int nStatus = Int32.Parse(dataRow["Status"].ToString());
				DateTime dtStartTime = DateTime.Parse(dataRow["StartTime"].ToString());
				DateTime dtEndTime = DateTime.Parse(dataRow["EndTime"].ToString());
				TimeSpan dtDuration = TimeSpan.Parse(dataRow["Duration"].ToString());
				int _CurEventID = Int32.Parse(dataRow["ID"].ToString());
				int nTaskStatus = Int32.Parse(dataRow["TaskStatus"].ToString());
				int nPriority = Int32.Parse(dataRow["Priority"].ToString());

				IxroRix.PIM.Common.PIMUtils.FillData2AppointmentObj(newAppt, bAllDay, nDescription, nSubject, nLocation, nLabel, nStatus,
					dtStartTime, dtEndTime, dtDuration);

				// The ids must be in CustomFields before the dialog opens, so the task form shows
				// the stored priority and status.
				newAppt.CustomFields["Priority"] = nPriority;
				newAppt.CustomFields["TaskStatus"] = nTaskStatus;

				if(dataRow["ReminderInfo"].ToString() != String.Empty)
				{
					newAppt.HasReminder = true;
					newAppt.Reminder.FromXml(dataRow["ReminderInfo"].ToString());
				}

				using(IxroRix.PIM.Common.TaskForm.TaskForm fmTaskForm = new IxroRix.PIM.Common.TaskForm.TaskForm(scheduleControl, newAppt, false))
				{

					DialogResult result = (fmTaskForm.ShowDialog());
					fmTaskForm.Dispose();
					Application.DoEvents();

					if(result == DialogResult.OK)
					{
						this.AppointmentCalendarTable(Calendar.UpdateDBType.UPDATE, newAppt,
							IxroRix.PIM.Main.MainForm.TypeOfData.TASK, String.Empty, _CurEventID);

						ReLoadData2StaticDataSet();

						//Update DataGrid
						System.Data.DataRow[] drUpdate;
						drUpdate = IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.Select("ID =" + _CurEventID.ToString());
						// Outside the task layout, columns 12 and 13, which
						// UpdateCurRowOnGrid_EventAppt skips, get the priority and status names,
						// and the event layout writes the rest. In the task layout,
						// UpdateCurRowOnGrid_Task writes everything.
						if (drUpdate.GetUpperBound(0) >= 0 && curGridStyle != GridStyle.TASK)
						{
							dgCalendarView[dgCalendarView.CurrentRowIndex, 12] = IxroRix.PIM.Main.MainForm.dsCA.TaskPriority.Select("TaskPriorityID =" + drUpdate[0]["Priority"])[0]["TaskPriorityName"];
							dgCalendarView[dgCalendarView.CurrentRowIndex, 13] = IxroRix.PIM.Main.MainForm.dsCA.TaskStatus.Select("TaskStatusID =" + drUpdate[0]["TaskStatus"])[0]["TaskStatusName"];
							UpdateCurRowOnGrid_EventAppt(drUpdate[0], dgCalendarView.CurrentRowIndex);
						}
						else if (drUpdate.GetUpperBound(0) >= 0)
						{
							UpdateCurRowOnGrid_Task(drUpdate[0],
								dgCalendarView.CurrentRowIndex);
						}
					}
				}
			}
		}
		

        /// <summary>
        /// Refreshes the shared static MainForm.dsCA from the database through three adapters:
        /// appointments, appointment-group links and calendar groups. Every edit path calls this
        /// after its database write and before it touches the grid.
        /// </summary>
        private void ReLoadData2StaticDataSet()
        {

            // Pending window messages are handled before the fills start.
            Application.DoEvents();
            
            // BeginLoadData turns off notifications, index maintenance and constraint checks while
            // the adapter fills the table. EndLoadData turns them back on and checks the
            // constraints, throwing if a loaded row breaks one.
            IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.BeginLoadData();
            IxroRix.PIM.Common.PIMUtils.FillData(this.daCA, IxroRix.PIM.Main.MainForm.dsCA);
            IxroRix.PIM.Main.MainForm.dsCA.CalendarAppointment.EndLoadData();

            IxroRix.PIM.Main.MainForm.dsCA.AppointmentGroup.BeginLoadData();
            IxroRix.PIM.Common.PIMUtils.FillData(this.daAppointmentGroup, IxroRix.PIM.Main.MainForm.dsCA);
            IxroRix.PIM.Main.MainForm.dsCA.AppointmentGroup.EndLoadData();

            IxroRix.PIM.Main.MainForm.dsCA.CalendarGroup.BeginLoadData();
            IxroRix.PIM.Common.PIMUtils.FillData(this.daCalendarGroup, IxroRix.PIM.Main.MainForm.dsCA);
            IxroRix.PIM.Main.MainForm.dsCA.CalendarGroup.EndLoadData();

            // AcceptChanges marks every loaded row Unchanged, so a later adapter Update does not
            // send any of them back as pending changes.
            IxroRix.PIM.Main.MainForm.dsCA.AcceptChanges();
        }
		#endregion
	}
}
