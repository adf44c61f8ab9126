/*
 * Puts a format tab and a paper tab on one form, both working on the monthly style of a collection
 * that also holds a daily one. Their non-public editors are found by name through Field, changed,
 * and each change is checked on the style object itself.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Design;
using DevExpress.XtraScheduler.Design.PrintStyleControls;
using DevExpress.XtraScheduler.Printing;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// The page setup's format and paper tabs, and a style's option panel, show a print style and write back
	/// what is changed in them. The paper tab needs a printer: tests/run starts the stand-in printer.
	/// </summary>
	public class PageSetupTests
	{
		[Fact]
		public void TabsShowAStyleAndWriteBackTheirChanges()
		{
			SchedulerPrintStyleCollection styles = new SchedulerPrintStyleCollection();
			styles.Add(new DailyPrintStyle());
			styles.Add(new MonthlyPrintStyle());
			// The indexer by kind returns the instance added above, which the Assert.Same below
			// relies on.
			MonthlyPrintStyle monthly = (MonthlyPrintStyle)styles[SchedulerPrintStyleKind.Monthly];
			using (Form form = new Form())
			{
				PageSetupFormatTabControl format = new PageSetupFormatTabControl();
				PageSetupPaperTabControl paper = new PageSetupPaperTabControl();
				// Placed below the format tab so the two do not overlap.
				paper.Location = new Point(0, 400);
				paper.PrintStyle = monthly;
				form.Controls.Add(format);
				form.Controls.Add(paper);
				// Selecting the monthly kind makes it the tab's current style.
				format.SetPrintStyles(styles, SchedulerPrintStyleKind.Monthly);
				form.Show();

				Assert.Same(monthly, format.CurrentPrintStyle);
				Control fonts = Field<Control>(format, "btnDateHeadingsFont");
				Assert.StartsWith("14 pt.", fonts.Text);
				// The font is set through reflection because the button's type is not named here.
				fonts.GetType().GetProperty("SelectedFont").SetValue(fonts, new Font("Tahoma", 20), null);
				Assert.Equal(20, monthly.HeadingsFont.Size);
				Field<ImageComboBoxEdit>(format, "cbShading").EditValue = PrintColorConverter.GrayScaleColor;
				Assert.Same(PrintColorConverter.GrayScaleColor, monthly.ColorConverter);

				// The option panel for the current style is the first control inside the options
				// group.
				MonthlyPrintStyleOptionsControl options = (MonthlyPrintStyleOptionsControl)Field<GroupControl>(format, "grpOptions").Controls[0];
				CheckEdit dontPrintWeekends = Field<CheckEdit>(options, "chkDontPrintWeekends");
				Assert.False(dontPrintWeekends.Checked);
				dontPrintWeekends.Checked = true;
				Assert.False(monthly.PrintWeekends);

				TextEdit left = Field<TextEdit>(paper, "edtLeft");
				// The margin is shown in inches; the style stores hundredths of an inch, so 1.00"
				// stands for 100.
				Assert.Equal("1.00\"", left.Text);
				// The edit is taken in when focus leaves the box, hence focus on it first and on
				// the right margin after; 0.50" becomes 50.
				left.Focus();
				left.Text = "0.50\"";
				Field<TextEdit>(paper, "edtRight").Focus();
				Assert.Equal(50, monthly.PageSettings.Margins.Left);
				// In this group index 1 is landscape, as the assertion below checks.
				Field<RadioGroup>(paper, "rgrpOrientation").SelectedIndex = 1;
				Assert.True(monthly.PageSettings.Landscape);
			}
		}

		static T Field<T>(object owner, string name)
		{
			// Throws when the field is missing, since GetField then gives null.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}
	}
}
