/*
 * Two combo box editors for the scheduler: one holds a time zone identifier in its edit value, and
 * the other shows a duration as readable text and parses it back to a TimeSpan. Each editor passes
 * its settings and defaults to its own repository item type. A static constructor registers that
 * type once per editor.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using System.Windows.Forms;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraScheduler.Native;

#endregion
namespace DevExpress.XtraScheduler.UI {
	#region TimeZoneEdit
	[DesignerAttribute("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	[ToolboxItem(true), ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.TimeZoneEdit.bmp")]
	public class TimeZoneEdit : ImageComboBoxEdit {
		/// <summary>
		/// Runs once, before the first instance or static member is used, so the registration
		/// always comes before any editor of this type is built.
		/// </summary>
		static TimeZoneEdit () {
			 RepositoryItemTimeZone.RegisterTimeZoneEdit();
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeZoneId TimeZoneId {
			get { return (TimeZoneId)EditValue; }
			set { EditValue = value; }
		}
		public override string EditorTypeName { get { return GetType().Name; } }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTimeZone Properties { get { return base.Properties as RepositoryItemTimeZone; } }
	}
	#endregion

	#region DurationEdit
	[ToolboxItem(true)]
	[DesignerAttribute("DevExpress.XtraScheduler.Design.XtraSchedulerSuiteComboBoxEditDesigner,DevExpress.XtraScheduler3.Design")]
	[ToolboxBitmap(typeof(SchedulerControl), "Bitmaps.durationEdit.bmp")]
	public class DurationEdit : ComboBoxEdit {
		static DurationEdit () {
			RepositoryItemDuration.RegisterDurationEdit();
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan Duration {
			// Reads the displayed Text rather than EditValue, so the value comes back through the
			// same text form that the setter writes.
			get { return HumanReadableTimeSpanHelper.Parse(Text); }
			set { EditValue = HumanReadableTimeSpanHelper.ToString(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDuration Properties { get { return base.Properties as RepositoryItemDuration; } }

		public override string EditorTypeName { get { return GetType().Name; } }

		public void LoadDefaults() {
			// Both overloads pass straight through to the repository item.
			Properties.LoadDefaults();
		}
		public void LoadDefaults(TimeSpan maxDuration) {
			Properties.LoadDefaults(maxDuration);
		}
	}
	#endregion
}
