/*
 * Builds the SchedulerControl's popup menus: the default menu, the time-ruler menu, the
 * appointment menu with status and label submenus, the drag menu and the switch-view submenu. Each
 * item is created through PopupMenuHelper with a localized caption and a handler on the control,
 * often paired with an update handler. Check items carry their view, status, label or time-slot
 * value in Tag. Menu images come from one image list that is loaded at construction, indexed by
 * SchedulerIcons and released by Dispose.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using DevExpress.Utils.Controls;
using DevExpress.Utils.Menu;
using DevExpress.XtraScheduler.Localization;
#endregion

namespace DevExpress.XtraScheduler.Native {
	#region SchedulerContextMenuHelper
	public class SchedulerControlContextMenuHelper : IDisposable {
		#region Fields
		SchedulerControl control;
		/// <summary>
		/// Dispose sets this list to null, so any menu that indexes icons.Images must be built
		/// before Dispose is called.
		/// </summary>
		ImageList icons = new ImageList();
		#endregion
		public SchedulerControlContextMenuHelper(SchedulerControl control) {
			this.control = control;
			// LoadMenuImages is virtual and is called from the constructor, so an override runs
			// before a derived class's constructor body has executed.
			LoadMenuImages();
		}
		#region Properties
		public SchedulerControl Control { get { return control; } }
		#endregion
		#region IDisposable Members
		public void Dispose() {
			if (icons != null) {
				icons.Dispose();
				icons = null;
			}
		}
		#endregion
		/// <summary>
		/// Images must be added in SchedulerIcons order, because menus fetch them by those index
		/// values. Magenta as the transparent color lets the list mask background pixels in the
		/// images; all images are 16x16 at 24-bit depth.
		/// </summary>
		protected virtual void LoadMenuImages() {
			icons.ColorDepth = ColorDepth.Depth24Bit;
			icons.ImageSize = new Size(16, 16);
			icons.TransparentColor = Color.Magenta;
			icons.Images.Add(ImageHelper.CreateIconFromResources(SchedulerIconNames.Appointment, Assembly.GetExecutingAssembly()));
			icons.Images.Add(ImageHelper.CreateIconFromResources(SchedulerIconNames.RecurringAppointment, Assembly.GetExecutingAssembly()));
			icons.Images.Add(ImageHelper.CreateIconFromResources(SchedulerIconNames.GoToDate, Assembly.GetExecutingAssembly()));
			icons.Images.Add(ImageHelper.CreateIconFromResources(SchedulerIconNames.Reminder, Assembly.GetExecutingAssembly()));
			icons.Images.Add(ImageHelper.CreateBitmapFromResources(SchedulerIconNames.Delete, Assembly.GetExecutingAssembly()));
			icons.Images.Add(ImageHelper.CreateBitmapFromResources(SchedulerIconNames.Copy, Assembly.GetExecutingAssembly()));
		}
		/// <summary>
		/// Returns null when the control has no views, which AddSwitchViewSubMenu checks for.
		/// Disabled views are skipped, so if every view is disabled, an empty submenu is returned
		/// instead of null.
		/// </summary>
		public virtual SchedulerPopupMenu CreateSwitchViewSubMenu() {
			if (Control.Views.Count <= 0)
				return null;
			SchedulerPopupMenu subMenu = new SchedulerPopupMenu();
			subMenu.Id = SchedulerMenuItemId.SwitchViewMenu;
			subMenu.Caption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_SwitchViewMenu);
			int count = Control.Views.Count;
			for (int i = 0; i < count; i++) {
				SchedulerViewBase view = Control.Views[i];
				if (!view.Enabled)
					continue;
				SchedulerMenuCheckItem item = PopupMenuHelper.AddMenuCheckItem(subMenu, view.MenuItemId, 
					view.MenuCaption, new EventHandler(Control.OnSwitchToView),
					new EventHandler(Control.OnUpdateSwitchToView));
				// Tag keeps the view object alongside its check item.
				item.Tag = view;
			}
			return subMenu;
		}
		public virtual void AddSwitchViewSubMenu(SchedulerPopupMenu owner) {
			SchedulerPopupMenu switchViewSubMenu = CreateSwitchViewSubMenu();
			if (switchViewSubMenu != null) {
				// The submenu starts a new group in the owning menu.
				switchViewSubMenu.BeginGroup = true;
				owner.Items.Add(switchViewSubMenu);
			}
		}
		/// <summary>
		/// Builds the ruler menu in this order: the new-appointment items, the switch-view submenu
		/// and a time-ruler customize item. When the active view is a DayView, one check item per
		/// time slot follows, with the slot's value kept in Tag.
		/// </summary>
		public virtual SchedulerPopupMenu CreateRulerContextMenu() {
			SchedulerPopupMenu menu = new SchedulerPopupMenu();
			menu.Id = SchedulerMenuItemId.RulerMenu;
			AppendNewAptsItems(menu);
			AddSwitchViewSubMenu(menu);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.CustomizeTimeRuler, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_CustomizeTimeRuler), new EventHandler(Control.OnCustomizeTimeRuler), true);
			DayView view = Control.ActiveView as DayView;
			if (view != null) {
				TimeSlotCollection scales = view.TimeSlots;
				int count = scales.Count;
				for (int i = 0; i < count; i++) {
					SchedulerMenuCheckItem item = PopupMenuHelper.AddMenuCheckItem(menu, scales[i].MenuCaption, new EventHandler(Control.OnChangeTimeScale), new EventHandler(Control.OnUpdateChangeTimeScale));
					item.Tag = scales[i].Value;
					// Only the first time-slot item begins a group, and only when there is more
					// than one slot. With 1 slot no group break is added; with 4 slots the break
					// comes before the first slot item.
					item.BeginGroup = i == 0 && count > 1;
				}
			}
			return menu;
		}
		/// <summary>
		/// The new-appointment items come first, then the go-to items, then the switch-view
		/// submenu.
		/// </summary>
		public virtual SchedulerPopupMenu CreateDefaultContextMenu() {
			SchedulerPopupMenu menu = new SchedulerPopupMenu();
			menu.Id = SchedulerMenuItemId.DefaultMenu;
			AppendNewAptsItems(menu);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.GotoThisDay, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_GotoThisDay), new EventHandler(Control.OnGotoThisDay), new EventHandler(Control.OnUpdateGotoThisDay), true);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.GotoToday, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_GotoToday), new EventHandler(Control.OnGotoToday));
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.GotoDate, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_GotoDate), new EventHandler(Control.OnGotoDate), icons.Images[SchedulerIcons.GoToDate]);
			AddSwitchViewSubMenu(menu);
			return menu;
		}
		/// <summary>
		/// These four new-appointment items are shared by the default and ruler menus and placed at
		/// their top.
		/// </summary>
		public virtual void AppendNewAptsItems(SchedulerPopupMenu menu) {
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.NewAppointment, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_NewAppointment), new EventHandler(Control.OnNewAppointment), new EventHandler(Control.OnUpdateNewAppointment), icons.Images[SchedulerIcons.Appointment]);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.NewAllDayEvent, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_NewAllDayEvent), new EventHandler(Control.OnNewAllDayEvent), new EventHandler(Control.OnUpdateNewAllDayEvent));
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.NewRecurringAppointment, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_NewRecurringAppointment), new EventHandler(Control.OnNewRecurringAppointment), new EventHandler(Control.OnUpdateNewRecurringAppointment), true, icons.Images[SchedulerIcons.RecurringAppointment]);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.NewRecurringEvent, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_NewRecurringEvent), new EventHandler(Control.OnNewRecurringEvent), new EventHandler(Control.OnUpdateNewRecurringEvent));
		}
		public virtual SchedulerPopupMenu CreateAppointmentContextMenu() {
			SchedulerPopupMenu menu = new SchedulerPopupMenu();
			menu.Id = SchedulerMenuItemId.AppointmentMenu;
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.OpenAppointment, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_OpenAppointment), new EventHandler(Control.OnAppointmentEdit), new EventHandler(Control.OnUpdateAppointmentEdit));
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.EditSeries, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_EditSeries), new EventHandler(Control.OnEditSeries), new EventHandler(Control.OnUpdateEditSeries), true);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.RestoreOccurrence, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_RestoreOccurrence), new EventHandler(Control.OnRestoreOccurrence), new EventHandler(Control.OnUpdateRestoreOccurrence), true);
			// The status submenu begins a group, and the label submenu follows it directly.
			SchedulerPopupMenu subMenu = CreateAppointmentStatusSubMenu();
			subMenu.BeginGroup = true;
			menu.Items.Add(subMenu);
			menu.Items.Add(CreateAppointmentLabelSubMenu());
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.DeleteAppointment, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_DeleteAppointment), new EventHandler(Control.OnAppointmentDelete), new EventHandler(Control.OnUpdateAppointmentDelete), true, icons.Images[SchedulerIcons.Delete]);
			return menu;
		}
		/// <summary>
		/// Adds one check item per storage status, in collection order, each with a new 16x16
		/// bitmap and the status in Tag. An empty status collection yields an empty submenu.
		/// </summary>
		public virtual SchedulerPopupMenu CreateAppointmentStatusSubMenu() {
			SchedulerPopupMenu subMenu = new SchedulerPopupMenu();
			subMenu.Caption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_ShowTimeAs);
			subMenu.Id = SchedulerMenuItemId.StatusSubMenu;
			int count = Control.Storage.Appointments.Statuses.Count;
			for (int i = 0; i < count; i++) {
				AppointmentStatus status = Control.Storage.Appointments.Statuses[i];
				SchedulerMenuCheckItem item = PopupMenuHelper.AddMenuCheckItem(subMenu, status.MenuCaption, new EventHandler(Control.OnChangeStatus), new EventHandler(Control.OnUpdateChangeStatus));
				item.Image = status.CreateBitmap(16, 16);
				item.Tag = status;
			}
			return subMenu;
		}
		public virtual SchedulerPopupMenu CreateAppointmentLabelSubMenu() {
			SchedulerPopupMenu subMenu = new SchedulerPopupMenu();
			subMenu.Id = SchedulerMenuItemId.LabelSubMenu;
			subMenu.Caption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_LabelAs);
			int count = Control.Storage.Appointments.Labels.Count;
			for (int i = 0; i < count; i++) {
				AppointmentLabel label = Control.Storage.Appointments.Labels[i];
				SchedulerMenuCheckItem item = PopupMenuHelper.AddMenuCheckItem(subMenu, label.MenuCaption, new EventHandler(Control.OnChangeAppointmentLabel), new EventHandler(Control.OnUpdateChangeAppointmentLabel));
				item.Image = label.CreateBitmap(16, 16);
				item.Tag = label;
				// Only the second label starts a group, which separates the first label from the
				// rest. With 3 labels the break comes before index 1; with a single label there is
				// no break.
				item.BeginGroup = i == 1 && count > 1;
			}
			return subMenu;
		}
		/// <summary>
		/// Builds the menu offered after an appointment drag, with move, copy and cancel items.
		/// </summary>
		public virtual SchedulerPopupMenu CreateAppointmentDragPopupMenu() {
			SchedulerPopupMenu menu = new SchedulerPopupMenu();
			menu.Id = SchedulerMenuItemId.AppointmentDragMenu;
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.AppointmentDragMove, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentMove), new EventHandler(Control.OnAppointmentMove));
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.AppointmentDragCopy, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentCopy), new EventHandler(Control.OnAppointmentCopy), new EventHandler(Control.OnUpdateAppointmentCopy), icons.Images[SchedulerIcons.Copy]);
			PopupMenuHelper.AddMenuItem(menu, SchedulerMenuItemId.AppointmentDragCancel, SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentCancel), new EventHandler(Control.OnAppointmentCancel), true);
			return menu;
		}
	}
	#endregion
}
