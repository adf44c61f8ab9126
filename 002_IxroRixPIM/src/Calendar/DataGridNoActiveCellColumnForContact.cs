/*
 * A read-only contact grid column: an edit request selects the row, and painting draws the text
 * itself. When the column is built with an ImageList, the image at index 7 is drawn at the cell's
 * left. The icon's width is then taken off the bounds so the alignment code places the text in the
 * space that remains. The value is drawn without reformatting, and any painting exception is
 * swallowed.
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
	public class DataGridNoActiveCellColumnForContact : DataGridTextBoxColumn
	{
		/// <summary>
		/// Stays null with the parameterless constructor, and then no icon is drawn.
		/// </summary>
		private ImageList _icons;

		public DataGridNoActiveCellColumnForContact()
		{
			
		}

		public DataGridNoActiveCellColumnForContact(ImageList _imageList)
		{
			_icons = _imageList;
		}
		
		protected override void Edit(CurrencyManager source ,	
			int rowNum , 
			System.Drawing.Rectangle bounds , 
			bool readOnly , 
			string instantText , 
			bool cellIsVisible)
		{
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

				if(_icons != null)
				{
					// The list must have an image at index 7; if it doesn't, the exception leaves
					// only the background.
					Image imgTmp = _icons.Images[7];
					// The image is centred vertically; for a cell 20 high and an image 16 high, it
					// starts 2 pixels down. Both sides of the rectangle use the image width, so
					// the image is drawn square.
					Rectangle rect = new Rectangle(bounds.X,bounds.Y + (bounds.Height - imgTmp.Height)/2,imgTmp.Size.Width,imgTmp.Size.Width);
					g.DrawImage(imgTmp, rect);
					// Shifting the bounds makes every alignment below measure from the end of the
					// icon.
					bounds.X = bounds.X + rect.Width;
					bounds.Width = bounds.Width - rect.Width;
				}
												
				Font fontTmp = CalendarCommon.GRID_FONT;
				string str = this.GetColumnValueAtRow(source, rowNum).ToString();
				SizeF sizeTemp = g.MeasureString(str, fontTmp);
				
				if(this.Alignment == HorizontalAlignment.Left)
				{
					// The text is drawn at the top of the cell, with no vertical offset.
					g.DrawString(str, fontTmp, foreBrush, bounds.X, bounds.Y);
				}
				else if(this.Alignment == HorizontalAlignment.Center)
				{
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
					g.DrawString(str, fontTmp, foreBrush, bounds.X + bounds.Width - (int)sizeTemp.Width - 2, bounds.Y);
				}
			}
			catch(Exception)
			{
				return;
			}
		}
	}
}
