/*
 * Builds a read-only report of today's calendar data and shows it in a print preview control
 * inside a dialog. On load, three OLE DB queries select the appointments, events and unfinished
 * tasks whose time span overlaps today. PrintCalendar then lays them out as consecutive tables on
 * one shared PrintingSystem document, passing a running vertical offset into each header and
 * detail helper and taking the new offset back. The page header and footer are added last, just
 * before the document is closed. The Print button and the four export menu items all use that same
 * document. Window size and the show-at-startup choice are stored through the application's
 * Registry wrapper, and a flag stops resizes made by the constructor from running the save
 * handler.
 */
namespace IxroRix.PIM.Calendar
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Data;
	using System.IO;
	using System.Reflection;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Drawing;	
	using DevExpress.XtraPrinting.Control;
    using DevExpress.XtraEditors;

	/// <summary>
	/// Summary description for TodayDialog.
	/// </summary>
	public class TodayDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Preview control that shows the pages built in _printingSystem. It fills panel1.
		/// </summary>
		private DevExpress.XtraPrinting.Control.PrintControl printControl1;
		private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The document that all drawing goes into. It is created with the components container, so
        /// disposing the form also disposes it. Load, print and export all use this one instance.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem _printingSystem ;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created empty. The constructor assigns its connection string, and TodayDialog_Load keeps
        /// it open only while the three queries run.
        /// </summary>
        private OleDbConnection connection = new OleDbConnection();
        private DevExpress.XtraEditors.CheckEdit chkShowTodoList;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnExport2Pdf;
        /// <summary>
        /// Hidden menu bar. Its only job is to host the File menu that the Export button pops up.
        /// </summary>
        private TD.SandBar.MenuBar menuBar1;
        private TD.SandBar.MenuBarItem menuBarItem1;
        private TD.SandBar.MenuButtonItem menuButtonItem1;
        private TD.SandBar.MenuButtonItem menuButtonItem2;
        private TD.SandBar.MenuButtonItem menuButtonItem3;
        private TD.SandBar.MenuButtonItem menuButtonItem4;
        /// <summary>
        /// True only while the constructor applies the stored size, so TodayDialog_SizeChanged
        /// ignores those changes.
        /// </summary>
        private bool ResizeFlag = false;
		public TodayDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            connection.ConnectionString = IxroRix.PIM.Common.ConnectionString.GetConnectionString();
            IxroRix.PIM.Common.Registry rs = new IxroRix.PIM.Common.Registry();
            // The stored values are cast straight to int, so they must have been saved as
            // integers. Both the else branch here and TodayDialog_SizeChanged save them that way.
            object h = rs.GetValue("TodoList", "SizeHeight");
            object w = rs.GetValue("TodoList", "SizeWidth");
            ResizeFlag = true;
            // Both values are needed. If either is missing, the current designer size is written
            // as the first stored value.
            if (h != null && w != null)
            {
                this.Height = (int)h;
                this.Width = (int)w;
            }
            else
            {
                rs.SetValue("TodoList", "SizeHeight", this.Height);
                rs.SetValue("TodoList", "SizeWidth", this.Width);
            }
            ResizeFlag = false;

            // The value is saved as a bool, so its text form is one that bool.Parse accepts.
            // Setting Checked raises CheckedChanged, which writes the same value back.
            object o = rs.GetValue("General", "TodoList");
            if (o != null)
            {                
                bool v = bool.Parse(o.ToString());
                chkShowTodoList.Checked = v;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container also holds _printingSystem, so disposing it releases the report
				// document.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TodayDialog));
            this._printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkShowTodoList = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnExport2Pdf = new DevExpress.XtraEditors.SimpleButton();
            this.menuBar1 = new TD.SandBar.MenuBar();
            this.menuBarItem1 = new TD.SandBar.MenuBarItem();
            this.menuButtonItem1 = new TD.SandBar.MenuButtonItem();
            this.menuButtonItem2 = new TD.SandBar.MenuButtonItem();
            this.menuButtonItem4 = new TD.SandBar.MenuButtonItem();
            this.menuButtonItem3 = new TD.SandBar.MenuButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this._printingSystem)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodoList.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // printControl1
            // 
            this.printControl1.BackColor = System.Drawing.Color.AliceBlue;
            this.printControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl1.IsMetric = false;
            this.printControl1.Location = new System.Drawing.Point(0, 0);
            this.printControl1.Name = "printControl1";
            this.printControl1.PrintingSystem = this._printingSystem;
            this.printControl1.ShowPageMargins = false;
            this.printControl1.Size = new System.Drawing.Size(848, 480);
            this.printControl1.TabIndex = 0;
            this.printControl1.TabStop = false;
            this.printControl1.Text = "printControl1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.printControl1);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 480);
            this.panel1.TabIndex = 1;
            // 
            // chkShowTodoList
            // 
            this.chkShowTodoList.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.chkShowTodoList.EditValue = true;
            this.chkShowTodoList.Location = new System.Drawing.Point(16, 504);
            this.chkShowTodoList.Name = "chkShowTodoList";
            this.chkShowTodoList.Properties.Caption = "Show this dialog at startup";
            this.chkShowTodoList.Size = new System.Drawing.Size(392, 18);
            this.chkShowTodoList.TabIndex = 3;
            this.chkShowTodoList.CheckedChanged += new System.EventHandler(this.chkShowTodoList_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.AllowDrop = true;
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(768, 504);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowDrop = true;
            this.simpleButton1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(688, 504);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(72, 23);
            this.simpleButton1.TabIndex = 5;
            this.simpleButton1.Text = "Print";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnExport2Pdf
            // 
            this.btnExport2Pdf.AllowDrop = true;
            this.btnExport2Pdf.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnExport2Pdf.Image = ((System.Drawing.Image)(resources.GetObject("btnExport2Pdf.Image")));
            this.btnExport2Pdf.Location = new System.Drawing.Point(600, 504);
            this.btnExport2Pdf.Name = "btnExport2Pdf";
            this.menuBar1.SetSandBarMenu(this.btnExport2Pdf, this.menuBarItem1);
            this.btnExport2Pdf.Size = new System.Drawing.Size(80, 23);
            this.btnExport2Pdf.TabIndex = 6;
            this.btnExport2Pdf.Text = "Export";
            this.btnExport2Pdf.Click += new System.EventHandler(this.btnExport2Pdf_Click);
            // 
            // menuBar1
            // 
            this.menuBar1.Guid = new System.Guid("23653ab4-af1d-4ac3-9167-8fa0838d15ad");
            this.menuBar1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
                                                                              this.menuBarItem1});
            this.menuBar1.Location = new System.Drawing.Point(0, 0);
            this.menuBar1.Name = "menuBar1";
            this.menuBar1.OwnerForm = this;
            this.menuBar1.Size = new System.Drawing.Size(864, 21);
            this.menuBar1.TabIndex = 7;
            this.menuBar1.Text = "menuBar1";
            this.menuBar1.Visible = false;
            // 
            // menuBarItem1
            // 
            this.menuBarItem1.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
                                                                                  this.menuButtonItem1,
                                                                                  this.menuButtonItem2,
                                                                                  this.menuButtonItem4,
                                                                                  this.menuButtonItem3});
            this.menuBarItem1.Text = "&File";
            // 
            // menuButtonItem1
            // 
            this.menuButtonItem1.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem1.Icon")));
            this.menuButtonItem1.Tag = "0";
            this.menuButtonItem1.Text = "Export to Pdf";
            this.menuButtonItem1.Activate += new System.EventHandler(this.menuButtonItem1_Activate);
            // 
            // menuButtonItem2
            // 
            this.menuButtonItem2.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem2.Icon")));
            this.menuButtonItem2.Tag = "1";
            this.menuButtonItem2.Text = "Export to Rft";
            this.menuButtonItem2.Activate += new System.EventHandler(this.menuButtonItem1_Activate);
            // 
            // menuButtonItem4
            // 
            this.menuButtonItem4.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem4.Icon")));
            this.menuButtonItem4.Tag = "2";
            this.menuButtonItem4.Text = "Export to Excel";
            this.menuButtonItem4.Activate += new System.EventHandler(this.menuButtonItem1_Activate);
            // 
            // menuButtonItem3
            // 
            this.menuButtonItem3.Icon = ((System.Drawing.Icon)(resources.GetObject("menuButtonItem3.Icon")));
            this.menuButtonItem3.Tag = "3";
            this.menuButtonItem3.Text = "Export to Html";
            this.menuButtonItem3.Activate += new System.EventHandler(this.menuButtonItem1_Activate);
            // 
            // TodayDialog
            // 
            this.AllowDrop = true;
            this.AutoScale = false;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(253)), ((System.Byte)(247)), ((System.Byte)(247)));
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(864, 542);
            this.Controls.Add(this.menuBar1);
            this.Controls.Add(this.btnExport2Pdf);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkShowTodoList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TodayDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "To-Do in Today";
            this.SizeChanged += new System.EventHandler(this.TodayDialog_SizeChanged);
            this.Load += new System.EventHandler(this.TodayDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this._printingSystem)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowTodoList.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// this method Printing Calendar and PreviewPreview
        /// </summary>

        private void TodayDialog_Load(object sender, System.EventArgs e)
        {
            // Picks rows that overlap today: StartTime before midnight tomorrow and EndTime at or
            // after midnight today. For example, an entry from 22:00 yesterday to 01:00 today
            // matches. Dates go in # literals as month/day/year, which is how the database reads them.
            string strQuery = "SELECT  CalendarAppointment.Subject, CalendarAppointment.StartTime, CalendarAppointment.EndTime, CalendarAppointment.Description,"
                + "CalendarAppointment.Duration,CalendarAppointment.Location FROM   CalendarAppointment   WHERE Deleted = False AND TypeOfData = " + ((int)UID.PIMEntry.PIMCalendar.CalendarAppointmentAppt).ToString()
                + "\t\tAND (StartTime <#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today.AddDays(1)) + "#\t\tAND EndTime >=#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today) + "#)";
            // Same filter as the appointment query; only the TypeOfData value differs.
            string strEvent = "SELECT  CalendarAppointment.Subject, CalendarAppointment.StartTime, CalendarAppointment.EndTime, CalendarAppointment.Description,"
                + "CalendarAppointment.Duration,CalendarAppointment.Location FROM   CalendarAppointment   WHERE Deleted = False AND TypeOfData = " + ((int)UID.PIMEntry.PIMCalendar.CalendarAppointmentEvent).ToString()
                + "\t\tAND (StartTime <#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today.AddDays(1)) + "#\t\tAND EndTime >=#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today) + "#)";
            // DDiff is DateDiff 'd' from now to the end time, so a task due two days from today
            // gives 2. The inner joins leave out any task whose status or priority has no matching
            // row, and DoneTask = false keeps only unfinished tasks.
            string strTask = "SELECT  CalendarAppointment.Subject, DateDiff('d',Now,CalendarAppointment.EndTime) As DDiff"
                + ",  TaskStatus.TaskStatusName, TaskPriority.TaskPriorityName, CalendarAppointment.StartTime, CalendarAppointment.EndTime FROM   ((CalendarAppointment   "
                + "\t\tINNER JOIN  TaskStatus"
                + "\t\t\tON CalendarAppointment.TaskStatus = TaskStatus.TaskStatusID)  "
                + "\t\tINNER JOIN  TaskPriority"
                + "\t\tON CalendarAppointment.Priority = TaskPriority.TaskPriorityID) WHERE Deleted = False AND TypeOfData = " + ((int)UID.PIMEntry.PIMCalendar.CalendarAppointmentTask).ToString()
                + "\t\tAND (StartTime <#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today.AddDays(1)) + "#\t\tAND EndTime >=#" + IxroRix.PIM.Common.DBManipulate.ToDateLiteral(DateTime.Today) + "#)"
                + "\t\tAND DoneTask = false";

            // The connection is open only across the three reads. The DataViews work on the
            // filled, disconnected tables, so closing it before PrintCalendar is fine.
            connection.Open();
            DataSet dsAppt = IxroRix.PIM.Common.DBManipulate.GetDataSet(strQuery, "Appt", connection);
            DataView dvAppt = new DataView(dsAppt.Tables[0]);
            DataSet dsEvent = IxroRix.PIM.Common.DBManipulate.GetDataSet(strEvent, "Event", connection);
            DataView dvEvent = new DataView(dsEvent.Tables[0]);
            DataSet dsTask = IxroRix.PIM.Common.DBManipulate.GetDataSet(strTask, "Task", connection);
            DataView dvTask = new DataView(dsTask.Tables[0]);
            connection.Close();
            PrintCalendar(dvAppt, dvEvent, dvTask);
        }

        /// <summary>
        /// Draws three sections from top to bottom. hGeneral is the running y position that every
        /// helper takes and returns. h is the base row height from the default font plus 2. The
        /// widths returned by each header are used both to measure and to draw that section's rows.
        /// </summary>
        private void PrintCalendar(System.Data.DataView dvAppt, System.Data.DataView dvEvent, System.Data.DataView dvTask)
        {            
            // (BrickGraphics)
            DevExpress.XtraPrinting.BrickGraphics gr = _printingSystem.Graph;
            // Begin must come before any drawing. End at the close of the method finishes the
            // document that printControl1 shows.
            _printingSystem.Begin();           
            int leftCell = 0;
            int tableWidth = 0;
            int h = gr.Font.Height + 2;
            int hGeneral = 0;
            ArrayList arColsWidth = new ArrayList();   
            // leftCell comes back as the total header width, for example 165+110+110+60+150 = 595
            // for the five appointment columns.
            arColsWidth = ApptHeader("Appointments in Today:", dvAppt, ref gr, ref leftCell, ref h, ref hGeneral);
            // tableWidth is set only here, so the full-width bands for events and tasks also use
            // the appointment table width. The task widths 185+60+75+75+100+100 also add up to
            // 595.
            tableWidth += leftCell;
            gr.Modifier = BrickModifier.Detail;
            // The header helpers leave Center alignment, a SkyBlue background and Arial 9. The
            // detail rows reset alignment and font before drawing.
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.Font = new Font("Arial", 8);
            DataRow row;
            int minCellHeight = 0;
            int nCols = dvAppt.Table.Columns.Count;
            int indexCols = 0;
            for (int r = 0; r < dvAppt.Count; r++)
            {
                row = dvAppt[r].Row;
                minCellHeight = 0;
                // calc row height
                for (int c = 0; c < nCols; c++)
                {
                    // Description is skipped because the header gives it no column. indexCols
                    // advances only for drawn columns so widths stay in step: Duration is column 4
                    // of the query but width index 3 (60).
                    if (dvAppt.Table.Columns[c].ColumnName != "Description")
                    {
                        // The tallest wrapped cell becomes the row's minimum height. The detail
                        // method uses it for the description band.
                        minCellHeight = Math.Max(minCellHeight, this.CalcRowHeight(gr, row[dvAppt.Table.Columns[c].ColumnName].ToString(), (int)arColsWidth[indexCols], h));
                        indexCols++;
                    }
                }
                indexCols = 0;
                hGeneral = this.CreatePageDetail_EventAppt(gr, row, arColsWidth, tableWidth, hGeneral, minCellHeight);
            }	
            leftCell = 0;
            // Leaves a 20-unit gap between sections.
            hGeneral += 20;
            // leftCell is reset so this header starts at the left edge again.
            arColsWidth = ApptHeader("Events in Today:", dvEvent, ref gr, ref leftCell, ref h, ref hGeneral);
            gr.Modifier = BrickModifier.Detail;
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.Font = new Font("Arial", 8);
            minCellHeight = 0;
            nCols = dvEvent.Table.Columns.Count;
            indexCols = 0;
            for (int r = 0; r < dvEvent.Count; r++)
            {
                row = dvEvent[r].Row;
                minCellHeight = 0;
                // calc row height
                for (int c = 0; c < nCols; c++)
                {
                    if (dvEvent.Table.Columns[c].ColumnName != "Description")
                    {
                        minCellHeight = Math.Max(minCellHeight, this.CalcRowHeight(gr, row[dvEvent.Table.Columns[c].ColumnName].ToString(), (int)arColsWidth[indexCols], h));
                        indexCols++;
                    }
                }
                indexCols = 0;
                hGeneral = this.CreatePageDetail_EventAppt(gr, row, arColsWidth, tableWidth, hGeneral, minCellHeight);
            }	
            leftCell = 0;
            hGeneral += 20;
            arColsWidth = TaskHeader("Task in Today:", dvTask, ref gr, ref leftCell, ref h, ref hGeneral);
            gr.Modifier = BrickModifier.Detail;
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.Font = new Font("Arial", 8);
            minCellHeight = 0;
            nCols = dvTask.Table.Columns.Count;
            indexCols = 0;
            for (int r = 0; r < dvTask.Count; r++)
            {
                row = dvTask[r].Row;
                minCellHeight = 0;
                // calc row height
                for (int c = 0; c < nCols; c++)
                {
                    // The task query has no Description column, so every column has a width and
                    // the indexes match directly.
                    minCellHeight = Math.Max(minCellHeight, this.CalcRowHeight(gr, row[dvTask.Table.Columns[c].ColumnName].ToString(), (int)arColsWidth[indexCols], h));
                    indexCols++;
                }
                indexCols = 0;
                hGeneral = this.CreatePageDetail_Task(gr, row, arColsWidth, tableWidth, hGeneral, minCellHeight);
            }	
            // The footer and header are drawn after the details. Their marginal modifiers place
            // them in the page margins, outside the detail flow.
            this.CreatePageFooter(gr);
			// Type.GetType with a name that is not assembly-qualified only searches the calling
			// assembly and mscorlib. If the type is not found there, it returns null and
			// GetAssembly throws.
			Assembly currAssembly = Assembly.GetAssembly(Type.GetType("IxroRix.PIM.Preview.PrintPreview"));
            Stream s = currAssembly.GetManifestResourceStream("IxroRix.PIM.Images.HeaderPreview.png");
            Image img = Image.FromStream(s);
            // "D" is the current culture's long date pattern.
            this.CreatePageHeader(gr, "To-do in Today - " + DateTime.Now.ToString("D"), img, Color.Blue);
            _printingSystem.End();
        }	
        

		#region Print
        /// <summary>
        /// Draws a section title and a shaded caption row for an appointment or event view. It
        /// returns the widths of the drawn columns in query order, adds them to leftCell, and moves
        /// hGeneral down by 2h for the title plus h for the caption row.
        /// </summary>
        private ArrayList ApptHeader(string strTitle, DataView dvAppt, ref BrickGraphics gr, ref int leftCell, ref int h, ref int hGeneral)
		{
			// Gennerate Title
			gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.Font = new Font("Time New Roman", 12, FontStyle.Regular);
			gr.BackColor = Color.White;
            // The title box is a fixed 400 units wide, two rows tall, and has no border.
            gr.DrawString(strTitle, Color.Blue, new RectangleF(0, hGeneral, 400, 2 * h), BorderSide.None);

			gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Center);
			gr.BackColor = Color.SkyBlue;
            gr.Font = new Font("Arial", 9, FontStyle.Regular);
			String strCol = String.Empty;
			ArrayList arCols = new ArrayList();
			int cx = 0;
            hGeneral = hGeneral + 2 * h;
            for (int c = 0; c < dvAppt.Table.Columns.Count; c++)
			{
                // Description gets no caption cell. CreatePageDetail_EventAppt draws it as a
                // full-width band under each record.
                if (dvAppt.Table.Columns[c].ColumnName == "Description")
                    continue;                
                {
                    switch (dvAppt.Table.Columns[c].ColumnName)
                    {
                        case "Subject":
                            {
                                cx = 165;
                                strCol = "Name";
                                break;
                            }
                        case "RepeatString":
                            {
                                cx = 200;
                                strCol = "Repeat String";
                                break;
                            }
                        case "StartTime":
                            {
                                cx = 110;
                                strCol = "Start Time";
                                break;
                            }
                        case "EndTime":
                            {
                                cx = 110;
                                strCol = "End Time";
                                break;
                            }
                        case "Duration":
                            {
                                cx = 60;
                                strCol = "Duration";
                                break;
                            }
                        case "Location":
                            {
                                cx = 150;
                                strCol = "Location";
                                break;
                            }
                    }
                    // Each caption cell is placed at the running leftCell. The width list keeps
                    // the same order that the detail methods read it in.
                    gr.DrawString(strCol, Color.Black, new RectangleF(leftCell, hGeneral, cx, h), BorderSide.All);
                    leftCell += cx;
                    arCols.Add(cx);
                }
			}
			hGeneral = hGeneral + h;
			return arCols;
		}
        /// <summary>
        /// Draws one appointment or event record as a line of cells, then a full-width Description
        /// band, and returns the y position below them. The cells use h from the current font. hRow
        /// only sets the minimum height of the band.
        /// </summary>
        private int CreatePageDetail_EventAppt(BrickGraphics gr, DataRow row, ArrayList arColsWidth, int nTableWidth, int hGeneral, int hRow)
        {
            int left = 0;
            // Taken from gr.Font at call time, which is the Arial 8 that PrintCalendar sets before
            // the rows.
            int h = gr.Font.Height + 2;
            int indexCols = 0;
            for (int col = 0; col < row.Table.Columns.Count; col++)
            {
                gr.BackColor = SystemColors.Control;
                string strCols = row.Table.Columns[col].ColumnName;
                if (strCols == "Description")
                    continue;                
                {
                    int wCell = (int)arColsWidth[indexCols];
                    indexCols++;
                    gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
                    string strValue = row[strCols].ToString();
                    switch (strCols)
                    {
                        
                        case "StartTime":
                        case "EndTime":
                            {
                                // Text that fails to parse, such as the empty text from a null
                                // field, is drawn as it is.
                                if (IsDate(strValue))
                                {
                                    // "g" is the current culture's short date plus short time.
                                    strValue = DateTime.Parse(row[strCols].ToString()).ToString("g");
                                }
                                gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Center);
                                gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                                break;
                            }
                        case "Duration":
                            {
                                // An empty duration draws no cell, but left still advances, so
                                // that column is left blank.
                                if (strValue.Length > 0)
                                {
                                    // Duration
                                    strValue = strValue.Replace(".00:", ":");
                                    // Cuts the last three characters once the text has 7 or more.
                                    // For example, 01:30:00 (8 characters) becomes 01:30; shorter
                                    // text is kept whole.
                                    strValue = strValue.Length >= 7 ? strValue.Substring(0, strValue.Length - 3) : strValue;
                                    gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Center);
                                    gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                                }
                                break;
                            }
                        default:
                            {
                                gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                                break;
                            }
                    }
                    left += wCell;
                }
            } 
            // The band starts directly below the cell line.
            hGeneral += h;
            // Description
            string strDesc = row["Description"].ToString();
            // calc row height
            int hRowDesc = Math.Max(hRow, this.CalcRowHeight(gr, row["Description"].ToString(), nTableWidth, h));
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.BackColor = Color.White;
            // The band is as tall as the larger of the cell row height and the wrapped
            // description, plus 5.
            gr.DrawString(strDesc, SystemColors.WindowText, new RectangleF(0, hGeneral, nTableWidth, hRowDesc + 5), BorderSide.All);
            hGeneral += hRowDesc + 5;
            return hGeneral;
        }
        /// <summary>
        /// Works like ApptHeader but for the task query. No column is skipped, and each gets a
        /// fixed width and caption.
        /// </summary>
        private ArrayList TaskHeader(string strTitle, DataView dvTask, ref BrickGraphics gr, ref int leftCell, ref int h, ref int hGeneral)
        {
            // Gennerate Title
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.Font = new Font("Time New Roman", 12, FontStyle.Regular);
            gr.BackColor = Color.White;
            gr.DrawString(strTitle, Color.Blue, new RectangleF(0, hGeneral, 400, 2 * h), BorderSide.None);

            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Center);
            gr.BackColor = Color.SkyBlue;
            gr.Font = new Font("Arial", 9, FontStyle.Regular);
            String strCol = String.Empty;
            ArrayList arCols = new ArrayList();
            int cx = 0;
            hGeneral = hGeneral + 2 * h;
            for (int c = 0; c < dvTask.Table.Columns.Count; c++)
            {
                switch (dvTask.Table.Columns[c].ColumnName)
                {
                    case "Subject":
                        {
                            cx = 185;
                            strCol = "Name";
                            break;
                        }
                    case "DDiff":
                        {
                            cx = 60;
                            strCol = "Left Days";
                            break;
                        }
                    case "TaskPriorityName":
                        {
                            cx = 75;
                            strCol = "Priority";
                            break;
                        }
                    case "TaskStatusName":
                        {
                            cx = 75;
                            strCol = "Status";
                            break;
                        }
                    case "StartTime":
                        {
                            cx = 100;
                            strCol = "Start Date";
                            break;
                        }
                    case "EndTime":
                        {
                            cx = 100;
                            strCol = "Due Date";
                            break;
                        }
                }
                gr.DrawString(strCol, Color.Black, new RectangleF(leftCell, hGeneral, cx, h), BorderSide.All);
                leftCell += cx;
                arCols.Add(cx);
            }
            hGeneral = hGeneral + h;
            return arCols;
        }
        /// <summary>
        /// Draws one task as a line of cells, then a full-width band. Subject is left-aligned and
        /// the other cells are centred. Start and due dates are shown as short dates.
        /// </summary>
        private int CreatePageDetail_Task(BrickGraphics gr, DataRow row, ArrayList arColsWidth, int nTableWidth, int hGeneral, int hRow)
        {
            int left = 0;
            int h = gr.Font.Height + 2;
            int indexCols = 0;
            for (int col = 0; col < row.Table.Columns.Count; col++)
            {
                gr.BackColor = SystemColors.Control;
                string strCols = row.Table.Columns[col].ColumnName;
                // No column is skipped here, so the width index always equals the column index.
                int wCell = (int)arColsWidth[indexCols];
                indexCols++;
                gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Center);

                string strValue = row[strCols].ToString();
                switch (strCols)
                {
                    case "DDiff":
                        {
                            gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                            break;
                        }
                    case "StartTime":
                    case "EndTime":
                        {
                            if (IsDate(strValue))
                            {
                                // Only the date part is kept, in the current culture's short date
                                // format.
                                strValue = DateTime.Parse(row[strCols].ToString()).ToShortDateString();
                            }
                            gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                            break;
                        }
                    case "Subject":
                        {
                            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
                            gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                            break;
                        }
                    default:
                        {
                            gr.DrawString(strValue, SystemColors.WindowText, new RectangleF(left, hGeneral, wCell, h), BorderSide.All);
                            break;
                        }
                }
                left += wCell;
            }
            hGeneral += h;
            // The task query has no Description, so the band repeats the Subject text and is sized
            // the same way.
            string strDesc = row["Subject"].ToString();
            // calc row height
            int hRowDesc = Math.Max(hRow, this.CalcRowHeight(gr, row["Subject"].ToString(), nTableWidth, h));
            gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
            gr.BackColor = Color.White;
            gr.DrawString(strDesc, SystemColors.WindowText, new RectangleF(0, hGeneral, nTableWidth, hRowDesc + 5), BorderSide.All);
            hGeneral += hRowDesc + 5;
            return hGeneral;
        }
		private SizeF GetReportSize(BrickGraphics gr)
		{
			SizeF sz = gr.ClientPageSize;
			return sz;
		}
        /// <summary>
        /// Parses with the current culture. Any exception, including one from empty text, gives
        /// false.
        /// </summary>
        private bool IsDate(string sdate)
        {
            bool bDate = true;
            try
            {
                DateTime dt = DateTime.Parse(sdate);
            }
            catch
            {
                bDate = false;
            }
            return bDate;
        }
        /// <summary>
        /// MeasureString wraps s at width w. The result is never below h, so empty or one-line text
        /// gives the base row height.
        /// </summary>
        private int CalcRowHeight(BrickGraphics gr, string s, int w, int h)
        {
            SizeF sz = gr.MeasureString(s, w);
            return Math.Max((int)sz.Height, h);
        }

        private void CreatePageFooter(BrickGraphics gr)
        {
            // Clears only the LineLimit flag and keeps the other format flags.
            gr.StringFormat = gr.StringFormat.ChangeFormatFlags(gr.StringFormat.FormatFlags & ~StringFormatFlags.LineLimit);
            gr.Font = new Font("Arial", 8, FontStyle.Underline);
            gr.BackColor = Color.Transparent;
            gr.Modifier = BrickModifier.MarginalFooter;
            // Width 0 is used together with AutoWidth, set below, so the brick sizes itself to its
            // text.
            RectangleF rect = new RectangleF(0, 0, 0, gr.Font.Height);
            
            // Draws a page-info brick with fixed blue text in the bottom margin.
            PageInfoBrick br = gr.DrawPageInfo(DevExpress.XtraPrinting.PageInfo.Number, "IxroRix.PIM by Calterix JSC.",Color.Blue, rect, DevExpress.XtraPrinting.BorderSide.None);
            AddUrl(br);
            br.Alignment = BrickAlignment.Center;
            br.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near;
            br.AutoWidth = true;
        }
        void AddUrl(PageVisualBrick brick)
        {
            // Sets the link target and uses the same text as its tooltip.
            brick.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Near;
            brick.Url = "www.pim-vendor.example";
            brick.Hint = brick.Url;
        }

        /// <summary>
        /// Builds the page header as a two-row table, with the image above the report name in
        /// colour c, drawn in the top margin. A page counter follows it.
        /// </summary>
        private void CreatePageHeader(BrickGraphics gr, string reportName, Image imgTitle,Color c)
        {            
            gr.BackColor = Color.Transparent;
            gr.Modifier = BrickModifier.MarginalHeader;
            gr.Font = new System.Drawing.Font("Arial", 16, FontStyle.Bold);
            RectangleF rect = new RectangleF(0, 0, 0, gr.Font.Height);
            PageTableBrick brick = new PageTableBrick();
            TableRow row = new TableRow();
            PageImageBrick brickImg = new PageImageBrick();
            brickImg.Image = imgTitle;
            brickImg.Rect = new RectangleF(0, 0, imgTitle.Width, imgTitle.Height);
            brickImg.Sides = BorderSide.None;            
            brickImg.BackColor = Color.Transparent;            
            row.Bricks.Add(brickImg);
            brick.Rows.Add(row);            
            row = new TableRow();
            PageInfoBrick info = new PageInfoBrick();
            info.Format = reportName;
            info.ForeColor = c;
            info.Rect = rect;
            info.Sides = BorderSide.None;
            row.Bricks.Add(info);
            brick.Rows.Add(row);
            gr.DrawBrick(brick);
            brick.UpdateSize();
            // The counter uses the default font rather than the 16-point bold title font.
            gr.Font = gr.DefaultFont;
            // NumberOfTotal fills {0} with the current page and {1} with the page count. Far line
            // alignment puts it at the bottom of its area.
            info = gr.DrawPageInfo(PageInfo.NumberOfTotal, "Page {0} of {1}", Color.Black, rect, BorderSide.None);
            info.Alignment = DevExpress.XtraPrinting.BrickAlignment.Center;
            info.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Far;
            info.AutoWidth = true;
        }
        #endregion Print

        private void chkShowTodoList_CheckedChanged(object sender, EventArgs e)
        {
            IxroRix.PIM.Common.Registry rs = new IxroRix.PIM.Common.Registry();
            // Written on every change, including the one the constructor causes when it loads the
            // stored value.
            rs.SetValue("General", "TodoList", this.chkShowTodoList.Checked);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // btnOK also has DialogResult Cancel and is the form's CancelButton, so Escape closes
            // the dialog too.
            this.Close();
        }

        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            // Prints the same document that the preview shows, through the print dialog.
            _printingSystem.PrintDlg();
        }

        /// <summary>
        /// Shared by all four export items. The Tag text "0" to "3" selects PDF, RTF, Excel or
        /// HTML. Each export writes a fixed file name in an Export folder under the startup path,
        /// replacing the previous file. It then opens the file with the program the system associates
        /// with its extension.
        /// </summary>
        private void menuButtonItem1_Activate(object sender, System.EventArgs e)
        {
            TD.SandBar.MenuButtonItem item = (TD.SandBar.MenuButtonItem)sender;
            // The designer gives every export item a numeric Tag, so int.Parse succeeds for these
            // items.
            int pageNo = int.Parse(item.Tag.ToString());
            string strFileName = string.Empty;
            switch (pageNo)
            {
                case 0:
                    {
                        try
                        {
                        strFileName = System.Windows.Forms.Application.StartupPath + "\\Export\\TodoListInToday.pdf";
                            _printingSystem.ExportToPdf(strFileName);
                            System.Diagnostics.Process.Start("xdg-open", strFileName.Replace('\\', '/'));
                        }
                        catch {}
                        break;
                    }
                case 1:
                    {
                        try
                        {
                            strFileName = System.Windows.Forms.Application.StartupPath + "\\Export\\TodoListInToday.rtf";
                            _printingSystem.ExportToRtf(strFileName);
                            System.Diagnostics.Process.Start("xdg-open", strFileName.Replace('\\', '/'));
                        }
                        catch {}
                        break;
                    }
                case 2:
                    {
                        try
                        {
                            strFileName = System.Windows.Forms.Application.StartupPath + "\\Export\\TodoListInToday.xls";
                            _printingSystem.ExportToXls(strFileName);
                            System.Diagnostics.Process.Start("xdg-open", strFileName.Replace('\\', '/'));
                        }
                        catch {}
                        break;
                    }
                case 3:
                    {
                        try
                        {
                            strFileName = System.Windows.Forms.Application.StartupPath + "\\Export\\TodoListInToday.html";
                            _printingSystem.ExportToHtml(strFileName);
                            System.Diagnostics.Process.Start("xdg-open", strFileName.Replace('\\', '/'));
                        }
                        catch {}
                        break;
                    }
            }
        }

        private void TodayDialog_SizeChanged(object sender, System.EventArgs e)
        {
            // This flag is true only while the constructor applies the stored size.
            if (ResizeFlag)
                return;

            // Every size change writes both values, so the next dialog opens at the last size.
            IxroRix.PIM.Common.Registry rs = new IxroRix.PIM.Common.Registry();
            rs.SetValue("TodoList", "SizeHeight", this.Height);
            rs.SetValue("TodoList", "SizeWidth", this.Width);
        }

        private void btnExport2Pdf_Click(object sender, System.EventArgs e)
        {
            // Opens the File menu just below the button's bottom-left corner. The menu bar that
            // owns it stays hidden.
            menuBarItem1.Show(this.btnExport2Pdf, new Point(0, this.btnExport2Pdf.Height));
        }
	}
}
