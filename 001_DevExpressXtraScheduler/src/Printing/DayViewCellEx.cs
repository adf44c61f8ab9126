/*
 * A day view cell used in printing that also carries a caption, given when the cell is built and
 * changeable later.
 */
using DevExpress.XtraScheduler.Drawing;
using DevExpress.Utils;
namespace DevExpress.XtraScheduler.Printing {
	internal class DayViewCellEx : DayViewCell {
		private string caption;
		public DayViewCellEx(DayViewColumn column, string caption) : base(column) {
			this.caption = caption;
		}
		public string Caption { get { return caption; } set { caption = value; } }
	}
}
