/*
 * Offers days of the week in a plain image combo box. The static constructor calls
 * RepositoryItemDayOfWeek.RegisterWeekDaysEdit once, before the type is first used. DayOfWeek
 * reads and writes EditValue as a WeekDays value, and Properties exposes the base settings typed
 * as RepositoryItemDayOfWeek, or null if they are of another type.
 */
#region Using Directives

using System;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

#endregion

namespace DevExpress.XtraScheduler.UI {
	#region WeekDaysEdit
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.weekDaysEdit.bmp"), Designer("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	public class WeekDaysEdit : ImageComboBoxEdit {

		static WeekDaysEdit() {
			RepositoryItemDayOfWeek.RegisterWeekDaysEdit();
		}
		#region Properties
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WeekDays DayOfWeek {
			// The explicit cast throws if EditValue holds a value of another type.
			get { return (WeekDays)EditValue; }
			set { EditValue = value; }
		}
		public override string EditorTypeName { 
			get { return GetType().Name; } 
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDayOfWeek Properties { get { return base.Properties as RepositoryItemDayOfWeek; } }
		#endregion
	}
	#endregion
}
