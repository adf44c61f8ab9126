/*
 * Paints a data grid text cell with an icon in front of its text, choosing the icon from the kind
 * of record behind the row. Paint finds that record by the ID in grid column 1 and picks an image
 * through the supplied delegate or fixed list positions. It then fills the background, draws the
 * icon and draws the text after it using the column's alignment. Edit replaces in-place editing
 * with row selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using IxroRix.PIM.Common;
using GroupType = IxroRix.PIM.Calendar.Calendar.GroupType;
namespace IxroRix.PIM.Calendar
{
	public class DataGridIconTextColumn : DataGridTextBoxColumn
    {

        /// <summary>
        /// Image list used with the delegate. The delegate returns indexes into it, and entries 4,
        /// 5 and 6 are also read directly.
        /// </summary>
        ImageList _icons;
        /// <summary>
        /// Maps a group type to an index in the image list.
        /// </summary>
        delegateGetIconIndexForRow _getIconIndex;
        public DataGridIconTextColumn(ImageList Icons,delegateGetIconIndexForRow getIconIndex)
        {
            _icons = Icons;
            _getIconIndex = getIconIndex;
        }
        protected override void Paint(Graphics g, Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
        {
            try
            {
              // Column 1 of the grid must hold the record's integer ID. Any other value makes the
              // cast throw, and the catch below ends painting of the cell.
              int _id =   (int)this.DataGridTableStyle.DataGrid[rowNum, 1];
              DataTable _dataView = ((DataView)source.List).Table;
              // Looks the row up in the whole table behind the view, so the match does not depend
              // on the view's sort or filter. Only the first match is used.
              DataRow[] _rows =_dataView.Select("ID = "+_id.ToString());
              DataRow _dataRowView = _rows[0];
              // Default icon, kept if TypeOfData matches none of the cases below.
              Image _img = _icons.Images[_getIconIndex(GroupType.EVENTS)];
              int _typeOfData = int.Parse(_dataRowView["TypeOfData"].ToString());
              string _strColumnValue = this.GetColumnValueAtRow(source, rowNum).ToString();
              // In a column headed Priority (any case), a task with Normal priority gets only a
              // background and no icon, and its text starts at the cell's left edge.
              if(_typeOfData == (int)TaskType.TASK && _strColumnValue.ToUpper().Trim()=="NORMAL" && this.HeaderText.ToUpper().Equals("Priority".ToUpper()))
              {
                  g.FillRectangle(backBrush,bounds);
              }
              else
              {
                  switch(_typeOfData)
                  {
                      case (int)TaskType.EVENT :
                             _img = _icons.Images[_getIconIndex(GroupType.EVENTS)];
                              break;
                      case (int)TaskType.APPOINTMENT :
                             _img = _icons.Images[_getIconIndex(GroupType.APPOINTMENTS)];
                              break;
                      case (int)TaskType.NOTE :
                              _img = _icons.Images[_getIconIndex(GroupType.NOTES)];
                              break;
                      case (int)TaskType.TASK :
                              _img = _icons.Images[_getIconIndex(GroupType.TASK)];
                              break;
                      case (int)TaskType.FINANCE :
                              _img = _icons.Images[_getIconIndex(GroupType.FINANCES)];
                              break;
                  }

                  // Priority text overrides the task icon chosen above. The compare ignores case
                  // and outer spaces, and in other columns a Normal task still gets entry 6.
                  if(_typeOfData == (int)TaskType.TASK && _strColumnValue.ToUpper().Trim().Equals("Low".ToUpper()))
                  {
                      _img = _icons.Images[4];
                  }
                  if(_typeOfData == (int)TaskType.TASK && _strColumnValue.ToUpper().Trim().Equals("High".ToUpper()))
                  {
                      _img = _icons.Images[5];
                  }
                  if(_typeOfData == (int)TaskType.TASK && _strColumnValue.ToUpper().Trim().Equals("Normal".ToUpper()))
                  {
                      _img = _icons.Images[6];
                  }
                  g.FillRectangle(backBrush,bounds);
                  // Centres the icon vertically: a 20-pixel cell with a 16-pixel image puts it 2
                  // pixels down. The box is square, using the image width for both sides.
                  Rectangle adjustBounds = new Rectangle(bounds.X,bounds.Y+(bounds.Height - _img.Height) / 2,_img.Size.Width,_img.Size.Width);
                  g.DrawImage(_img, adjustBounds);
                  // Shifts the text area right past the icon so the text follows it.
                  bounds.X = bounds.X + adjustBounds.Width;
                  bounds.Width = bounds.Width - adjustBounds.Width;
              }
                Font _font = CalendarCommon.GRID_FONT;
                
                bool _blnAllDay = bool.Parse(_dataRowView["AllDay"].ToString());
                // Uses the strike-out font only for all-day tasks, and only when
                // PIMUtils.IsStrikeOut allows it.
                if(_blnAllDay && _typeOfData == (int)TaskType.TASK && PIMUtils.IsStrikeOut())
                     _font = CalendarCommon.GRID_FONT_STRIKEOUT;

                SizeF _sizeF = g.MeasureString(_strColumnValue,_font);
                if(this.Alignment== HorizontalAlignment.Left)
                {
                    g.DrawString(_strColumnValue, _font, foreBrush, bounds.X, bounds.Y + 1.5f);
                    return;
                }
                if (this.Alignment == System.Windows.Forms.HorizontalAlignment.Center)
                {
                    // For a 100-pixel area and 40-pixel text the offset is 30. Text wider than the
                    // area gives zero or less and falls back to the left edge.
                    int _modifedXPoint = ((int)bounds.Width - (int)_sizeF.Width) / 2;

                    if (_modifedXPoint > 0)
                    {
                        g.DrawString(_strColumnValue, _font, foreBrush, bounds.X + _modifedXPoint, bounds.Y + 1.5f);
                    }
                    else
                    {
                        g.DrawString(_strColumnValue, _font, foreBrush, bounds.X, bounds.Y + 1.5f);
                    }
                    return;
                }
                if (this.Alignment == System.Windows.Forms.HorizontalAlignment.Right)
                {
                    // Right-aligns the text with a 2-pixel margin from the cell's right side.
                    g.DrawString(_strColumnValue, _font, foreBrush, bounds.X + bounds.Width - (int)_sizeF.Width-2, bounds.Y + 1.5f);
                    return;
                }
            }
            catch
            {

            }
        }
        void DrawingStringValue(Graphics g, string _strColumnValue, Rectangle bounds)
        {
        }
        /// <summary>
        /// Does not call the base editor, so clicking a cell only selects its row.
        /// </summary>
        protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            this.DataGridTableStyle.DataGrid.Select(rowNum);
        }
    }
}
