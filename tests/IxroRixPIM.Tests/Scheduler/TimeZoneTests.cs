using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Forms;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraScheduler.UI;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// The time zones come from the machine's list (the stand-in that tests/run fills), a time ruler in
	/// another zone shows the hours of that zone, and the ruler's context menu edits it in the time ruler
	/// form.
	/// </summary>
	public class TimeZoneTests
	{
		[Fact]
		public void RulerInAnotherZoneShowsItsHoursAndTheFormChangesIt()
		{
			Assert.True(SchedulerTimeZoneHelper.TimeZones.Count > 50);
			DateTime day = new DateTime(2026, 3, 10);
			using (SchedulerForm form = new SchedulerForm())
			{
				TimeRuler ruler = new TimeRuler();
				ruler.TimeZone.Id = TimeZoneId.Eastern;
				form.Control.DayView.TimeRulers.Add(ruler);
				form.Go(SchedulerViewType.Day, day);
				Assert.Equal(Shift(day, "America/New_York"), HourShift(form.Control));
				ruler.AdjustForDaylightSavingTime = false;
				form.Control.ActiveView.LayoutChanged();
				Assert.Equal(Shift(day, "America/New_York") - 1, HourShift(form.Control));

				SchedulerPopupMenu menu = null;
				form.Control.PrepareContextMenu += delegate(object sender, PrepareContextMenuEventArgs e)
				{
					menu = e.Menu;
					e.Menu = null;
				};
				Rectangle bounds = ((DayViewInfo)form.Control.ActiveView.ViewInfo).TimeRulers[1].Bounds;
				MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, bounds.X + bounds.Width / 2, bounds.Bottom - 20, 0);
				Invoke(form.Control, "OnMouseDown", click);
				Invoke(form.Control, "OnMouseUp", click);
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
					{
						if (open is TimeRulerForm && open.Visible)
						{
							timer.Stop();
							TimeZonePropertiesControl edit = (TimeZonePropertiesControl)Field(open, "edtTimeZone");
							((TextEdit)Field(edit, "tbLabel")).Text = "Tokyo";
							((TimeZoneEdit)Field(edit, "cbTimeZones")).TimeZoneId = TimeZoneId.Tokyo;
							((IButtonControl)Field(open, "btnOk")).PerformClick();
							return;
						}
					}
				};
				timer.Start();
				foreach (DXMenuItem item in menu.Items)
					if (item is SchedulerMenuItem && ((SchedulerMenuItem)item).Id == SchedulerMenuItemId.CustomizeTimeRuler)
						item.GenerateClickEvent();
				timer.Dispose();

				Assert.Equal("Tokyo", ruler.Caption);
				Assert.Equal(Shift(day, "Asia/Tokyo"), HourShift(form.Control));
			}
		}

		/// <summary>
		/// The hours between the machine's time and the zone's, on the day.
		/// </summary>
		static int Shift(DateTime day, string zone)
		{
			TimeZoneInfo info = TimeZoneInfo.FindSystemTimeZoneById(zone);
			return (int)(info.GetUtcOffset(day.AddHours(12)) - TimeZoneInfo.Local.GetUtcOffset(day.AddHours(12))).TotalHours;
		}

		/// <summary>
		/// How many hours the hour shown first on the second ruler lies ahead of that on the first (the
		/// hours are drawn large, the minutes beside them small).
		/// </summary>
		static int HourShift(SchedulerControl control)
		{
			DayViewInfo info = (DayViewInfo)control.ActiveView.ViewInfo;
			int[] hours = new int[2];
			for (int i = 0; i < 2; i++)
				foreach (TimeRulerTimeCaption caption in info.TimeRulers[i].TimeCaptions)
					if (caption.Appearance == info.TimeRulers[i].LargeHourApperance)
					{
						hours[i] = int.Parse(caption.Caption);
						break;
					}
			return ((hours[1] - hours[0]) + 36) % 24 - 12;
		}

		static object Field(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(owner);
			}
			return null;
		}

		static void Invoke(Control control, string handler, MouseEventArgs e)
		{
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
		}
	}
}
