/*
 * Customizes the shading of a print style: the colours it prints in (full colour, gray scale or
 * black and white) and the parts of the views that print with their shading. OK gives a custom
 * colour converter with those settings; the converter the form was opened with is left as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler.Design {
	#region ShadingSetupForm
	[ToolboxItem(false)]
	public class ShadingSetupForm : XtraForm {
		/// <summary>
		/// The order of this array fixes the radio item values: each item's value is its index
		/// here, and InitFromColorConverter and ColorConverter map between values and converters
		/// through it.
		/// </summary>
		static readonly PrintColorConverter[] colorModes = new PrintColorConverter[] { PrintColorConverter.FullColor, PrintColorConverter.GrayScaleColor, PrintColorConverter.BlackAndWhiteColor };
		readonly RadioGroup rgrpColors = new RadioGroup();
		readonly GroupControl grpShadedParts = new GroupControl();
		readonly CheckEdit chkAllDayArea = new CheckEdit();
		readonly CheckEdit chkAppointment = new CheckEdit();
		readonly CheckEdit chkAppointmentStatus = new CheckEdit();
		readonly CheckEdit chkHeader = new CheckEdit();
		readonly CheckEdit chkTimeRuler = new CheckEdit();
		readonly CheckEdit chkCells = new CheckEdit();
		readonly SimpleButton btnOk = new SimpleButton();
		readonly SimpleButton btnCancel = new SimpleButton();
		/// <summary>
		/// colorConverter must not be null, since InitFromColorConverter calls GetType on it; the
		/// dialog reads from it and never changes it.
		/// </summary>
		public ShadingSetupForm(XtraForm owner, PrintColorConverter colorConverter) {
			Owner = owner;
			Text = "Shading";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 268);
			for (int i = 0; i < colorModes.Length; i++)
				rgrpColors.Properties.Items.Add(new RadioGroupItem(i, colorModes[i].DisplayName));
			rgrpColors.Bounds = new Rectangle(8, 8, 284, 66);
			grpShadedParts.Text = "Print with shading";
			grpShadedParts.Bounds = new Rectangle(8, 80, 284, 148);
			AddCheck(chkAllDayArea, "All-day area", 0);
			AddCheck(chkAppointment, "Appointments", 1);
			AddCheck(chkAppointmentStatus, "Appointment status", 2);
			AddCheck(chkHeader, "Headers", 3);
			AddCheck(chkTimeRuler, "Time ruler", 4);
			AddCheck(chkCells, "Cells", 5);
			btnOk.Text = "OK";
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Bounds = new Rectangle(136, 236, 75, 23);
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Bounds = new Rectangle(217, 236, 75, 23);
			Controls.AddRange(new Control[] { rgrpColors, grpShadedParts, btnOk, btnCancel });
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			// This call comes after the radio items and check boxes exist, because it sets their
			// values.
			InitFromColorConverter(colorConverter);
		}
		void AddCheck(CheckEdit check, string text, int index) {
			check.Text = text;
			// Rows are 20 pixels apart from y = 22, so the sixth box (index 5) spans 122 to 142,
			// inside the group's 148-pixel height.
			check.Bounds = new Rectangle(8, 22 + index * 20, 260, 20);
			grpShadedParts.Controls.Add(check);
		}
		/// <summary>
		/// Only an exact runtime type match selects a mode; a converter of any other type falls
		/// back to item 0, the first mode.
		/// </summary>
		void InitFromColorConverter(PrintColorConverter colorConverter) {
			int mode = 0;
			for (int i = 0; i < colorModes.Length; i++)
				if (colorModes[i].GetType() == colorConverter.GetType())
					mode = i;
			rgrpColors.EditValue = mode;
			chkAllDayArea.Checked = colorConverter.ApplyToAllDayArea;
			chkAppointment.Checked = colorConverter.ApplyToAppointment;
			chkAppointmentStatus.Checked = colorConverter.ApplyToAppointmentStatus;
			chkHeader.Checked = colorConverter.ApplyToHeader;
			chkTimeRuler.Checked = colorConverter.ApplyToTimeRuler;
			chkCells.Checked = colorConverter.ApplyToCells;
		}
		/// <summary>
		/// A new custom converter with the settings the form shows.
		/// </summary>
		public PrintColorConverter ColorConverter {
			get {
				// If no int is selected, the first mode is used; every read builds a fresh
				// converter rather than returning a stored one.
				PrintColorConverter result = colorModes[rgrpColors.EditValue is int ? (int)rgrpColors.EditValue : 0].CreateCustomCopy();
				result.ApplyToAllDayArea = chkAllDayArea.Checked;
				result.ApplyToAppointment = chkAppointment.Checked;
				result.ApplyToAppointmentStatus = chkAppointmentStatus.Checked;
				result.ApplyToHeader = chkHeader.Checked;
				result.ApplyToTimeRuler = chkTimeRuler.Checked;
				result.ApplyToCells = chkCells.Checked;
				return result;
			}
		}
	}
	#endregion
}
