/*
 * A read-only calendar grid column that never opens an editor and draws its own cell text. Paint
 * finds the appointment row whose ID matches grid column 1. It switches to the strike-out font
 * when that row is all-day, has TypeOfData 2 and PIMUtils.IsStrikeOut() returns true. It then
 * reformats the value according to Format and places it by Alignment. Any exception while painting
 * is swallowed, so a failed cell shows only its background.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
using IxroRix.PIM.Common;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Summary description for DataGridNoActiveCellColumn.
	/// </summary>
	public class DataGridNoActiveCellColumn : DataGridTextBoxColumn
	{
		public DataGridNoActiveCellColumn()
		{
			
		}
		
		protected override void Edit(CurrencyManager source ,	
			int rowNum , 
			System.Drawing.Rectangle bounds , 
			bool readOnly , 
			string instantText , 
			bool cellIsVisible)
		{
			// Instead of showing the text box editor, the whole row is selected, so cells are
			// never edited in place.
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
				
				// Column 1 must hold a boxed int ID, and a row with that ID must exist; otherwise
				// the cast or rows[0] throws and the catch leaves the cell blank.
				int nID = (int)this.DataGridTableStyle.DataGrid[rowNum,1];
				// The grid must be bound through a DataView, since source.List is cast to one to
				// reach its table.
				DataTable dtCalendarAppointment = ((DataView)source.List).Table;
				DataRow[] rows = dtCalendarAppointment.Select("ID = "+ nID.ToString());
				DataRow r = rows[0];
			
				Font fontTmp = CalendarCommon.GRID_FONT;
				int nColorStatus = int.Parse(r["TypeOfData"].ToString());
			
				if(bool.Parse(r["AllDay"].ToString()) && nColorStatus == 2 && PIMUtils.IsStrikeOut())
				{
					fontTmp = CalendarCommon.GRID_FONT_STRIKEOUT;
				}
			
				string str = this.GetColumnValueAtRow(source, rowNum).ToString();
				if(this.Format != String.Empty)
				{
					// "g" and "d" treat the value as a date and "t" as a TimeSpan; any other
					// Format leaves the text unchanged.
					if(this.Format == "g" || this.Format == "d")
					{
						if(IsDate(str))
						{
							// Strings that don't parse as dates are drawn as they are.
							str = DateTime.Parse(str).ToString(this.Format);
						}
					}
					else if(this.Format == "t")
					{
						if(str != "")
						{
							// Example: "02:30:00" has no ".00:", is at least 7 characters long,
							// and loses its last 3 characters, becoming "02:30"; "1.00:30:00"
							// becomes "1:30:00" and then "1:30".
							str = TimeSpan.Parse(str).ToString();
							str = str.Replace(".00:", ":");
							str = str.Length >= 7 ? str.Substring(0, str.Length - 3) : str;
						}
					}
				}
				
				SizeF sizeTemp = g.MeasureString(str, fontTmp);
				
				if(this.Alignment == HorizontalAlignment.Left)
				{
					g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y + 3);
				}
				else if(this.Alignment == HorizontalAlignment.Center)
				{
					// This is half the spare width; if the text is wider than the cell, the offset
					// is not positive and the text starts at the left edge.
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
					// The text ends 2 pixels before the right edge and sits 1.5 pixels down,
					// whereas the other alignments use 3.
					g.DrawString(str, fontTmp, foreBrush, bounds.X + bounds.Width - (int)sizeTemp.Width - 2, bounds.Y + (float)1.5 ) ;
				}
			}
			catch(Exception)
			{
				return;
			}
		}
		
		/// <summary>
		/// Returns true when DateTime.Parse accepts the string under the current culture, and false
		/// when it throws.
		/// </summary>
		private bool IsDate(string sdate)
		{
			bool hasError = true;
			try
			{
				DateTime st = DateTime.Parse(sdate);
			}
			catch(Exception)
			{
				hasError = false;
			}
			return(hasError);
		}
	}
}
