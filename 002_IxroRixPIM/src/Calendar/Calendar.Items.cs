/*
 * Builds the queries and row filters behind the calendar list, opens the matching edit form for a
 * row, moves items into, out of and out of the recycle bin, and writes appointment and group-link
 * rows. GetSeLectSQL produces the SELECT for a group type, and FilterDataView then narrows
 * dvCalendar using the columns that SELECT yields (GroupId, InYear, InMonth, DoneTask,
 * TypeOfData). Delete, restore and save all work on the shared MainForm.dsCA dataset through daCA
 * and daAppointmentGroup, and most of them reload CalendarAppointment after writing to the
 * database. Before AppointmentCalendarTable writes a row it calls GetInsertGroup, which sets
 * m_nCurrentInsertGroupID; that value becomes the row's AVGroupID.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using IxroRix.PIM.Main;
using IxroRix.PIM.Common;
using IxroRix.PIM.DataAccessLayer;
using DevExpress.XtraScheduler;

namespace IxroRix.PIM.Calendar
{
    public partial class Calendar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Joins a shared column list with a FROM/WHERE tail chosen by the group type and always
        /// ends with ORDER BY ID. With CALENDAR the query uses inner joins through
        /// AppointmentGroup, so an appointment appears once per group it is linked to, and
        /// appointments with no link are left out. The recycle variants read only rows flagged
        /// Deleted and return no group columns.
        /// </summary>
        private string GetSeLectSQL(GroupType _groupType)
        {
            System.Text.StringBuilder sbSelectSQL = new System.Text.StringBuilder();
            // InMonth and InYear are computed from StartTime so that FilterDataView's
            // EVENT_BY_DATE case can filter on them without parsing dates in the view.
            sbSelectSQL.Append(@"SELECT CalendarAppointment.AllDay,
							CalendarAppointment.DateModify,CalendarAppointment.DateAdd,
							CalendarAppointment.EndTime,
							CalendarAppointment.StartTime,
							Month(CalendarAppointment.StartTime) As InMonth,
							Year(CalendarAppointment.StartTime) As InYear,
							CalendarAppointment.Description,
							CalendarAppointment.RepeatString,
							CalendarAppointment.DoneTask,
							CalendarAppointment.EventType, CalendarAppointment.ID, CalendarAppointment.Label, 
							CalendarAppointment.Location,CalendarAppointment.Duration, CalendarAppointment.AVGroupID,
							CalendarAppointment.RecurrenceInfo, CalendarAppointment.ReminderInfo, CalendarAppointment.Status, 
							CalendarAppointment.Subject,CalendarAppointment.Priority,CalendarAppointment.TaskStatus,CalendarAppointment.TypeOfData ");

            switch (_groupType)
            {
                case GroupType.CALENDAR:
                    // DDiff is the number of whole days from now to EndTime, so an item ending two
                    // days from now gives 2 and an item that already ended gives a negative
                    // number. TaskStatus and TaskPriority are left-joined because non-task rows
                    // store -1 there (see AppointmentCalendarTable), and those rows must still
                    // appear with null names.
                    sbSelectSQL = sbSelectSQL.Append(@",DateDiff('d',Now,CalendarAppointment.EndTime) As DDiff , TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName,CalendarGroup.GroupID,CalendarGroup.GroupParentID 
												FROM ((((CalendarAppointment 
												INNER JOIN  AppointmentGroup	ON CalendarAppointment.ID = AppointmentGroup.CalendarAppointmentID)
						 						INNER JOIN  CalendarGroup		ON CalendarGroup.GroupID = AppointmentGroup.GroupID)
						 						LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
						 						LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
												WHERE Deleted = False ");

                    break;

                case GroupType.REGBIN:
                    // Shows every soft-deleted item of any type and drops the Deleted = False
                    // condition used by the normal views.
                    sbSelectSQL = sbSelectSQL.Append(@",TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName 
									FROM  ((CalendarAppointment
							 		LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
							 		LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
									WHERE Deleted = true");
                    break;

                case GroupType.RECYCLE_APPT:
                    // Like REGBIN, but only deleted rows with TypeOfData 4 are kept.
                    sbSelectSQL = sbSelectSQL.Append(@",TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName 
									FROM  ((CalendarAppointment
							 		LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
							 		LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
									WHERE Deleted = true AND TypeOfData = 4");
                    break;

                case GroupType.RECYCLE_EVENT:
                    // Deleted rows with TypeOfData 0 only.
                    sbSelectSQL = sbSelectSQL.Append(@",TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName 
									FROM  ((CalendarAppointment
							 		LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
							 		LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
									WHERE Deleted = true AND TypeOfData = 0");
                    break;

                case GroupType.RECYCLE_NOTE:
                    // Deleted rows with TypeOfData 1 only.
                    sbSelectSQL = sbSelectSQL.Append(@",TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName 
									FROM  ((CalendarAppointment
							 		LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
							 		LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
									WHERE Deleted = true AND TypeOfData = 1");
                    break;

                case GroupType.RECYCLE_TASK:
                    // Deleted rows with TypeOfData 2 only.
                    sbSelectSQL = sbSelectSQL.Append(@",TaskStatus.TaskStatusName,TaskPriority.TaskPriorityName 
									FROM  ((CalendarAppointment
							 		LEFT JOIN  TaskStatus			ON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID) 
							 		LEFT JOIN  TaskPriority		ON CalendarAppointment.Priority = TaskPriority.TaskPriorityID)
									WHERE Deleted = true AND TypeOfData = 2");
                    break;
            }

            // A stable ID order keeps grid positions in a predictable order from one reload to the
            // next.
            sbSelectSQL = sbSelectSQL.Append(" ORDER BY CalendarAppointment.ID");

            return sbSelectSQL.ToString();
        }

        /// <summary>
        /// Turns m_nGroupType into a DataView filter expression and applies it to dvCalendar. Date
        /// values are written as #...# literals from DBManipulate.ToDateLiteral, and group IDs are
        /// compared with the numeric values of GroupType members, so the built-in group IDs share
        /// their numbers with that enum.
        /// </summary>
        private void FilterDataView()
        {
            string sqlSearch = string.Empty;
            string strEventGroupID = string.Empty;
            switch (m_nGroupType)
            {
                case GroupType.CALENDAR:
                    // An always-true expression shows every row the CALENDAR query loaded.
                    sqlSearch = "1=1";
                    break;

                case GroupType.UPCOMING:
                    // Hides TypeOfData 1 rows. It keeps items that start now or later, and also
                    // any unfinished TypeOfData 2 row whatever its date, so overdue open tasks
                    // still show here.
                    sqlSearch = "TypeOfData <> 1 AND (StartTime>=#" + DBManipulate.ToDateLiteral(System.DateTime.Now) + "#  OR ( DoneTask = false AND TypeOfData = 2))";

                    break;

                case GroupType.APPOINTMENTS:
                    // Only rows that are not all-day and that sit directly in the Appointments
                    // group, whose ID equals the enum value.
                    sqlSearch = "AllDay = false AND GroupID = " + Convert.ToInt32(GroupType.APPOINTMENTS).ToString();
                    break;

                case GroupType.EVENTS:
                    // All-day rows in the Events group or in any direct child group of it. For
                    // example, if the children are 12 and 15 the expression ends "GroupId IN
                    // (E,12,15)", where E is the Events value. With no children it ends "IN (E)".
                    sqlSearch = " AllDay = true AND GroupId IN (" +
                        Convert.ToInt32(GroupType.EVENTS).ToString();

                    strEventGroupID = GetListEventGroupID();
                    if (strEventGroupID != string.Empty)
                    {
                        sqlSearch = sqlSearch + "," + strEventGroupID + ")";
                    }
                    else
                    {
                        sqlSearch = sqlSearch + ")";
                    }
                    break;

                case GroupType.EVENT_BY_DATE:
                    // With no year and no month chosen, "1=-1" matches nothing, so the list is
                    // empty. Otherwise the Events filter is built and narrowed by the year and
                    // month parts that are set.
                    if (m_strEventByDateYear.Length == 0 && m_strEventByDateMonth.Length == 0)
                    {
                        sqlSearch = "1=-1";
                        break;
                    }
                    sqlSearch = " AllDay = true AND GroupId IN (" +
                        Convert.ToInt32(GroupType.EVENTS).ToString();

                    strEventGroupID = GetListEventGroupID();
                    if (strEventGroupID != string.Empty)
                    {
                        sqlSearch = sqlSearch + "," + strEventGroupID + ")";
                    }
                    else
                    {
                        sqlSearch = sqlSearch + ")";
                    }
                    if (m_strEventByDateYear != string.Empty)
                    {
                        // The year and month strings are inserted as they are, so they must hold
                        // plain numbers. For example, month "3" adds " AND InMonth = 3".
                        sqlSearch = sqlSearch + " AND InYear = " + m_strEventByDateYear;
                    }
                    if (m_strEventByDateMonth != string.Empty)
                    {
                        sqlSearch = sqlSearch + " AND InMonth = " + m_strEventByDateMonth;
                    }
                    break;

                // TASK and TASK_UNDONE both show only unfinished TypeOfData 2 rows.
                case GroupType.TASK:
                case GroupType.TASK_UNDONE:
                    sqlSearch = "DoneTask = false AND TypeOfData = 2";
                    break;

                case GroupType.TASK_DONE:
                    sqlSearch = "DoneTask = true AND TypeOfData = 2";

                    break;

                case GroupType.NOTES:
                    {
                        // The NoteLastDays registry value limits how old the notes shown can be.
                        // If it is missing or "0", all notes in the Notes group are shown.
                        // Otherwise it must parse as an integer: for "7", only notes whose
                        // StartTime is within the last seven days are shown.
                        IxroRix.PIM.Common.Registry reg = new Registry();
                        object objAutoDelete = reg.GetValue("Calendar", "NoteLastDays");
                        if (objAutoDelete == null || objAutoDelete.Equals("0")) 
                        {							
							sqlSearch = "GroupId = " +
                            Convert.ToInt32(GroupType.NOTES).ToString();
						}
						else 
						{
							System.DateTime dt = System.DateTime.Now;
							dt = dt.AddDays(-int.Parse(objAutoDelete.ToString()));
							string sqlDate = DBManipulate.ToDateLiteral(dt);
							sqlSearch = "GroupId = " +
									Convert.ToInt32(GroupType.NOTES).ToString() +
									" AND StartTime >=#" + sqlDate + "#";
						}
                        break;
					}
                case GroupType.FINANCES:
                    // sqlSearch stays empty here and for REGBIN, and an empty RowFilter shows
                    // every loaded row. For REGBIN, the deleted-only SELECT already limits what
                    // was loaded.
                    m_nGroupType = GroupType.FINANCES;
                    break;

                case GroupType.REGBIN:
                    break;

                default:
                    // Any other value is a group node the user made, filtered by the selected
                    // node's ID. Under parent node 6 only unfinished items are shown, matching
                    // EditForms, which opens the task form under that parent.
                    if (m_nParentCurentNodeID == 6)
                    {
                        sqlSearch = "DoneTask = false AND GroupId = " + m_nCurrentSelectedNodeID;
                    }
                    else
                    {
                        sqlSearch = "GroupId = " + m_nCurrentSelectedNodeID;
                    }
                    break;
            }
            try
            {
                // A bad expression makes the RowFilter assignment throw, and the user sees the
                // message as a warning.
                dvCalendar.RowFilter = sqlSearch;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the IDs of the direct child groups of Events as a comma-separated list, for
        /// example "12,15", taken from the shared dataset's CalendarGroup table. It returns an
        /// empty string when there are none. Grandchild groups are not included.
        /// </summary>
        private string GetListEventGroupID()
        {
            CalendarData.CalendarGroupDataTable cgDataTable = null;
            cgDataTable = MainForm.dsCA.CalendarGroup;
            DataRow[] drArray = cgDataTable.Select("GroupParentID = " + Convert.ToInt32(GroupType.EVENTS).ToString());
            string strID = string.Empty;
            foreach (DataRow dr in drArray)
            {
                strID = strID == string.Empty ? dr["GroupID"].ToString() : strID + "," + dr["GroupID"].ToString();
            }
            return strID;
        }

        /// <summary>
        /// Picks the group that a new or edited item goes into, from the selected tree node and the
        /// item's AllDay flag, and stores it in m_nCurrentInsertGroupID. An all-day item saved
        /// under Appointments goes to Events, and a timed item saved under Events or a child event
        /// group goes to Appointments.
        /// </summary>
        private void GetInsertGroup(Appointment apt)
        {
            switch (m_nCurrentSelectedNodeID)
            {
                case (int)GroupType.EVENTS:
                case (int)GroupType.EVENT_BY_DATE:
                    m_nCurrentInsertGroupID = m_nCurrentSelectedNodeID;
                    if (apt.AllDay == false) m_nCurrentInsertGroupID = (int)GroupType.APPOINTMENTS;
                    break;

                case (int)GroupType.APPOINTMENTS:
                    m_nCurrentInsertGroupID = m_nCurrentSelectedNodeID;
                    if (apt.AllDay == true) m_nCurrentInsertGroupID = (int)GroupType.EVENTS;

                    break;

                case (int)GroupType.NOTES:
                    m_nCurrentInsertGroupID = (int)GroupType.NOTES;
                    break;

                case (int)GroupType.TASK:
                    m_nCurrentInsertGroupID = (int)GroupType.TASK;
                    break;

                case (int)GroupType.UPCOMING:
                case (int)GroupType.TASK_UNDONE:
                case (int)GroupType.TASK_DONE:
                    // For these views the field keeps whatever value an earlier call left in it.
                    break;
                default:
                    m_nCurrentInsertGroupID = m_nCurrentSelectedNodeID;
                    if (IsEvent() && apt.AllDay == false) m_nCurrentInsertGroupID = (int)GroupType.APPOINTMENTS;
                    break;
            }
        }

        /// <summary>
        /// Gets the data row behind grid row nRow and opens the edit form that matches the current
        /// view. In the mixed CALENDAR and UPCOMING views the row's own TypeOfData decides the
        /// form, and a value that matches no case opens nothing. The temporary SchedulerControl is
        /// handed to the form and disposed when the using block ends.
        /// </summary>
        private void EditForms(int nRow)
        {
            using (SchedulerControl sc = new SchedulerControl())
            {
                DataRow drSource = SetDataFromDataGridToDataRowWhenDoubleClick(nRow);
                switch (m_nGroupType)
                {
                    case GroupType.CALENDAR:
                    case GroupType.UPCOMING:
                        MainForm.TypeOfData _typeOfData = (MainForm.TypeOfData)int.Parse(drSource["TypeOfData"].ToString());
                        switch (_typeOfData)
                        {
                            case MainForm.TypeOfData.EVENT:
                            case MainForm.TypeOfData.APPOINTMENT:
                                EditAppointmentForm(drSource, sc);
                                break;

                            case MainForm.TypeOfData.NOTE:
                                EditNoteForm(drSource, sc);
                                break;
                            case MainForm.TypeOfData.TASK:
                                EditTaskForm(drSource, sc);
                                break;
                        }
                        break;
                    case GroupType.EVENTS:
                    case GroupType.APPOINTMENTS:
                    case GroupType.EVENT_BY_DATE:
                        EditAppointmentForm(drSource, sc);
                        break;

                    case GroupType.NOTES:
                        EditNoteForm(drSource, sc);
                        break;

                    case GroupType.TASK:
                    case GroupType.TASK_DONE:
                    case GroupType.TASK_UNDONE:
                    case GroupType.TASK_ALL:
                        EditTaskForm(drSource, sc);
                        break;

                    case GroupType.FINANCES:
                        break;

                    case GroupType.REGBIN:
                        break;

                    case GroupType.RECYCLE_APPT:
                    case GroupType.RECYCLE_EVENT:
                    case GroupType.RECYCLE_TASK:
                    case GroupType.RECYCLE_NOTE:
                    default:
                        // Recycle views and user groups open the task form under parent node 6 and
                        // the appointment form everywhere else.
                        if (m_nParentCurentNodeID == 6)
                        {
                            EditTaskForm(drSource, sc);
                        }
                        else
                        {
                            EditAppointmentForm(drSource, sc);
                        }
                        break;
                }
            }


        }

        /// <summary>
        /// After the user confirms, it does the database work through MoveData2RecycleBin first and
        /// then removes the selected rows from the grid. It then selects a neighbouring row, or
        /// clears the detail pane when nothing is left.
        /// </summary>
        private void DeleteForms()
        {

            string strConfirm = "Deleted selected item(s)?";
            DialogResult drConfirm = MessageBox.Show(strConfirm, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (drConfirm == DialogResult.Yes)
            {
                this.MoveData2RecycleBin();

                ArrayList rows = GetSelectedRowsOnDataGird(this.dgCalendarView);

                // Stays -1 when no row is selected, and that leads to ResetCurInfo below.
                int i = -1;
                // Rows are removed from the highest position down so that the indexes still to be
                // removed do not shift. When the loop ends, i holds the index from rows[0].
                for (int j = rows.Count - 1; j >= 0; j--)
                {
                    i = int.Parse(rows[j].ToString());
                    DeleteCurRowOnGrid(i);
                }

                // Moves the selection to the row just above the removed one. For example, when
                // rows 3 and 5 are removed, i ends as 3 and row 2 is selected.
                if ((i - 1) >= 0)
                {
                    dgCalendarView.Select(i - 1);
                    ShowCurInfo(i - 1);
                }
                else
                {
                    // When index 0 was removed, the first remaining row takes its place, if the
                    // bound view still has any rows.
                    if (i == 0)
                    {
                        CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dgCalendarView.DataSource, dgCalendarView.DataMember];
                        DataView dv = (DataView)cm.List;

                        if (dv.Count > 0)
                        {
                            dgCalendarView.Select(i);
                            ShowCurInfo(i);
                        }
                        else
                        {
                            ResetCurInfo(false);
                        }
                    }
                    else
                    {
                        ResetCurInfo(false);
                    }
                }
            }
        }

        /// <summary>
        /// Outside the recycle bin it soft-deletes the selected items by setting Deleted = true,
        /// then reloads CalendarAppointment from daCA. Inside the recycle bin it removes them from
        /// the grid and deletes them permanently, along with their AppointmentGroup links. Column 1
        /// of the grid holds the item ID. Nothing runs when no row is selected, so an empty "IN ()"
        /// list is never sent.
        /// </summary>
        private void MoveData2RecycleBin()
        {
            ArrayList rows = GetSelectedRowsOnDataGird(this.dgCalendarView);

            //gui du lieu vao thung rac
            if (m_nGroupType != GroupType.REGBIN)
            {
                if (rows.Count > 0)
                {
                    int i = -1;
                    string deleteStr = string.Empty;
                    for (int j = rows.Count - 1; j >= 0; j--)
                    {
                        // Builds the ID list in reverse order of the selection. For example,
                        // selected rows with IDs 4 and 8 give "8,4".
                        i = (int)dgCalendarView[(int)rows[j], 1];
                        deleteStr = deleteStr == string.Empty ? i.ToString() : deleteStr + "," + i.ToString();
                    }
                    DBManipulate.ExecuteQuery("UPDATE CalendarAppointment SET Deleted = true WHERE ID IN (" + deleteStr + ")", oleDbConnection.ConnectionString);
                    // Clearing before Fill makes the shared table match the database again after
                    // the UPDATE. BeginLoadData and EndLoadData suspend notifications and
                    // constraint checks while the rows load.
                    MainForm.dsCA.CalendarAppointment.Clear();
                    MainForm.dsCA.CalendarAppointment.BeginLoadData();
                    daCA.Fill(MainForm.dsCA.CalendarAppointment);
                    MainForm.dsCA.CalendarAppointment.EndLoadData();
                }
            }
            //xoa vinhh vien du lieu
            else if (m_nGroupType == GroupType.REGBIN)
            {
                if (rows.Count > 0)
                {
                    int i = -1;
                    string deleteStr = string.Empty;
                    for (int j = rows.Count - 1; j >= 0; j--)
                    {
                        i = (int)dgCalendarView[(int)rows[j], 1];
                        deleteStr = deleteStr == string.Empty ? i.ToString() : deleteStr + "," + i.ToString();
                        DeleteCurRowOnGrid(int.Parse(rows[j].ToString()));
                    }
                    // The appointment rows and their group links are removed in two separate
                    // statements, using the same ID list.
                    DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE ID IN (" + deleteStr + ")", oleDbConnection.ConnectionString);
                    DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (" + deleteStr + ")", oleDbConnection.ConnectionString);
                }
            }
        }

        /// <summary>
        /// Works only in the recycle bin view. It clears the Deleted flag on the selected items,
        /// removes them from the bin's grid, reloads the shared CalendarAppointment table and then
        /// calls FillDataset. Any exception in the block is caught and shown as a warning instead
        /// of the success message.
        /// </summary>
        private void RestoreDataFromRecycleBin()
        {
            if (m_nGroupType == GroupType.REGBIN)
            {
                ArrayList rows = GetSelectedRowsOnDataGird(this.dgCalendarView);

                int i = 0;
                if (rows.Count > 0)
                {
                    try
                    {
                        int j = -1;
                        string restoreStr = string.Empty;
                        for (int k = rows.Count - 1; k >= 0; k--)
                        {
                            j = (int)dgCalendarView[(int)rows[k], 1];
                            restoreStr = restoreStr == string.Empty ? j.ToString() : restoreStr + "," + j.ToString();
                            DeleteCurRowOnGrid(int.Parse(rows[k].ToString()));
                        }
                        DBManipulate.ExecuteQuery("UPDATE CalendarAppointment SET Deleted = false WHERE ID IN (" + restoreStr + ")", oleDbConnection.ConnectionString);

                        MainForm.dsCA.CalendarAppointment.Clear();
                        MainForm.dsCA.CalendarAppointment.BeginLoadData();
                        daCA.Fill(MainForm.dsCA.CalendarAppointment);
                        MainForm.dsCA.CalendarAppointment.EndLoadData();

                        FillDataset();

                        MessageBox.Show(rows.Count.ToString() + " item(s) restored successfully.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    catch
                    {
                        MessageBox.Show(i.ToString() + " item(s) restored successfully. An error occurred during restore", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }

        }

        /// <summary>
        /// Counts the soft-deleted items and stops when there are none or when the user declines.
        /// Otherwise it permanently deletes them and clears the rows of the grid's bound table.
        /// </summary>
        public void EmptyRecycleBin()
        {
            object objCnt = DBManipulate.ExecuteScalar("SELECT Count(*) FROM CalendarAppointment WHERE Deleted = true", oleDbConnection.ConnectionString);
            // A null scalar result is treated as a count of zero.
            int nCnt = objCnt == null ? 0 : int.Parse(objCnt.ToString());
            if (nCnt > 0)
            {
                if (DialogResult.No == MessageBox.Show("Are you sure you want to delete " + nCnt.ToString() + " items?", "IxroRix.PIM", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
            }
            else
            {
                MessageBox.Show("Recycle Bin is empty.", "IxroRix.PIM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The links must be removed first, because the subquery finds their IDs through the
            // CalendarAppointment rows that the next statement deletes.
            DBManipulate.ExecuteQuery("DELETE FROM AppointmentGroup WHERE CalendarAppointmentID IN (SELECT ID FROM CalendarAppointment WHERE Deleted = true)", oleDbConnection.ConnectionString);
            DBManipulate.ExecuteQuery("DELETE FROM CalendarAppointment WHERE Deleted = true", oleDbConnection.ConnectionString);

            ((DataTable)dgCalendarView.DataSource).Rows.Clear();
        }

        /// <summary>
        /// Inserts, updates or deletes one CalendarAppointment row through the shared dataset and
        /// daCA, and marks the data as changed in every case. INSERT returns m_nIdentity, the ID
        /// read back after the adapter update. UPDATE returns nID when the row exists and -1 when
        /// it does not. DELETE always returns -1. AppointmentGroup links are handled separately by
        /// AppointmentGroupTable.
        /// </summary>
        private int AppointmentCalendarTable(UpdateDBType typeOfAction, Appointment apt, MainForm.TypeOfData _typeOfData, string strRecurrenceInfo, int nID)
        {
            int nResult = -1;
            m_blIsDataChange = true;
            switch (typeOfAction)
            {
                case UpdateDBType.INSERT:
                    {
                        // Must run before the row is filled, because m_nCurrentInsertGroupID
                        // becomes AVGroupID.
                        GetInsertGroup(apt);

                        DataRow dr = MainForm.dsCA.CalendarAppointment.NewRow();
                        // A new task is always stored as not all-day and not done, whatever the
                        // appointment says.
                        if (_typeOfData == MainForm.TypeOfData.TASK)
                        {
                            dr["AllDay"] = false;
                            dr["DoneTask"] = false;
                        }
                        else
                        {
                            dr["AllDay"] = apt.AllDay;
                        }

                        dr["DateModify"] = System.DateTime.Now.Date;
                        dr["Description"] = apt.Description;

                        // Notes keep only the date part of Start and End, with the time of day
                        // dropped.
                        if (_typeOfData == MainForm.TypeOfData.NOTE)
                        {
                            dr["StartTime"] = apt.Start.Date;
                            dr["EndTime"] = apt.End.Date;
                        }
                        else
                        {
                            dr["StartTime"] = apt.Start;
                            dr["EndTime"] = apt.End;
                        }
                        dr["AVGroupID"] = m_nCurrentInsertGroupID;
                        dr["EventType"] = (short)apt.Type;
                        dr["Label"] = (short)apt.LabelId;
                        dr["Location"] = apt.Location;
                        dr["RecurrenceInfo"] = strRecurrenceInfo;
                        dr["Status"] = (short)apt.StatusId;
                        dr["Subject"] = apt.Subject;
                        dr["DateAdd"] = System.DateTime.Now.Date;
                        dr["Duration"] = apt.Duration.ToString();
                        dr["TypeOfData"] = (short)_typeOfData;
                        // Without a reminder, ReminderInfo stays DBNull in the new row.
                        if (apt.Reminder != null)
                        {
                            dr["ReminderInfo"] = apt.Reminder.ToXml();
                        }
                        if (_typeOfData == MainForm.TypeOfData.TASK)
                        {
                            // Priority and status for tasks come from the appointment's custom
                            // fields and must parse as short. Other item types get -1, which
                            // matches no lookup row in the SELECT's left joins.
                            dr["Priority"] = short.Parse(apt.CustomFields["Priority"].ToString());
                            dr["TaskStatus"] = short.Parse(apt.CustomFields["TaskStatus"].ToString());
                        }
                        else
                        {
                            dr["Priority"] = -1;
                            dr["TaskStatus"] = -1;
                        }
                        // A repeat description is generated only when recurrence data was passed
                        // in, and it is worded with Monday as the first day of the week.
                        if (strRecurrenceInfo.Length > 0)
                        {
                            dr["RepeatString"] = RecurrenceInfo.GetDescription(apt, DayOfWeek.Monday);
                        }
                        else
                        {
                            dr["RepeatString"] = "";
                        }
                        MainForm.dsCA.CalendarAppointment.Rows.Add(dr);

                        // AcceptChanges after the update marks the rows as unchanged, so the next
                        // Update call does not send them again.
                        daCA.Update(MainForm.dsCA.CalendarAppointment);
                        MainForm.dsCA.CalendarAppointment.AcceptChanges();

                        // Looks up the new row by m_nIdentity and copies that ID into ID2 in a
                        // second update. This step is skipped if no row with that ID is in the
                        // table.
                        DataRow[] drApt = MainForm.dsCA.CalendarAppointment.Select("ID =" + m_nIdentity.ToString());
                        if (drApt.GetUpperBound(0) >= 0)
                        {
                            drApt[0]["ID2"] = m_nIdentity;
                            daCA.Update(MainForm.dsCA.CalendarAppointment);
                            MainForm.dsCA.CalendarAppointment.AcceptChanges();
                        }
                        
                        nResult = m_nIdentity;
                    }
                    break;

                case UpdateDBType.UPDATE:
                    {
                        GetInsertGroup(apt);

                        // When no row has ID nID, nothing is written and the result stays -1.
                        DataRow[] drApt = MainForm.dsCA.CalendarAppointment.Select("ID =" + nID.ToString());
                        if (drApt.GetUpperBound(0) >= 0)
                        {
                            drApt[0]["AllDay"] = apt.AllDay;
                            // Unlike insert, which stores only today's date, an update stores the
                            // full current timestamp.
                            drApt[0]["DateModify"] = System.DateTime.Now;
                            drApt[0]["Description"] = apt.Description;
                            drApt[0]["EndTime"] = apt.End;
                            drApt[0]["AVGroupID"] = m_nCurrentInsertGroupID;
                            drApt[0]["EventType"] = (short)apt.Type;
                            drApt[0]["Label"] = (short)apt.LabelId;
                            drApt[0]["Location"] = apt.Location;
                            drApt[0]["RecurrenceInfo"] = strRecurrenceInfo;
                            drApt[0]["StartTime"] = apt.Start;
                            drApt[0]["Status"] = (short)apt.StatusId;
                            drApt[0]["Subject"] = apt.Subject;
                            drApt[0]["Duration"] = apt.Duration.ToString();
                            drApt[0]["TypeOfData"] = (short)_typeOfData;
                            // When the appointment has no reminder, the ReminderInfo already in
                            // the row is kept.
                            if (apt.Reminder != null)
                            {
                                drApt[0]["ReminderInfo"] = apt.Reminder.ToXml();
                            }

                            if (_typeOfData == MainForm.TypeOfData.TASK)
                            {
                                drApt[0]["Priority"] = short.Parse(apt.CustomFields["Priority"].ToString());
                                drApt[0]["TaskStatus"] = short.Parse(apt.CustomFields["TaskStatus"].ToString());
                            }
                            else
                            {
                                drApt[0]["Priority"] = -1;
                                drApt[0]["TaskStatus"] = -1;
                            }

                            // Unlike insert, the description is always regenerated here, even when
                            // strRecurrenceInfo is empty.
                            string strRepeat = RecurrenceInfo.GetDescription(apt, DayOfWeek.Monday);
                            if (strRepeat.Length > 0)
                            {
                                drApt[0]["RepeatString"] = strRepeat;
                            }
                            else
                            {
                                drApt[0]["RepeatString"] = "";
                            }
                            daCA.Update(MainForm.dsCA.CalendarAppointment);
                            MainForm.dsCA.CalendarAppointment.AcceptChanges();
                            nResult = nID;
                        }
                    }
                    break;

                // Marks the row deleted and lets daCA send the DELETE. A missing ID is ignored.
                case UpdateDBType.DELETE:
                    DataRow[] drApptDelete = MainForm.dsCA.CalendarAppointment.Select("ID =" + nID.ToString());
                    if (drApptDelete.GetUpperBound(0) >= 0)
                    {
                        drApptDelete[0].Delete();
                        daCA.Update(MainForm.dsCA.CalendarAppointment);
                        MainForm.dsCA.CalendarAppointment.AcceptChanges();
                    }
                    break;
            }
            return nResult;
        }

        /// <summary>
        /// Maintains the rows that link appointments to groups in the shared AppointmentGroup table
        /// through daAppointmentGroup. nID is the link row's own ID and is used by UPDATE and
        /// DELETE. UPDATE expects that row to be present in the dataset, while DELETE ignores an ID
        /// it cannot find. The method always returns 1.
        /// </summary>
        private int AppointmentGroupTable(UpdateDBType typeOfAction, int nApptID, int nGroupID, int nID)
        {
            AppointmentGroup appointG = new AppointmentGroup();
            appointG.ConnectionString = oleDbConnection.ConnectionString;
            switch (typeOfAction)
            {
                case UpdateDBType.INSERT:
                    DataRow dr = MainForm.dsCA.AppointmentGroup.NewRow();
                    dr["CalendarAppointmentID"] = nApptID;
                    dr["GroupID"] = nGroupID;
                    MainForm.dsCA.AppointmentGroup.Rows.Add(dr);
                    daAppointmentGroup.Update(MainForm.dsCA.AppointmentGroup);
                    MainForm.dsCA.AppointmentGroup.AcceptChanges();
                    break;

                case UpdateDBType.UPDATE:
                    DataRow[] drArray = MainForm.dsCA.AppointmentGroup.Select("ID=" + nID.ToString());
                    drArray[0]["CalendarAppointmentID"] = nApptID;
                    drArray[0]["GroupID"] = nGroupID;
                    daAppointmentGroup.Update(MainForm.dsCA.AppointmentGroup);
                    MainForm.dsCA.AppointmentGroup.AcceptChanges();
                    break;

                case UpdateDBType.DELETE:
                    DataRow[] drApptGroupDelete = MainForm.dsCA.AppointmentGroup.Select("ID =" + nID.ToString());
                    if (drApptGroupDelete.GetUpperBound(0) >= 0)
                    {
                        drApptGroupDelete[0].Delete();
                        daAppointmentGroup.Update(MainForm.dsCA.AppointmentGroup);
                        MainForm.dsCA.AppointmentGroup.AcceptChanges();
                    }
                    break;
            }
            return 1;
        }
    }
}
