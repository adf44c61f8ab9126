/*
 * A read-only calendar grid column for a signed day count. An edit request selects the row. Paint
 * finds the appointment by the ID in grid column 1 and picks the strike-out font under the same
 * three conditions as the main calendar column. It draws negative counts in red and leaves zero or
 * empty values blank. Any exception during painting is swallowed, so a failed cell shows only its
 * background.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using IxroRix.PIM.Common;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Summary description for DataGridNoActiveCellColumnForContact.
	/// </summary>
	public class DataGridNoActiveCellColumnForLeftDay : DataGridTextBoxColumn
	{
		public DataGridNoActiveCellColumnForLeftDay()
		{
			
		}
		
		protected override void Edit(CurrencyManager source ,	
			int rowNum , 
			System.Drawing.Rectangle bounds , 
			bool readOnly , 
			string instantText , 
			bool cellIsVisible)
		{
			// Selecting the row replaces in-place editing.
			this.DataGridTableStyle.DataGrid.Select(rowNum);
		}

		protected override void Paint(System.Drawing.Graphics g, 
			System.Drawing.Rectangle bounds, 
			System.Windows.Forms.CurrencyManager source, 
			int rowNum, 
			System.Drawing.Brush backBrush, 
			System.Drawing.Brush foreBrush, 
			bool alignToRight)
		{
			try
			{
				g.FillRectangle(backBrush, bounds);

				// Column 1 must hold an int ID with a matching row, or the exception leaves the
				// cell blank.
				int nID = (int)this.DataGridTableStyle.DataGrid[rowNum,1];
				DataTable dtCalendarAppointment = ((DataView)source.List).Table;
				DataRow[] rows = dtCalendarAppointment.Select("ID = "+ nID.ToString());
				DataRow r = rows[0];
			
				Font fontTmp = CalendarCommon.GRID_FONT;
				int nColorStatus = int.Parse(r["TypeOfData"].ToString());
				string str = this.GetColumnValueAtRow(source, rowNum).ToString();
				// An empty value keeps 0 and so is blanked below; non-numeric text makes int.Parse
				// throw, leaving the background only.
				int nLeftDay = 0;
				
				if (str.Length > 0)
				{
					nLeftDay = int.Parse(str);
				}

				if(bool.Parse(r["AllDay"].ToString()) && nColorStatus == 2 && PIMUtils.IsStrikeOut())
				{
					fontTmp = CalendarCommon.GRID_FONT_STRIKEOUT;
				}
			
				if(nLeftDay < 0)
				{
					// The red brush is used only for this call; for example, -3 is drawn red while
					// 5 uses the brush the grid passed in.
					foreBrush = Brushes.Red;
				}

				if(nLeftDay == 0)
				{
					// A count of zero is drawn as an empty string, so the cell looks empty.
					str = "";
				}

				SizeF sizeTemp = g.MeasureString(str, fontTmp);
			
				if(this.Alignment == HorizontalAlignment.Left)
				{
					// Left-aligned text sits at the top of the cell, while the centred and
					// right-aligned cases draw 3 pixels lower.
					g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y);
				}
				else if(this.Alignment == HorizontalAlignment.Center)
				{
					int tmp = ((int)bounds.Width - (int)sizeTemp.Width)/2;
					if(tmp > 0)
					{
						g.DrawString(str, fontTmp, foreBrush, bounds.X + tmp, bounds.Y + 3);
					}
					else
					{
						g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y + 3);
					}
				}
				else if(this.Alignment == HorizontalAlignment.Right)
				{
					// The right-aligned text ends 2 pixels before the cell's right edge.
					g.DrawString(str, fontTmp, foreBrush, bounds.X + bounds.Width - (int)sizeTemp.Width - 2, bounds.Y + 3) ;
				}
			}
			catch(Exception)
			{
				return;
			}
		}
	}
}
