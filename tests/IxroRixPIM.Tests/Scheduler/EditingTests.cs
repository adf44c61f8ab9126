using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.UI;
using Xunit;

namespace IxroRix.Tests.Scheduler
{
	/// <summary>
	/// Editing in the day view with the mouse and keys, as the control's input handlers receive them: the
	/// in-place editor, a drag, the context menus and an edit form that works through AppointmentFormController.
	/// </summary>
	public class EditingTests
	{
		private static readonly DateTime Wednesday = SchedulerForm.Wednesday;

		[Fact]
		public void TheEditorTheDragTheMenusAndTheFormControllerChangeTheAppointments()
		{
			using (SchedulerForm form = new SchedulerForm())
			{
				SchedulerControl control = form.Control;
				InputHandler input = control.ActiveView.InputHandler;
				Appointment dentist = form.Add("Dentist", Wednesday.AddHours(10), 1);
				SchedulerPopupMenu menu = null;
				control.PrepareContextMenu += delegate(object sender, PrepareContextMenuEventArgs e)
				{
					menu = e.Menu;
					e.Menu = null;
				};
				string subject = null;
				control.EditAppointmentFormShowing += delegate(object sender, AppointmentFormEventArgs e)
				{
					AppointmentFormController controller = new AppointmentFormController(control, e.Appointment);
					controller.Subject = subject;
					controller.EndDate = controller.StartDate.AddHours(1);
					controller.ApplyChanges();
					e.Handled = true;
				};

				// A key typed on a selected cell opens the in-place editor; a click elsewhere commits its text.
				Click(input, Cell(form, 14), MouseButtons.Left);
				input.HandleKeyPress(new KeyPressEventArgs('C'));
				TextBox editor = control.Controls.OfType<SchedulerInplaceEditor>().Single();
				Assert.Equal("C", editor.Text);
				editor.Text = "Call Bob";
				Click(input, Cell(form, 18), MouseButtons.Left);
				Appointment call = Find(form, "Call Bob");
				Assert.Equal(Wednesday.AddHours(14), call.Start);

				// A drag from the appointment's first cell to another moves it there.
				input.HandleMouseDown(Mouse(MouseButtons.Left, Cell(form, 10), 1));
				Point drop = control.PointToScreen(Cell(form, 16));
				DataObject data = new DataObject(new SchedulerDragData(null, DateTime.MinValue));
				input.HandleDragEnter(new DragEventArgs(data, 1, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Move));
				input.HandleDragDrop(new DragEventArgs(data, 1, drop.X, drop.Y, DragDropEffects.All, DragDropEffects.Move));
				Assert.Equal(Wednesday.AddHours(16), dentist.Start);
				Assert.Equal(Wednesday.AddHours(17), dentist.End);

				// The appointment menu's delete command deletes the appointment under the mouse.
				Point onDentist = SchedulerForm.Center(form.Find("Dentist").Bounds);
				input.HandleMouseDown(Mouse(MouseButtons.Right, onDentist, 1));
				DayShortAppointmentViewInfo selected = (DayShortAppointmentViewInfo)form.Find("Dentist");
				Assert.True(selected.Selected && selected.TopSelectionRect.Bottom == selected.Bounds.Top && selected.BottomSelectionRect.Height > 0,
					"the selected appointment shows its selection bars");
				control.OnContextMenu(onDentist);
				Item(menu, SchedulerMenuItemId.DeleteAppointment).GenerateClickEvent();
				Assert.False(form.Storage.Appointments.Contains(dentist));

				// The cell menu's new command opens the edit form on the selected cell, whose controller adds
				// the appointment; opening an appointment edits it through the controller.
				subject = "Gym";
				Click(input, Cell(form, 9), MouseButtons.Left);
				input.HandleMouseDown(Mouse(MouseButtons.Right, Cell(form, 9), 1));
				control.OnContextMenu(Cell(form, 9));
				Item(menu, SchedulerMenuItemId.NewAppointment).GenerateClickEvent();
				Appointment gym = Find(form, "Gym");
				Assert.Equal(Wednesday.AddHours(9), gym.Start);
				Assert.Equal(Wednesday.AddHours(10), gym.End);
				subject = "Call Bob back";
				input.HandleMouseDoubleClick(Mouse(MouseButtons.Left, SchedulerForm.Center(form.Find("Call Bob").Bounds), 2));
				Assert.Equal("Call Bob back", call.Subject);
				Assert.Equal(Wednesday.AddHours(15), call.End);
				Assert.Equal(2, form.Storage.Appointments.Count);
			}
		}

		/// <summary>
		/// The middle of the day view's cell that starts at the hour.
		/// </summary>
		private static Point Cell(SchedulerForm form, int hour)
		{
			foreach (DayViewCell cell in ((DayViewInfo)form.Control.ActiveView.ViewInfo).Columns[0].Cells)
			{
				if (cell.Interval.Start == Wednesday.AddHours(hour))
				{
					return SchedulerForm.Center(cell.Bounds);
				}
			}
			throw new ArgumentException("no cell at " + hour);
		}

		private static MouseEventArgs Mouse(MouseButtons button, Point point, int clicks)
		{
			return new MouseEventArgs(button, clicks, point.X, point.Y, 0);
		}

		private static void Click(InputHandler input, Point point, MouseButtons button)
		{
			input.HandleMouseDown(Mouse(button, point, 1));
			input.HandleMouseUp(Mouse(button, point, 1));
			Application.DoEvents();
		}

		private static Appointment Find(SchedulerForm form, string subject)
		{
			return form.Storage.Appointments.Items.Cast<Appointment>().Single(apt => apt.Subject == subject);
		}

		private static DXMenuItem Item(SchedulerPopupMenu menu, SchedulerMenuItemId id)
		{
			Assert.NotNull(menu);
			foreach (DXMenuItem item in menu.Items)
			{
				SchedulerMenuItem schedulerItem = item as SchedulerMenuItem;
				if (schedulerItem != null && schedulerItem.Id == id)
				{
					return item;
				}
			}
			throw new ArgumentException("no menu item " + id);
		}
	}
}
