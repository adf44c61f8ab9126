/*
 * A button editor that picks a font through the standard font dialog and shows it as localized
 * text with its rounded point size and name. Clicking an editor button opens the dialog seeded
 * with the current font. Accepting the dialog assigns SelectedFont, whose setter refreshes the
 * text and raises SelectedFontChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler.UI {
    [ToolboxItem(false)]
    internal class FontButtonEdit : DevExpress.XtraEditors.ButtonEdit {
        Font selectedFont;        
        public FontButtonEdit()
            : base() {
            SubscribeEvents();
        }

        #region SelectedFontChanged event
        EventHandler onSelectedFontChanged;
        public event EventHandler SelectedFontChanged {
            add { onSelectedFontChanged += value; }
            remove { onSelectedFontChanged -= value; }
        }
        void RaiseSelectedFontChangedEvent() {
            if (onSelectedFontChanged != null) onSelectedFontChanged(this, new EventArgs());
        }
        #endregion
        public Font SelectedFont {
            get { return selectedFont; }
            set {
                // Assigning the same Font object again skips the text update and the event.
                if (selectedFont == value)
                    return;
                selectedFont = value;
                // The text is refreshed before handlers run, so they already see the new display.
                UpdateSelectedFont();
                RaiseSelectedFontChangedEvent();
            }
        }
        void SubscribeEvents() {
            ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnClick);
        }
        void UnsubscribeEvents() {
            ButtonClick -= new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(btnClick);
        }

        void UpdateSelectedFont() {
            // Adds 0.5 then truncates to round to whole points, e.g. 10.5 gives 11 and 9.4 gives
            // 9; a null font throws here.
            int fontSize = (int)(SelectedFont.SizeInPoints + 0.5);
            Text = String.Format(SchedulerLocalizer.GetString(SchedulerStringId.PrintPageSetupFormatTabControlSizeAndFontName), fontSize, SelectedFont.Name);
        }

        void btnClick(Object sender, ButtonPressedEventArgs e) {
            FontDialog dlg = new FontDialog();
            dlg.Font = SelectedFont;
            DialogResult result = dlg.ShowDialog();
            // Only Cancel keeps the old font, and the dialog is disposed on both paths.
            if (result == DialogResult.Cancel) {
                dlg.Dispose();
                return;
            }
            SelectedFont = dlg.Font;
            dlg.Dispose();
        }
    }
}
