/*
 * Wraps a reminder so that a list shows it by its subject. Also holds the time ruler the dialog
 * edits and passes it on to the embedded time zone editor.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.UI;
namespace DevExpress.XtraScheduler.Forms {
    #region ReminderItem
    class ReminderItem {
        Reminder reminder;
        public ReminderItem(Reminder reminder) {
            this.reminder = reminder;
        }
        public Reminder Reminder { get { return this.reminder; } }
        public override string ToString() {
            return reminder.Subject;
        } 
    }
    #endregion
    #region TimeRulerForm
    public partial class TimeRulerForm {
        TimeRuler timeRuler;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeRuler TimeRuler {
            get { return this.timeRuler; }
            set {
                timeRuler = value;
                // The editor is null until InitializeComponent runs, so the ruler is only passed
                // on here once the editor exists; the form's load handler passes it again in any
                // case.
                if (this.edtTimeZone != null)
                    this.edtTimeZone.TimeRuler = timeRuler;
            }
        }
    }
    #endregion
}
