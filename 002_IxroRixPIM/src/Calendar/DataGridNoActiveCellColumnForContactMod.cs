/*
 * A read-only contact grid column that selects the row on edit and draws its own text. Before
 * drawing, it looks up the row whose ContactID equals grid column 0; if none matches, rows[0]
 * throws and the catch leaves the cell showing only its background. When a Format is set, values
 * that parse as dates are rewritten with it, and other text is drawn unchanged, placed by
 * Alignment.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

namespace IxroRix.PIM.Calendar
{
	/// <summary>
	/// Summary description for DataGridNoActiveCellColumnForContact.
	/// </summary>
	public class DataGridNoActiveCellColumnForContactMod : DataGridTextBoxColumn
	{
		public DataGridNoActiveCellColumnForContactMod()
		{
			
		}
		
		protected override void Edit(CurrencyManager source ,	
			int rowNum , 
			System.Drawing.Rectangle bounds , 
			bool readOnly , 
			string instantText , 
			bool cellIsVisible)
		{
			// The whole row is selected in place of the text box editor, so the cell is never
			// edited.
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
				// Column 0 must hold a boxed int, or the cast throws and the cell stays blank.
				int nContactID = (int)this.DataGridTableStyle.DataGrid[rowNum,0];
				DataTable dtContact = ((DataView)source.List).Table;
				DataRow[] rows = dtContact.Select("ContactID = "+ nContactID.ToString());
				DataRow r = rows[0];
				Font fontTmp = CalendarCommon.GRID_FONT;
				string str = this.GetColumnValueAtRow(source, rowNum).ToString();
				// Any non-empty Format is applied to dates; for example, "d" turns a date-time
				// value into its short-date form.
				if(this.Format != String.Empty)
				{
					if(IsDate(str))
					{
						str = DateTime.Parse(str).ToString(this.Format);
					}
				}

				SizeF sizeTemp = g.MeasureString(str, fontTmp);
				
				if(this.Alignment == HorizontalAlignment.Left)
				{
					g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y);
				}
				else if(this.Alignment == HorizontalAlignment.Center)
				{
					// If the text is wider than the cell, this offset is not positive and the text
					// is drawn at the left edge.
					int tmp = ((int)bounds.Width - (int)sizeTemp.Width)/2;
					if(tmp > 0)
					{
						g.DrawString(str, fontTmp, foreBrush, bounds.X + tmp, bounds.Y);
					}
					else
					{
						g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y);
					}
				}
				else if(this.Alignment == HorizontalAlignment.Right)
				{
					// The right-aligned text ends 2 pixels before the cell's right edge.
					g.DrawString(str, fontTmp, foreBrush, bounds.X + bounds.Width - (int)sizeTemp.Width - 2, bounds.Y) ;
				}
			}
			catch(Exception)
			{
				return;
			}
		}

		/// <summary>
		/// True when DateTime.Parse accepts the string under the current culture, false when it
		/// throws.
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
