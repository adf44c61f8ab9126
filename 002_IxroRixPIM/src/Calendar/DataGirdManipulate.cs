/*
 * Builds the column layouts of WinForms DataGrid views for calendar, note, task and contact lists,
 * and keeps each visible column's width from one run to the next through the Registry helper. The
 * two public setup methods fill a new DataGridTableStyle with column styles, then replace the
 * grid's table styles with it. Each visible column takes its width from
 * SetDataGridColStyle_Calendar, which returns a stored width or stores the default, and a
 * WidthChanged handler writes later resizes back under the same section and key. Columns with
 * width 0 get no handler. Icon-index lookups and a column-position enum are also here for callers.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GroupType = IxroRix.PIM.Calendar.Calendar.GroupType;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Every member except the empty constructor is static, and no instance field exists, so
	/// creating an instance gives access to nothing extra.
	/// </summary>
	public class DataGirdManipulate
	{
		/// <summary>
		/// Creates an instance that holds no state.
		/// </summary>
		public DataGirdManipulate()	{}

		/// <summary>
		/// Replaces the grid's table styles with one style whose columns depend on _groupType.
		/// Twelve appointment-like group types share a 17-column layout with Appt_ width keys.
		/// NOTES has an 18-column layout with Note_ keys. The four task types share an 18-column
		/// layout with Task_ keys and a priority icon column. Any other group type gets a style
		/// with no columns. The style applies only to a bound DataTable whose TableName equals
		/// strTableName.
		/// </summary>
		public static void SetCalendarGirdStyle(DataGrid l_dataGrid, string strTableName, string CaptionText, Calendar.GroupType _groupType, ImageList _imageList)
		{
            
			// Wraps the whole build, so an exception anywhere lands in the empty catch, for
			// example int.Parse meeting a stored width that is not a number. The grid's
			// TableStyles are cleared and replaced only after the switch, so a failure before that
			// point leaves the grid's previous style in place.
			try
			{
				// A new style is built on every call rather than editing the grid's current one,
				// so columns from an earlier group type cannot carry over.
				DataGridTableStyle dataGridTableStyle1 = new DataGridTableStyle();	
				// Column MappingNames below likewise have to equal the DataColumn names of that
				// table for their cells to be bound.
				dataGridTableStyle1.MappingName = strTableName;
				dataGridTableStyle1.AlternatingBackColor = Color.LightBlue;
				// nWidth is reused for every column: it is set to the default, passed by ref so a
				// stored width can replace it, then copied into the column's Width.
				int nWidth = 0;
				// One Registry helper instance serves all width lookups made during this call.
				IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();

				// Sets the narrow row header on the grid itself. The same 10 is set on the table
				// style after it is added, because the style carries its own RowHeaderWidth.
				l_dataGrid.RowHeaderWidth = 10;
	
				// Columns appear in the order they are added to this collection, so the Add order
				// in each branch fixes each column's index.
				GridColumnStylesCollection dataGridTableStyleCols = dataGridTableStyle1.GridColumnStyles;

				// Created before the switch so each branch's first column, AVGroupID, can use it
				// without its own new. It is declared as the base DataGridColumnStyle so it can
				// later hold a DataGridBoolColumn, a DataGridIconTextColumn or other derived
				// column types.
				DataGridColumnStyle dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
				// Declared as DataGridNoActiveCellColumn instead of the base class so Format can
				// be set on date and time columns. The base DataGridColumnStyle has no Format
				// property.
				DataGridNoActiveCellColumn	dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
				// Used only in the task branch, for the DoneTask check box column that needs
				// AllowNull set through a cast.
				DataGridColumnStyle dataGridColumnStyle;

				// Several group types fall through to a shared section. A new group type needs its
				// case label added to the matching section, or it falls to the default and gets an
				// empty style.
				switch (_groupType)
				{
					// Appointment-like views: twelve group types share this layout. Its 17 columns
					// are added in the same order as CalendarDataGridColumn, so enum value n names
					// the column at index n; for example StartTime = 6 is the seventh Add. Widths
					// are kept under Appt_ keys, so resizing a column in any of these views
					// changes it for all twelve.
					case GroupType.CALENDAR:
					case GroupType.UPCOMING:
                    case GroupType.EVENTS:
					case GroupType.APPOINTMENTS:
					case GroupType.EVENT_BY_DATE:	
					case GroupType.REGBIN:
					case GroupType.RECYCLE_APPT:
					case GroupType.RECYCLE_EVENT:
					case GroupType.RECYCLE_TASK:
					case GroupType.RECYCLE_NOTE:
					case GroupType.ORTHER:
					// FINANCES and ORTHER use the same appointment layout and the same Appt_ width
					// keys as the calendar views above.
					case GroupType.FINANCES:
												
						// AVGroupID
						dataGridColumnStyle_AVGroupID.MappingName = "AVGroupID";
						// The empty header text leaves nothing readable even if the column were
						// ever widened.
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						// Width 0 keeps the column in the style, holding its index, while it takes
						// no visible space. Zero-width columns skip the stored-width lookup and
						// get no WidthChanged handler, so a stored value cannot make them visible
						// and their width is never saved.
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						// From here on the variable is pointed at a new object before each column.
						// Changing properties on the instance already added would alter the
						// AVGroupID column instead of making a new one.
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						// ID
						dataGridColumnStyle_AVGroupID	= new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "ID";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// AllDay
                        dataGridColumnStyle_AVGroupID	= new DataGridBoolColumn();
						// AllDay is bound through a check box column headed Done, kept at width 0
						// so it stays out of view.
						dataGridColumnStyle_AVGroupID.MappingName="AllDay";
						dataGridColumnStyle_AVGroupID.HeaderText="Done"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						// Subject 
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Subject";
						dataGridColumnStyle_AVGroupID.HeaderText = "Name";
					
						// Example: with no stored Appt_Subject value, the lookup writes 150 and
						// the column opens at 150. After the user drags it to 220, the handler
						// stores 220. The next call reads 220, parses it and opens the column at
						// 220.
						nWidth = 150;
						// The Appt_ prefix must match the prefix DataGridColumnStyle_WidthChanged
						// adds, or a resize would be saved under a key this lookup never reads.
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;	
						// The handler is attached after Width is set, so the initial assignment
						// does not fire it and write the same width straight back. Only later
						// changes, such as a user drag, are saved.
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						// An empty NullText makes DBNull cells draw blank instead of the grid's
						// default (null) text.
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						// edit Description
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Description";
						dataGridColumnStyle_AVGroupID.HeaderText = "Description"; 

						// Description opens wider than Subject by default: 200 against 150.
						nWidth = 200;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// RepeatString is shown under the header Repeat, with a default width of
						// 200.
						dataGridColumnStyle_AVGroupID.MappingName = "RepeatString";
						dataGridColumnStyle_AVGroupID.HeaderText = "Repeat"; 
						nWidth = 200;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// Date and time columns use dataGridColumnStyleTmp because Format is
						// available on that column type and not on the base style.
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "StartTime"; 
						dataGridColumnStyleTmp.HeaderText = "Start Time";
						nWidth = 110;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						// "g" is the general date pattern with short time, so a DateTime shows as
						// date plus hours and minutes, right aligned.
						dataGridColumnStyleTmp.Format = "g";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "EndTime"; 
						dataGridColumnStyleTmp.HeaderText = "End Time";
						// EndTime mirrors StartTime: default 110, pattern "g", right aligned,
						// width kept under Appt_EndTime.
						nWidth = 110;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.Format = "g";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);

						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "Duration"; 
						dataGridColumnStyleTmp.HeaderText = "Duration";
						// Duration has the smallest default among the visible appointment columns:
						// 60.
						nWidth = 60;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						// "t" is the standard short time pattern, so a DateTime in this cell shows
						// only hours and minutes.
						dataGridColumnStyleTmp.Format = "t";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Location";
						dataGridColumnStyle_AVGroupID.HeaderText = "Location"; 
						// Location is visible only in this layout. Notes keep it hidden, and tasks
						// do not add it at all.
						nWidth = 150;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "RecurrenceInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "RecurrenceInfo"; 
						// RecurrenceInfo is kept at width 0 with the hidden columns that follow
						// it, holding enum positions 10 to 13 without taking space.
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "ReminderInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "ReminderInfo"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "TaskPriorityName";
						// The task priority text is hidden here. Only the task layout shows it,
						// there with an icon.
						dataGridColumnStyle_AVGroupID.HeaderText = "Priority"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "TaskStatusName";
						dataGridColumnStyle_AVGroupID.HeaderText = "Status"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);							
						
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateAdd"; 
						dataGridColumnStyleTmp.HeaderText = "Date Add";
						// DateAdd and DateModify default to 60 under Appt_ keys, narrower than the
						// 100 used by the note and task layouts.
						nWidth = 60;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						// "d" is the short date pattern, so only the date part shows.
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateModify"; 
						dataGridColumnStyleTmp.HeaderText = "Date Modify";
						nWidth = 60;
						SetDataGridColStyle_Calendar(ref nWidth, "Appt_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyle_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// TypeOfData, index 16, is the last appointment column and is hidden.
						dataGridColumnStyle_AVGroupID.MappingName = "TypeOfData";
						dataGridColumnStyle_AVGroupID.HeaderText = "TypeOfData"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.NullText = string.Empty; 
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
					
						// Ends the shared appointment layout. C# does not let a non-empty section
						// run into the NOTES case, so the break is required.
						break;
					// Notes use 18 columns. The first 17 sit at the same indices as the
					// appointment layout, with DoneTask at 2 and Priority and Status at 12 and 13.
					// AllDay is appended at index 17. Only Subject, StartTime, DateAdd and
					// DateModify are visible, with widths kept under Note_ keys.
					case GroupType.NOTES:
					{	
						// Reuses the instance created before the switch as the hidden AVGroupID
						// column.
						dataGridColumnStyle_AVGroupID.MappingName = "AVGroupID";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);	
						// ID
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "ID";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						// DoneTask
						dataGridColumnStyle_AVGroupID = new DataGridBoolColumn();
						// DoneTask takes index 2 here with width 0, where the appointment layout
						// has AllDay.
						dataGridColumnStyle_AVGroupID.MappingName="DoneTask";
						dataGridColumnStyle_AVGroupID.HeaderText="Done"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						// Subject
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Subject";
						// Subject is shown under the header Content, while Description below is
						// hidden under the header Name.
						dataGridColumnStyle_AVGroupID.HeaderText = "Content";
						nWidth = 200;
						// The Note_ prefix keeps note widths separate from appointment widths for
						// the same field: Note_Subject and Appt_Subject are different keys.
						SetDataGridColStyle_Calendar(ref nWidth, "Note_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;						
						// Note columns attach the Note_ handler so resizes are saved under the
						// same keys read just above.
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyleNote_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						// Description
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Description";
						dataGridColumnStyle_AVGroupID.HeaderText = "Name"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						// RepeatString
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "RepeatString";
						dataGridColumnStyle_AVGroupID.HeaderText = "Repeat"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						//  StartTime
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "StartTime"; 
						// StartTime is headed Date and, with pattern "d", shows only the short
						// date. Its default width is 130.
						dataGridColumnStyleTmp.HeaderText = "Date";
						nWidth = 130;
						SetDataGridColStyle_Calendar(ref nWidth, "Note_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleNote_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						//  EndTime
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// EndTime stays hidden in notes, and no NullText is set on it.
						dataGridColumnStyle_AVGroupID.MappingName = "EndTime";
						dataGridColumnStyle_AVGroupID.HeaderText = "End Time"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  Duration
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Duration";
						dataGridColumnStyle_AVGroupID.HeaderText = "Duration"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  Location
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Location";
						dataGridColumnStyle_AVGroupID.HeaderText = "Location"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  RecurrenceInfo
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "RecurrenceInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "RecurrenceInfo"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  ReminderInfo
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "ReminderInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "ReminderInfo"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// The hidden priority and status columns here bind to Priority and Status,
						// not to the TaskPriorityName and TaskStatusName fields used by the other
						// two layouts.
						dataGridColumnStyle_AVGroupID.MappingName = "Priority";
						dataGridColumnStyle_AVGroupID.HeaderText = "Priority"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Status";
						dataGridColumnStyle_AVGroupID.HeaderText = "Status"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  DateAdd
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateAdd"; 
						dataGridColumnStyleTmp.HeaderText = "Date Add";
						// Default 100, kept under Note_DateAdd, so it is separate from the 60
						// stored for Appt_DateAdd.
						nWidth = 100;
						SetDataGridColStyle_Calendar(ref nWidth, "Note_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleNote_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						//  DateModify
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateModify"; 
						dataGridColumnStyleTmp.HeaderText = "Date Modify";
						nWidth = 100;
						SetDataGridColStyle_Calendar(ref nWidth, "Note_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleNote_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// TypeOfData holds index 16, as in the appointment layout.
						dataGridColumnStyle_AVGroupID.MappingName = "TypeOfData";
						dataGridColumnStyle_AVGroupID.HeaderText = "TypeOfData"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// Trailing hidden AllDay column at index 17. Neither ReadOnly nor NullText
						// is set on it, unlike most columns.
						dataGridColumnStyle_AVGroupID.MappingName = "AllDay";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						break;
					}
					// The four task group types share an 18-column layout with widths under Task_
					// keys. Indices 0 to 5 match the enum. From 6 to 13 the order is DDiff,
					// TaskPriorityName, TaskStatusName, StartTime, EndTime, Duration,
					// RecurrenceInfo, ReminderInfo, so those enum values name different fields
					// here. DateAdd, DateModify and TypeOfData line up again at 14 to 16, and
					// there is no Location column.
					case Calendar.GroupType.TASK:
					case Calendar.GroupType.TASK_DONE:
					case Calendar.GroupType.TASK_UNDONE:
					case Calendar.GroupType.TASK_ALL:
					{
						//  AVGroupID
						dataGridColumnStyle_AVGroupID.MappingName = "AVGroupID";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);	
						// ID
						dataGridColumnStyle_AVGroupID	= new DataGridNoActiveCellColumn();
						// ID is hidden with an empty header, as in the other layouts.
						dataGridColumnStyle_AVGroupID.MappingName = "ID";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						// DoneTask
						dataGridColumnStyle = new DataGridBoolColumn();
						((DataGridBoolColumn)dataGridColumnStyle).AllowNull = false;
						// The cast just above is needed because dataGridColumnStyle is declared as
						// the base type. With AllowNull false, the check box toggles only between
						// checked and unchecked, with no null state. ReadOnly is not set on this
						// column, unlike the text columns in this branch.
						dataGridColumnStyle.MappingName = "DoneTask";
						dataGridColumnStyle.HeaderText = "Done"; 
						// DoneTask is visible only in the task layout, with a default width of 30
						// under Task_DoneTask.
						nWidth = 30;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyle.MappingName, reg);
						dataGridColumnStyle.Width = nWidth;
						dataGridColumnStyle.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridTableStyleCols.Add(dataGridColumnStyle);
						
						// Subject
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Subject";
						dataGridColumnStyle_AVGroupID.HeaderText = "Content";
						// Task Subject has the widest task default, 250, and is shown under the
						// header Content.
						nWidth = 250;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// Description
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Description";
						// Description is hidden here too, headed Name as in notes.
						dataGridColumnStyle_AVGroupID.HeaderText = "Name"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// RepeatString
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "RepeatString";
						dataGridColumnStyle_AVGroupID.HeaderText = "Repeat"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// DDiff												-> LeftDays
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumnForLeftDay();
						// DDiff is drawn by DataGridNoActiveCellColumnForLeftDay, headed Left Days
						// and right aligned, with a default width of 60 under Task_DDiff.
						dataGridColumnStyle_AVGroupID.MappingName = "DDiff";
						dataGridColumnStyle_AVGroupID.HeaderText = "Left Days"; 
						nWidth = 60;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						// TaskPriorityName									-> Priority
						dataGridColumnStyle_AVGroupID = new DataGridIconTextColumn(_imageList, new delegateGetIconIndexForRow(MyGetImageIndexForRow));
						// The priority column is a DataGridIconTextColumn built from the caller's
						// image list and a delegate wrapping MyGetImageIndexForRow. Among the task
						// group types, that function returns 1 for TASK and -1 for TASK_DONE,
						// TASK_UNDONE and TASK_ALL.
						dataGridColumnStyle_AVGroupID.MappingName = "TaskPriorityName";
						dataGridColumnStyle_AVGroupID.HeaderText = "Priority"; 
						nWidth = 70;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						// TaskStatusName										-> Status
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// Task status is visible and right aligned here, while the appointment and
						// note layouts keep status hidden.
						dataGridColumnStyle_AVGroupID.MappingName = "TaskStatusName";
						dataGridColumnStyle_AVGroupID.HeaderText = "Status"; 
						nWidth = 70;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyle_AVGroupID.MappingName, reg);
						dataGridColumnStyle_AVGroupID.Width = nWidth;						
						dataGridColumnStyle_AVGroupID.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridColumnStyle_AVGroupID.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//												StartTime
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "StartTime"; 
						// StartTime and EndTime are headed Start Date and Due Date and use the
						// short date pattern "d", not the appointment layout's "g".
						dataGridColumnStyleTmp.HeaderText = "Start Date";
						nWidth = 110;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						//												EndTime
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "EndTime"; 
						dataGridColumnStyleTmp.HeaderText = "Due Date";
						nWidth = 110;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						//  Duration
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "Duration";
						dataGridColumnStyle_AVGroupID.HeaderText = "Duration"; 
						// Duration, RecurrenceInfo and ReminderInfo stay hidden in tasks.
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
					
						//  RecurrenceInfo
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "RecurrenceInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "RecurrenceInfo"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);
						
						//  ReminderInfo
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						dataGridColumnStyle_AVGroupID.MappingName = "ReminderInfo";
						dataGridColumnStyle_AVGroupID.HeaderText = "ReminderInfo"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						//  DateAdd
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateAdd"; 
						dataGridColumnStyleTmp.HeaderText = "Date Add";
						// Default 100 under Task_DateAdd, independent of the Appt_ and Note_
						// values for the same field.
						nWidth = 100;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
						
						//  DateModify
						dataGridColumnStyleTmp = new DataGridNoActiveCellColumn();
						dataGridColumnStyleTmp.MappingName = "DateModify"; 
						dataGridColumnStyleTmp.HeaderText = "Date Modify";
						nWidth = 100;
						SetDataGridColStyle_Calendar(ref nWidth, "Task_" + dataGridColumnStyleTmp.MappingName, reg);
						dataGridColumnStyleTmp.Width = nWidth;
						dataGridColumnStyleTmp.WidthChanged += new EventHandler(DataGridColumnStyleTask_WidthChanged);
						dataGridColumnStyleTmp.NullText = string.Empty;
						dataGridColumnStyleTmp.ReadOnly = true;
						dataGridColumnStyleTmp.Format = "d";
						dataGridColumnStyleTmp.Alignment = HorizontalAlignment.Right;
						dataGridTableStyleCols.Add(dataGridColumnStyleTmp);
									
						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// TypeOfData lands at index 16, matching the enum value again.
						dataGridColumnStyle_AVGroupID.MappingName = "TypeOfData";
						dataGridColumnStyle_AVGroupID.HeaderText = "TypeOfData"; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridColumnStyle_AVGroupID.ReadOnly = true;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						dataGridColumnStyle_AVGroupID = new DataGridNoActiveCellColumn();
						// Trailing hidden AllDay column at index 17, as in notes, without ReadOnly
						// or NullText.
						dataGridColumnStyle_AVGroupID.MappingName = "AllDay";
						dataGridColumnStyle_AVGroupID.HeaderText = ""; 
						nWidth = 0;
						dataGridColumnStyle_AVGroupID.Width = nWidth;
						dataGridTableStyleCols.Add(dataGridColumnStyle_AVGroupID);

						break;
					}
					// Other group types add no columns, so the grid still gets a style mapped to
					// strTableName, but with an empty column collection.
					default:
					break;
				}
                // The old style is cleared before the new one is added. A
                // GridTableStylesCollection rejects a second style with the same MappingName,
                // which would happen when the same table is styled again.
                l_dataGrid.TableStyles.Clear();
                GridTableStylesCollection dataGridTableStyles = l_dataGrid.TableStyles;
				dataGridTableStyles.Add(dataGridTableStyle1);	
				// Set after the Add so the table style's own row header matches the 10 set on the
				// grid.
				dataGridTableStyle1.RowHeaderWidth = 10;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Builds the contact layout of 37 columns, all routed through the stored-width lookup and
		/// the contact resize handler. The key is the bare mapping name under the CalendarGrid
		/// section. Unlike the calendar method, it also sets the grid caption and has no try/catch,
		/// so an exception from a width lookup reaches the caller. Because Clear and Add come last,
		/// the grid then keeps its previous style.
		/// </summary>
		public static void SetContactGirdStyle(DataGrid l_dataGrid, string strTableName, string CaptionText, ImageList _imageList)
		{
			DataGridTableStyle dataGridTableStyle1 = new DataGridTableStyle();
			dataGridTableStyle1.AlternatingBackColor = Color.LightBlue;
			
			// nWidth is reused for every column in the same default, lookup, assign sequence as in
			// the calendar setup.
			int nWidth = 0;
			IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();
			dataGridTableStyle1.MappingName = strTableName;
			// The caption comes from the caller, unlike the calendar setup, which leaves the
			// caption alone.
			l_dataGrid.CaptionText = CaptionText;
			l_dataGrid.RowHeaderWidth = 10;
			GridColumnStylesCollection dataGridTableStyleCols = dataGridTableStyle1.GridColumnStyles;
							
			// ContactID starts at width 0 but, unlike the calendar's zero-width columns, goes
			// through the lookup and gets the resize handler. A stored nonzero width under
			// ContactID would therefore show it.
			DataGridColumnStyle	dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "ContactID";
			dataGridColumnStyleContactID.HeaderText = "ContactID"; 
			nWidth = 0;
			// Contact keys carry no prefix, so Description here is stored under "Description",
			// separate from Appt_Description and Note_Description in the same section.
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Company";
			dataGridColumnStyleContactID.HeaderText = "Company"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);

			// Title is the only contact column built with the image list.
			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact(_imageList);
			dataGridColumnStyleContactID.MappingName = "Title";
			dataGridColumnStyleContactID.HeaderText = "Title"; 
			nWidth = 70;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "FirstName";
			dataGridColumnStyleContactID.HeaderText = "First Name"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "MiddleName";
			dataGridColumnStyleContactID.HeaderText = "Middle Name"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "LastName";
			dataGridColumnStyleContactID.HeaderText = "Last Name"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			// Position_Ps is shown under the header Position.
			dataGridColumnStyleContactID.MappingName = "Position_Ps";
			dataGridColumnStyleContactID.HeaderText = "Position"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Department";
			dataGridColumnStyleContactID.HeaderText = "Department"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			// Address and e-mail style columns open wider, at 150, than most others at 100.
			dataGridColumnStyleContactID.MappingName = "BusinessAddress";
			dataGridColumnStyleContactID.HeaderText = "Business Address"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessCity";
			dataGridColumnStyleContactID.HeaderText = "Business City"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessState";
			dataGridColumnStyleContactID.HeaderText = "Business State"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessZip";
			dataGridColumnStyleContactID.HeaderText = "Business Zip"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessCountry";
			dataGridColumnStyleContactID.HeaderText = "Business Country"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Email1";
			dataGridColumnStyleContactID.HeaderText = "Email"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Website1";
			dataGridColumnStyleContactID.HeaderText = "Website1"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Email2";
			dataGridColumnStyleContactID.HeaderText = "Email2"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Website2";
			dataGridColumnStyleContactID.HeaderText = "Website2"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessPhone1";
			dataGridColumnStyleContactID.HeaderText = "Business Phone"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessFax1";
			dataGridColumnStyleContactID.HeaderText = "Business Fax"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "BusinessPhone2";
			dataGridColumnStyleContactID.HeaderText = "Business Phone"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "SuffixName";
			dataGridColumnStyleContactID.HeaderText = "Suffix Name"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "NickName";
			dataGridColumnStyleContactID.HeaderText = "Nick Name"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			// The Homphone1 mapping name must match the DataColumn name exactly as written. Its
			// header reads Home phone.
			dataGridColumnStyleContactID.MappingName = "Homphone1";
			dataGridColumnStyleContactID.HeaderText = "Home phone"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Mobile";
			dataGridColumnStyleContactID.HeaderText = "Mobile"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Pager";
			dataGridColumnStyleContactID.HeaderText = "Pager"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "HomeFax";
			dataGridColumnStyleContactID.HeaderText = "Home Fax"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "HomePhone2";
			dataGridColumnStyleContactID.HeaderText = "Home Phone 2"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Keywords";
			dataGridColumnStyleContactID.HeaderText = "Keywords"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Birthday";
			dataGridColumnStyleContactID.HeaderText = "Birthday"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			// Description is the widest contact default, 200.
			dataGridColumnStyleContactID.MappingName = "Description";
			dataGridColumnStyleContactID.HeaderText = "Description"; 
			nWidth = 200;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Ftp";
			dataGridColumnStyleContactID.HeaderText = "Ftp"; 
			nWidth = 150;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Yahoo";
			dataGridColumnStyleContactID.HeaderText = "Yahoo"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "ICQ";
			dataGridColumnStyleContactID.HeaderText = "ICQ"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			dataGridColumnStyleContactID = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactID.MappingName = "Msn";
			dataGridColumnStyleContactID.HeaderText = "Msn"; 
			nWidth = 100;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactID.MappingName, reg);
			dataGridColumnStyleContactID.Width = nWidth;
			dataGridColumnStyleContactID.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactID.ReadOnly = true;
			dataGridColumnStyleContactID.NullText = string.Empty;
			dataGridTableStyleCols.Add(dataGridColumnStyleContactID);	

			// The two date columns use DataGridNoActiveCellColumnForContactMod, and the variable
			// is declared as that type so Format "d" (short date) can be set.
			DataGridNoActiveCellColumnForContactMod dataGridColumnStyle = new DataGridNoActiveCellColumnForContactMod();
			dataGridColumnStyle.MappingName = "DateCreate";
			dataGridColumnStyle.HeaderText = "Date Create"; 
			nWidth = 80;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyle.MappingName, reg);
			dataGridColumnStyle.Width = nWidth;
			dataGridColumnStyle.WidthChanged +=new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyle.NullText = string.Empty;
			dataGridColumnStyle.ReadOnly = true;
			dataGridColumnStyle.Format = "d";
			dataGridColumnStyle.Alignment = HorizontalAlignment.Right;
			dataGridTableStyleCols.Add(dataGridColumnStyle);

			// DateModify reuses the same variable with a new object, so the DateCreate column
			// already added is not changed.
			dataGridColumnStyle = new DataGridNoActiveCellColumnForContactMod();
			dataGridColumnStyle.MappingName = "DateModify";
			dataGridColumnStyle.HeaderText = "Date Modify"; 
			nWidth = 80;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyle.MappingName, reg);
			dataGridColumnStyle.Width = nWidth;
			dataGridColumnStyle.WidthChanged +=new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyle.NullText = string.Empty;
			dataGridColumnStyle.ReadOnly = true;
			dataGridColumnStyle.Format = "d";
			dataGridColumnStyle.Alignment = HorizontalAlignment.Right;
			dataGridTableStyleCols.Add(dataGridColumnStyle);

			// Notes is the last contact column, right aligned with a default width of 80, under
			// the key "Notes".
			DataGridNoActiveCellColumnForContact dataGridColumnStyleContactNote = new DataGridNoActiveCellColumnForContact();
			dataGridColumnStyleContactNote.MappingName = "Notes";
			dataGridColumnStyleContactNote.HeaderText = "Notes";
			dataGridColumnStyleContactNote.NullText = string.Empty;
			nWidth = 80;
			SetDataGridColStyle_Calendar(ref nWidth, dataGridColumnStyleContactNote.MappingName, reg);
			dataGridColumnStyleContactNote.Width = nWidth;
			dataGridColumnStyleContactNote.WidthChanged += new EventHandler(DataGridColumnStyleContact_WidthChanged);
			dataGridColumnStyleContactNote.ReadOnly = true;
			dataGridColumnStyleContactNote.Alignment = HorizontalAlignment.Right;			
			dataGridTableStyleCols.Add(dataGridColumnStyleContactNote);	
			
			// Same clear-then-add replacement as the calendar setup. RowHeaderWidth is set only on
			// the grid here, not on the new style.
			l_dataGrid.TableStyles.Clear();
			GridTableStylesCollection dataGridTableStyles = l_dataGrid.TableStyles;
			dataGridTableStyles.Add(dataGridTableStyle1);	
		}

		/// <summary>
		/// Same read-or-store logic as SetDataGridColStyle_Calendar, but under the ContactGrid
		/// section. A stored value replaces nWidth, and a missing one is written with the default.
		/// SetContactGirdStyle calls the Calendar variant, and
		/// DataGridColumnStyleContact_WidthChanged also writes to CalendarGrid, so contact reads
		/// and writes share one section.
		/// </summary>
		private static void SetDataGridColStyle_Contact(ref int nWidth, string _keyName, IxroRix.PIM.Common.Registry _reg)
		{
			object tmp = _reg.GetValue("ContactGrid", _keyName);
			if(tmp != null)
				nWidth = int.Parse(tmp.ToString());
			else
				_reg.SetValue("ContactGrid", _keyName, nWidth);
		}
		/// <summary>
		/// Saves a contact column's new width under CalendarGrid with the bare mapping name, the
		/// same key SetContactGirdStyle reads. Example: widening Email1 to 180 stores 180 under
		/// "Email1", and the next contact setup opens it at 180.
		/// </summary>
		private static void DataGridColumnStyleContact_WidthChanged(object sender, EventArgs e)
		{
			IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();
			// The sender is the column style the handler was attached to. Every subscription in
			// this class is on a DataGridColumnStyle, so the cast holds.
			DataGridColumnStyle ds = (DataGridColumnStyle)sender;
			reg.SetValue("CalendarGrid", ds.MappingName, ds.Width);
		}

		/// <summary>
		/// Hands back through nWidth the width stored in the CalendarGrid section under _keyName.
		/// If nothing is stored, it keeps the caller's default and writes it, so the next call
		/// finds a value. The stored object is turned into text and parsed, so a value that is not
		/// an integer makes int.Parse throw a FormatException to the caller. Example: with
		/// Task_DDiff absent, nWidth stays 60 and 60 is written.
		/// </summary>
		private static void SetDataGridColStyle_Calendar(ref int nWidth, string _keyName, IxroRix.PIM.Common.Registry _reg)
		{
			// A null result is what separates "never stored" from a stored width. A stored 0 is
			// read back as 0.
			object tmp = _reg.GetValue("CalendarGrid", _keyName);
			if(tmp != null)
				nWidth = int.Parse(tmp.ToString());
			else
				_reg.SetValue("CalendarGrid", _keyName, nWidth);
		}
		/// <summary>
		/// Saves an appointment column's new width under "Appt_" plus its mapping name, the same
		/// key SetCalendarGirdStyle reads for that column. It runs on every Width change after
		/// subscription, including user drags.
		/// </summary>
		private static void DataGridColumnStyle_WidthChanged(object sender, EventArgs e)
		{
			// A new Registry helper is created for each event. No helper is shared with the setup
			// methods.
			IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();
			DataGridColumnStyle ds = (DataGridColumnStyle)sender;
			reg.SetValue("CalendarGrid", "Appt_" + ds.MappingName, ds.Width);
		}
		/// <summary>
		/// Saves a note column's new width under "Note_" plus its mapping name. Only note columns
		/// subscribe to it, so appointment widths for the same field are untouched.
		/// </summary>
		private static void DataGridColumnStyleNote_WidthChanged(object sender, EventArgs e)
		{
			IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();
			DataGridColumnStyle ds = (DataGridColumnStyle)sender;
			reg.SetValue("CalendarGrid", "Note_" + ds.MappingName, ds.Width);
		}
		/// <summary>
		/// Saves a task column's new width under "Task_" plus its mapping name. All four task group
		/// types read these keys, so a resize in one task view carries over to the others.
		/// </summary>
		private static void DataGridColumnStyleTask_WidthChanged(object sender, EventArgs e)
		{
			IxroRix.PIM.Common.Registry reg = new IxroRix.PIM.Common.Registry();
			DataGridColumnStyle ds = (DataGridColumnStyle)sender;
			reg.SetValue("CalendarGrid", "Task_" + ds.MappingName, ds.Width);
		}
		/// <summary>
		/// Maps a group type to an icon index: 3 for CALENDAR, UPCOMING, EVENTS and EVENT_BY_DATE;
		/// 2 for APPOINTMENTS; 0 for NOTES; 1 for TASK; 8 for ORTHER. Every other value, including
		/// TASK_DONE, TASK_UNDONE, TASK_ALL, FINANCES, REGBIN and the recycle types, returns -1.
		/// Its signature matches the delegate handed to the task priority column.
		/// </summary>
		public static int MyGetImageIndexForRow(Calendar.GroupType _groupType)
		{
			// -1 is the result for any group type without a case below.
			int _IconIndex= -1;
			switch(_groupType)
			{
				case Calendar.GroupType.CALENDAR:
				case Calendar.GroupType.UPCOMING:
				case Calendar.GroupType.EVENTS:
				case Calendar.GroupType.EVENT_BY_DATE:
					_IconIndex = 3;
					break;

				case Calendar.GroupType.APPOINTMENTS:
					_IconIndex = 2;
					break;

				case Calendar.GroupType.NOTES:
					_IconIndex = 0;
					break;

				case Calendar.GroupType.TASK:
					_IconIndex = 1;
					break;

				case Calendar.GroupType.ORTHER:
					_IconIndex = 8;
					break;
			}

			return _IconIndex;
		}
		/// <summary>
		/// Maps 0, 1 and 2 to 4, 6 and 5 in that order. Any other input, such as 3 or -1, returns
		/// -1. Example: 2 gives 5.
		/// </summary>
		public static int MyGetImageIndexTaskPriority(int _IConIndex)
		{
			// -1 stays the result when the switch has no matching case.
			int retval = -1;
			switch(_IConIndex)
			{
				case 0:
					retval = 4;
					break;

				case 1:
					retval = 6;
					break;

				case 2:
					retval = 5;
					break;
			}
			return retval;
		}
		/// <summary>
		/// Column indices of the appointment layout built by SetCalendarGirdStyle. They stay
		/// correct only while that branch's Add order and this list change together. For the task
		/// layout, values 6 to 13 name other fields.
		/// </summary>
		public enum CalendarDataGridColumn
		{
			AVGroupID = 0,
			ID = 1,
			AllDay = 2,
			/// <summary>
			/// Implicit values continue from AllDay = 2, so Subject is 3 and RepeatString is 5.
			/// </summary>
			Subject,
			Description,
			RepeatString,
			StartTime,
			EndTime,
			Duration,
			Location,
			RecurrenceInfo,
			ReminderInfo,
			/// <summary>
			/// Values 12 and 13. The notes layout puts Priority and Status at those indices, and
			/// the task layout puts RecurrenceInfo and ReminderInfo there.
			/// </summary>
			TaskPriorityName,
			TaskStatusName,
			DateAdd,
			DateModify,
			/// <summary>
			/// Value 16, the last of the 17 appointment columns and the same index in the note and
			/// task layouts.
			/// </summary>
			TypeOfData
		};
	}
}
