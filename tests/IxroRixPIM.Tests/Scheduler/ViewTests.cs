/*
 * Checks the control's views against their layout info and their drawn pixels in a shown
 * SchedulerForm. AssertShown reads the active view's appointment view infos and hit-tests the
 * centre of each. This proves the appointment lies in a cell whose interval overlaps it, and then
 * the sorted subjects are compared with those expected. Other tests hook the display-text, image
 * and custom-draw events and read pixels back from the bitmap Draw makes. The last test compares a
 * sampled colour signature of each paint style, so that no two styles or views draw alike.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// The scheduler control's views as a program shows them: the appointments in the cells of their days, the
	/// events that change what is drawn, and the paint styles.
	/// </summary>
	public class ViewTests
	{
		private static readonly DateTime Wednesday = SchedulerForm.Wednesday;

		[Fact]
		public void EachViewShowsTheSubjectsInTheCellsOfTheirDaysAndPagingMovesThem()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				// A week that starts on Sunday, while the views with a compressed weekend start on Monday.
				form.Control.OptionsView.FirstDayOfWeek = FirstDayOfWeek.Sunday;
				form.Add("Dentist", Wednesday.AddHours(10), 1);
				form.Add("Lunch", Wednesday.AddDays(1).AddHours(12), 1);
				// Review falls exactly one week after Dentist, so paging forward by a week leaves
				// only Review in view.
				form.Add("Review", Wednesday.AddDays(7).AddHours(9), 1);

				form.Go(SchedulerViewType.Day, Wednesday);
				AssertShown(form, "Dentist");
				// The time ruler writes the hour of each row beside it.
				Rectangle dentist = form.Find("Dentist").Bounds;
				// TimeRulers[0] is the ruler SchedulerForm adds when it builds the control.
				TimeRulerViewInfo ruler = ((DayViewInfo)form.Control.ActiveView.ViewInfo).TimeRulers[0];
				// The hour caption 10 sits level with the top of Dentist, which starts at ten.
				Assert.Contains(ruler.TimeCaptions.Cast<TimeRulerTimeCaption>(),
					caption => caption.Caption == "10" && caption.Bounds.Top == dentist.Top && caption.Bounds.Height > 0);
				// Moving Start a week ahead in the day view shows next Wednesday, where Review is.
				form.Control.Start = Wednesday.AddDays(7);
				Application.DoEvents();
				AssertShown(form, "Review");

				// The work week holds Wednesday and Thursday, so Dentist and Lunch are both shown.
				form.Go(SchedulerViewType.WorkWeek, Wednesday);
				AssertShown(form, "Dentist", "Lunch");
				form.Control.Start = Wednesday.AddDays(7);
				Application.DoEvents();
				AssertShown(form, "Review");

				form.Go(SchedulerViewType.Week, Wednesday);
				AssertShown(form, "Dentist", "Lunch");
				// One step of the date scroll bar pages the week view one week forward.
				form.Control.DateTimeScrollBar.Value++;
				Application.DoEvents();
				AssertShown(form, "Review");

				form.Go(SchedulerViewType.Month, Wednesday);
				AssertShown(form, "Dentist", "Lunch", "Review");
				// In the month view, one step scrolls past the week of Dentist and Lunch, leaving
				// Review.
				form.Control.DateTimeScrollBar.Value++;
				Application.DoEvents();
				AssertShown(form, "Review");
			}
		}

		/// <summary>
		/// The view shows these subjects and no others, each in a cell of its appointment's time.
		/// </summary>
		private static void AssertShown(SchedulerForm form, params string[] subjects)
		{
			SchedulerViewInfoBase viewInfo = form.Control.ActiveView.ViewInfo;
			ArrayList shown = new ArrayList();
			foreach (AppointmentViewInfo info in viewInfo.AptViewInfoCollection)
			{
				Appointment apt = info.Appointment;
				shown.Add(apt.Subject);
				Assert.Contains(apt.Subject, info.DisplayText);
				// The centre of each appointment must hit a cell, not a header or the ruler.
				SchedulerHitInfo hit = viewInfo.CalcHitInfo(SchedulerForm.Center(info.Bounds), true);
				Assert.Equal(SchedulerHitTest.Cell, hit.HitTest);
				// Overlap test: the cell starts before the appointment ends, and the appointment
				// starts before the cell ends. For example, a Wednesday cell from midnight to
				// midnight overlaps Dentist from ten to eleven.
				Assert.True(hit.ViewInfo.Interval.Start < apt.End && apt.Start < hit.ViewInfo.Interval.End,
					apt.Subject + " lies in the cell of " + hit.ViewInfo.Interval.Start);
			}
			shown.Sort();
			// Both lists are sorted, so the layout order of the view does not matter; the params
			// array is sorted in place.
			Array.Sort(subjects);
			Assert.Equal(subjects, (string[])shown.ToArray(typeof(string)));
		}

		[Fact]
		public void CustomDrawAndTheTextAndImagesEventsChangeWhatIsDrawn()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				// An all-red 16 by 16 image, so red pixels inside the appointment can only come
				// from it; the check below asks for more than 100 of its 256.
				Bitmap red = new Bitmap(16, 16);
				using (Graphics graphics = Graphics.FromImage(red))
				{
					graphics.Clear(Color.Red);
				}
				ImageCollection images = new ImageCollection();
				images.AddImage(red);
				form.Control.InitAppointmentDisplayText += delegate(object sender, AppointmentDisplayTextEventArgs e)
				{
					e.Text = "[Work] " + e.Appointment.Subject;
				};
				form.Control.InitAppointmentImages += delegate(object sender, AppointmentImagesEventArgs e)
				{
					// Clearing first leaves the red image as the only one drawn.
					e.ImageInfoList.Clear();
					e.ImageInfoList.Images = images;
					AppointmentImageInfo image = new AppointmentImageInfo();
					image.ImageIndex = 0;
					e.ImageInfoList.Add(image);
				};
				form.Control.CustomDrawAppointmentBackground += delegate(object sender, CustomDrawObjectEventArgs e)
				{
					e.Cache.FillRectangle(Brushes.Lime, e.Bounds);
					// Handled stops the default background from being drawn over the lime fill;
					// the same holds for the blue time cells.
					e.Handled = true;
				};
				form.Control.CustomDrawTimeCell += delegate(object sender, CustomDrawObjectEventArgs e)
				{
					e.Cache.FillRectangle(Brushes.Blue, e.Bounds);
					e.Handled = true;
				};
				form.Add("Dentist", Wednesday.AddHours(10), 1);
				foreach (SchedulerViewType view in new SchedulerViewType[] { SchedulerViewType.Day, SchedulerViewType.Month })
				{
					form.Go(view, Wednesday);
					Rectangle bounds = form.Find("Dentist").Bounds;
					Assert.Equal("[Work] Dentist", form.Find("Dentist").DisplayText);
					using (Bitmap bitmap = form.Draw())
					{
						// A pixel four inside the appointment's bottom-right corner must be lime,
						// and one eight below its bottom must lie in a blue time cell.
						Assert.Equal(Color.Lime.ToArgb(), bitmap.GetPixel(bounds.Right - 4, bounds.Bottom - 4).ToArgb());
						Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(bounds.Right - 4, bounds.Bottom + 8).ToArgb());
						Assert.True(CountPixels(bitmap, bounds, Color.Red) > 100, "the image is drawn in the appointment");
					}
				}
			}
		}

		/// <summary>
		/// Counts matching pixels in the rectangle; Right and Bottom are excluded, as Rectangle
		/// defines them.
		/// </summary>
		private static int CountPixels(Bitmap bitmap, Rectangle bounds, Color color)
		{
			int count = 0;
			for (int x = bounds.Left; x < bounds.Right; x++)
			{
				for (int y = bounds.Top; y < bounds.Bottom; y++)
				{
					if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
					{
						count++;
					}
				}
			}
			return count;
		}

		[Fact]
		public void EachPaintStyleDrawsTheViewInItsOwnLook()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				form.Add("Dentist", Wednesday.AddHours(10), 1);
				UserLookAndFeel lookAndFeel = form.Control.LookAndFeel;
				Hashtable looks = new Hashtable();
				foreach (string style in new string[] { "Flat", "UltraFlat", "WindowsXP", "Office2003", "Skin" })
				{
					switch (style)
					{
						case "Flat": lookAndFeel.SetFlatStyle(); break;
						case "UltraFlat": lookAndFeel.SetUltraFlatStyle(); break;
						case "WindowsXP": lookAndFeel.SetWindowsXPStyle(); break;
						case "Office2003": lookAndFeel.SetOffice2003Style(); break;
						case "Skin": lookAndFeel.SetSkinStyle("Caramel"); break;
					}
					// Each style is set and then both views are drawn, so looks must collect ten
					// different signatures.
					foreach (SchedulerViewType view in new SchedulerViewType[] { SchedulerViewType.Day, SchedulerViewType.Week })
					{
						form.Go(view, Wednesday);
						// The active painter's type name ends with the style's name, showing the
						// style reached the view.
						Assert.EndsWith(style, form.Control.ActiveView.Painter.GetType().Name);
						Assert.NotNull(form.Find("Dentist"));
						using (Bitmap bitmap = form.Draw())
						{
							string look = Look(bitmap);
							// Looks maps each signature to the style that drew it, so a repeated
							// signature names the earlier style in the message.
							Assert.False(looks.ContainsKey(look), style + " draws the " + view + " view as " + looks[look] + " does");
							looks[look] = style;
							if (style == "Skin" && view == SchedulerViewType.Week)
							{
								// The skin's cell border divides the week's two columns.
								Rectangle bounds = ((WeekViewInfo)form.Control.ActiveView.ViewInfo).Weeks[0].WeekDays.Select(cell => cell.Bounds).OrderBy(cell => cell.Left).Last();
								Assert.Equal(Color.FromArgb(213, 225, 241).ToArgb(), bitmap.GetPixel(bounds.Left, bounds.Top + bounds.Height / 2).ToArgb());
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The colours of the drawn control, row by row.
		/// </summary>
		private static string Look(Bitmap bitmap)
		{
			// Samples every third pixel across and down, so a 900 by 700 control gives 300 by 234
			// colours, joined by commas.
			System.Text.StringBuilder look = new System.Text.StringBuilder();
			for (int y = 0; y < bitmap.Height; y += 3)
			{
				for (int x = 0; x < bitmap.Width; x += 3)
				{
					look.Append(bitmap.GetPixel(x, y).ToArgb()).Append(',');
				}
			}
			return look.ToString();
		}
	}
}
