/*
 * Offers a month in a plain image combo box. The static constructor calls
 * RepositoryItemMonth.RegisterMonthEdit once, before the type is first used. Month reads and
 * writes EditValue as an int, and Properties exposes the base settings typed as
 * RepositoryItemMonth.
 */
#region Using Directives

using System.ComponentModel;
using DevExpress.XtraScheduler;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

#endregion

namespace DevExpress.XtraScheduler.UI {
	#region MonthEdit
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.monthEdit.bmp"), Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	public class MonthEdit : ImageComboBoxEdit {

		static MonthEdit() {
			RepositoryItemMonth.RegisterMonthEdit();
		}
		#region Properties
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Month {
			// EditValue must hold a boxed int, because unboxing null or any other type throws.
			get { return (int)EditValue; }
			set { EditValue = value; }
		}
		public override string EditorTypeName { 
			get { return GetType().Name; } 
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMonth Properties { get { return base.Properties as RepositoryItemMonth; } }
		#endregion
	}
	#endregion
}
