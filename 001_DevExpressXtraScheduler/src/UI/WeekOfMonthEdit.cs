/*
 * Offers a week of the month in a plain image combo box. The static constructor calls
 * RepositoryItemWeekOfMonth.RegisterWeekOfMonthEdit once, before the type is first used.
 * WeekOfMonth reads and writes EditValue directly, and Properties exposes the base settings typed
 * as RepositoryItemWeekOfMonth, or null if they are of another type.
 */
#region Using Directives

using System.ComponentModel;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using System.Windows.Forms;

#endregion

namespace DevExpress.XtraScheduler.UI {
	#region WeekOfMonthEdit
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.weekOfMonthEdit.bmp"), Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	public class WeekOfMonthEdit : ImageComboBoxEdit {

		static WeekOfMonthEdit() {
			RepositoryItemWeekOfMonth.RegisterWeekOfMonthEdit();
		}
		#region Properties
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WeekOfMonth WeekOfMonth {
			// The explicit cast throws if EditValue holds a value of another type.
			get { return (WeekOfMonth)EditValue; }
			set { EditValue = value; }
		}
		public override string EditorTypeName { 
			get { return GetType().Name; } 
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemWeekOfMonth Properties { get { return base.Properties as RepositoryItemWeekOfMonth; } }
		#endregion
	}
	#endregion
}
