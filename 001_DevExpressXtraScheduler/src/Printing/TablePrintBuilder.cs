/*
 * Shared setup for builders that lay out their output as a two-column table. It owns three
 * appearances: bold labels, plain values and headings. Each is registered with the printer's
 * dispose helper so that it lives as long as the print job. Helpers add heading rows and
 * label/value rows that use these appearances. Subclasses call PrepeareAppearances at the start of
 * BuildPrintInfo. Rows keep references to these same objects, so the prepared settings are what
 * gets drawn.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Localization;
namespace DevExpress.XtraScheduler.Printing {
    #region TablePrintBuilder
    public abstract class TablePrintBuilder : SchedulerPrintBuilder {
        AppearanceObject leftApp = new AppearanceObject();
        AppearanceObject rightApp = new AppearanceObject();
        AppearanceObject headerApp = new AppearanceObject();
        public TablePrintBuilder(PrintInfoArgs printInfoArgs) : base(printInfoArgs) {
            Printer.DisposeHelper.Add(leftApp);
            Printer.DisposeHelper.Add(rightApp);
            Printer.DisposeHelper.Add(headerApp);
        }
        #region Properties
        /// <summary>
        /// Gap added after each appointment block. Subclasses may override it.
        /// </summary>
        protected virtual int VerticalIndent { get { return 20; } }
        protected SchedulerViewInfoBase ViewInfo { get { return Control.ActiveView.ViewInfo; } }
        protected AppearanceObject LeftAppearance { get { return leftApp; } }
        protected AppearanceObject RightAppearance { get { return rightApp; } }
        protected AppearanceObject HeaderAppearance { get { return headerApp; } }
        #endregion
        /// <summary>
        /// Starts from the active view's appointment and header caption appearances and passes them
        /// through the printer's color converter. It then replaces their fonts with fonts taken
        /// from the print style.
        /// </summary>
        protected virtual void PrepeareAppearances() {
            leftApp.Assign(ViewInfo.PaintAppearance.Appointment);
            rightApp.Assign(ViewInfo.PaintAppearance.Appointment);
            headerApp.Assign(ViewInfo.PaintAppearance.HeaderCaption);

            Printer.ColorConverter.ConvertAppointmentAppearance(leftApp);
            Printer.ColorConverter.ConvertAppointmentAppearance(rightApp);
            Printer.ColorConverter.ConvertCellHeaderCaptionAppearance(headerApp);

            // The style's font is cloned, so disposing the print fonts never disposes the style's
            // own font. The left copy adds Bold to whatever style it already has and keeps the
            // size, unit and character set.
            Font apFont = (Font)PrintStyle.AppointmentFont.Clone();
            leftApp.Font = new Font(apFont.FontFamily, apFont.Size, apFont.Style | FontStyle.Bold, apFont.Unit, apFont.GdiCharSet, apFont.GdiVerticalFont);
            rightApp.Font = apFont;
            headerApp.Font = (Font)PrintStyle.HeadingsFont.Clone();

            // Each call creates new fonts, and they are handed to the dispose helper instead of
            // being freed here.
            Printer.DisposeHelper.Add(leftApp.Font);
            Printer.DisposeHelper.Add(rightApp.Font);
            Printer.DisposeHelper.Add(headerApp.Font);
        }
        protected void AddHeaderText(TwoColumnTable table, string headerText) {
            table.AddText(HeaderAppearance, headerText);
        }
        protected void AddText(TwoColumnTable table, string leftText, string rightText) {
            table.AddText(LeftAppearance, RightAppearance, leftText, rightText);
        }
        protected void AddText(TwoColumnTable table, SchedulerStringId leftTextLocalizeStringId, string rightText) {
            // The label is looked up in the localizer, so its text follows the current
            // localization.
            AddText(table, SchedulerLocalizer.GetString(leftTextLocalizeStringId), rightText);
        }
    }
    #endregion
}
