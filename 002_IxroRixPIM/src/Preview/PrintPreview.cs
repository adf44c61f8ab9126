/*
 * The print preview of the pane that the main window shows. A data-grid pane (the calendar list, the
 * contacts) is laid out as a table: one column for each column of the grid's table style, with its
 * caption and width, one line for each row of the pane's view, the grid's caption in the top margin of
 * every page and the page number in the bottom one. A table wider than the page goes on over pages side
 * by side. A scheduler view is printed by the scheduler's own printer in the control's active print
 * style: the days, weeks or months that the view shows, laid out as that style lays them out. The Print
 * button prints the pages that the preview shows.
 */
namespace IxroRix.PIM.Preview
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraScheduler;
	using DevExpress.XtraScheduler.Printing;

	public class PrintPreview : System.Windows.Forms.Form
	{
		private DevExpress.XtraPrinting.Control.PrintControl printControl1;
		private DevExpress.XtraPrinting.PrintingSystem _printingSystem;
		private DevExpress.XtraEditors.SimpleButton btnPrint;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Draws a scheduler view into the document; null for a data-grid pane.
		/// </summary>
		private SchedulerPrinter schedulerPrinter;

		private PrintPreview()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The preview of a data-grid pane: the rows of view in the columns of tableStyle; without a
		/// table style, every column of the view at one width.
		/// </summary>
		public PrintPreview(DataGrid grid, DataView view, DataGridTableStyle tableStyle) : this()
		{
			PrintDataGrid(grid, view, tableStyle);
		}

		/// <summary>
		/// The preview of a scheduler view. The printer draws the document anew when the page settings
		/// change.
		/// </summary>
		public PrintPreview(SchedulerControl control) : this()
		{
			Link link = new Link(_printingSystem);
			schedulerPrinter = new SchedulerPrinter(control);
			schedulerPrinter.Initialize(_printingSystem, link);
			link.CreateArea += new CreateAreaEventHandler(link_CreateArea);
			link.CreateDocument();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && schedulerPrinter != null)
			{
				schedulerPrinter.Release();
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.printControl1 = new DevExpress.XtraPrinting.Control.PrintControl();
			this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// printControl1
			// 
			this.printControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.printControl1.BackColor = System.Drawing.Color.AliceBlue;
			this.printControl1.Location = new System.Drawing.Point(8, 8);
			this.printControl1.Name = "printControl1";
			this.printControl1.PrintingSystem = this._printingSystem;
			this.printControl1.ShowPageMargins = false;
			this.printControl1.Size = new System.Drawing.Size(848, 480);
			this.printControl1.TabIndex = 0;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnPrint.Location = new System.Drawing.Point(688, 504);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(72, 23);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(768, 504);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			// 
			// PrintPreview
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(864, 542);
			this.Controls.Add(this.printControl1);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnClose);
			this.Name = "PrintPreview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print Preview";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			_printingSystem.PrintDlg();
		}

		#region Print
		private void link_CreateArea(object sender, CreateAreaEventArgs e)
		{
			schedulerPrinter.CreateArea(e.AreaName, e.Graph);
		}

		/// <summary>
		/// A caption line, then one line a row; each line is as tall as its tallest wrapped cell.
		/// </summary>
		private void PrintDataGrid(DataGrid grid, DataView view, DataGridTableStyle tableStyle)
		{
			ArrayList columns = new ArrayList();
			ArrayList captions = new ArrayList();
			ArrayList widths = new ArrayList();
			if (tableStyle != null)
			{
				foreach (DataGridColumnStyle columnStyle in tableStyle.GridColumnStyles)
				{
					if (columnStyle.Width > 0 && view.Table.Columns.Contains(columnStyle.MappingName))
					{
						columns.Add(columnStyle.MappingName);
						captions.Add(columnStyle.HeaderText);
						widths.Add(columnStyle.Width);
					}
				}
			}
			else
			{
				foreach (DataColumn column in view.Table.Columns)
				{
					columns.Add(column.ColumnName);
					captions.Add(column.Caption);
					widths.Add(grid.PreferredColumnWidth);
				}
			}

			BrickGraphics gr = _printingSystem.Graph;
			_printingSystem.Begin();
			gr.Modifier = BrickModifier.Detail;
			gr.StringFormat = gr.StringFormat.ChangeAlignment(StringAlignment.Near);
			gr.Font = grid.HeaderFont;
			gr.BackColor = tableStyle != null ? tableStyle.HeaderBackColor : grid.HeaderBackColor;
			int top = PrintLine(gr, captions, widths, 0);
			gr.Font = grid.Font;
			gr.BackColor = Color.White;
			foreach (DataRowView rowView in view)
			{
				ArrayList values = new ArrayList();
				foreach (string column in columns)
				{
					values.Add(rowView[column].ToString());
				}
				top = PrintLine(gr, values, widths, top);
			}

			gr.Modifier = BrickModifier.MarginalHeader;
			gr.Font = new Font("Arial", 14, FontStyle.Bold);
			gr.BackColor = Color.Transparent;
			string title = grid.CaptionText.Length > 0 ? grid.CaptionText : view.Table.TableName;
			PageInfoBrick header = gr.DrawPageInfo(PageInfo.None, title, Color.Blue, new RectangleF(0, 0, 0, gr.Font.Height), BorderSide.None);
			header.AutoWidth = true;
			header.LineAlignment = BrickAlignment.Center;
			gr.Modifier = BrickModifier.MarginalFooter;
			gr.Font = gr.DefaultFont;
			PageInfoBrick footer = gr.DrawPageInfo(PageInfo.NumberOfTotal, "Page {0} of {1}", Color.Black, new RectangleF(0, 0, 0, gr.Font.Height), BorderSide.None);
			footer.AutoWidth = true;
			footer.Alignment = BrickAlignment.Center;
			footer.LineAlignment = BrickAlignment.Center;
			_printingSystem.End();
		}

		/// <summary>
		/// Draws the texts side by side at top in cells of the given widths and returns the top of the
		/// next line.
		/// </summary>
		private int PrintLine(BrickGraphics gr, ArrayList texts, ArrayList widths, int top)
		{
			int h = gr.Font.Height + 2;
			for (int i = 0; i < texts.Count; i++)
			{
				h = Math.Max(h, (int)Math.Ceiling(gr.MeasureString((string)texts[i], (int)widths[i]).Height));
			}
			int left = 0;
			for (int i = 0; i < texts.Count; i++)
			{
				gr.DrawString((string)texts[i], Color.Black, new RectangleF(left, top, (int)widths[i], h), BorderSide.All);
				left += (int)widths[i];
			}
			return top + h;
		}
		#endregion
	}
}
