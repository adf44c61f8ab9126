/*
 * Keeps a scheduler view's selection: a time interval, a resource, a forward or backward
 * direction, and the selected appointments held by the view info. HandleSelectionKey records the
 * key event and whether Shift extends the selection, then dispatches arrow, page, Home and End
 * keys to virtual handlers that are empty here. Arrow handlers choose a variant by resource
 * grouping, and Ctrl and Alt variants fall back to the plain handler. SetSelection settles the
 * resource, merges or replaces the interval, and notifies the view info. SaveSelection and
 * RestoreSelection keep offsets from the visible start on a stack, so calls must pair.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraScheduler.Native;
using DevExpress.XtraEditors;
#endregion

namespace DevExpress.XtraScheduler.Drawing {
	#region ViewSelectionController
	public abstract class ViewSelectionController {
		#region Fields
		SchedulerViewBase view;
		/// <summary>
		/// Starts as TimeInterval.Empty; CalcRelativeSelectionInterval swaps in the default
		/// interval while it is still empty.
		/// </summary>
		TimeInterval selectionInterval = TimeInterval.Empty;
		KeyEventArgs keyData;
		/// <summary>
		/// True only while HandleSelectionKey runs with Shift held; SetSelectionInterval reads it
		/// to decide between merging and replacing.
		/// </summary>
		protected bool extendSelection;
		Resource selectionResource = Resource.Empty;
		/// <summary>
		/// Holds TimeSpan offsets from VisibleStart pushed by SaveSelection; each RestoreSelection
		/// pops one.
		/// </summary>
		Stack relativeSelectionStack = new Stack();
		/// <summary>
		/// Selection direction used when extending: true means the selection grows forward (right),
		/// false means it grows backward (left).
		/// </summary>
		protected bool fForward = true;
		#endregion

		public ViewSelectionController(SchedulerViewBase view) {
			this.view = view;
		}

		#region Properties
		public TimeInterval SelectionInterval { get { return selectionInterval; } }
		public Resource SelectionResource {
			get { return selectionResource; }
			set { selectionResource = value; }
		}
		public SchedulerViewBase View { get { return view; } }
		public SchedulerViewInfoBase ViewInfo { get { return view.ViewInfo; } }
		public SchedulerControl Control { get { return view.Control; } }
		protected KeyEventArgs KeyData { get { return keyData; } }
		internal bool Forward { get {return fForward; } set {fForward = value;} }
		#endregion

		#region View-specific interface
		public abstract TimeInterval GetDefaultSelectionInterval();
		public abstract void SyncSelection(TimeInterval interval, Resource resource);
		protected abstract DateTime GetSelectionStart();
		#endregion

		/// <summary>
		/// Holds only when not extending and paging shows fewer resources than are visible; for
		/// example, ResourcesPerPage 3 with 5 visible resources gives true.
		/// </summary>
		protected bool IsResourceScrollingEnabled() {
			return !extendSelection &&
				View.ResourcesPerPage > 0 &&
				(View.ResourcesPerPage < View.VisibleResources.Count);
		}
		protected internal virtual void EnsureSelectionVisible() {
		}
		/// <summary>
		/// Unhandled keys return false and leave the selected appointments alone; handled keys
		/// clear them first. The finally block resets extendSelection even if a handler throws.
		/// keyData is kept for the modifier checks in the page, Home and End handlers.
		/// </summary>
		public bool HandleSelectionKey(KeyEventArgs keyData) {
			this.keyData = keyData;
			extendSelection = ((keyData.Modifiers & Keys.Shift) != 0);
			try {
				switch (keyData.KeyCode) {
					case Keys.Left: ViewInfo.SelectedAppointments.Clear(); MoveSelectionLeft(); break;
					case Keys.Up: ViewInfo.SelectedAppointments.Clear(); MoveSelectionUp(); break;
					case Keys.Right: ViewInfo.SelectedAppointments.Clear(); MoveSelectionRight(); break;
					case Keys.Down: ViewInfo.SelectedAppointments.Clear(); MoveSelectionDown(); break;
					case Keys.PageUp: ViewInfo.SelectedAppointments.Clear(); HandlePageUpKey(); break;
					case Keys.PageDown: ViewInfo.SelectedAppointments.Clear(); HandlePageDownKey(); break;
					case Keys.Home: ViewInfo.SelectedAppointments.Clear(); HandleHomeKey(); break;
					case Keys.End: ViewInfo.SelectedAppointments.Clear(); HandleEndKey(); break;
					default: return false;
				}
			}
			finally {
				extendSelection = false;
			}
			return true;
		}
		#region MoveArrow handlers
		/// <summary>
		/// The default arrow handlers do nothing, and the Date and Resource variants fall back to
		/// the None variant, so overriding only the None variant covers every grouping.
		/// </summary>
		protected virtual void MoveSelectionLeftGroupByNone() {
		}
		protected virtual void MoveSelectionLeftGroupByDate() {
			this.MoveSelectionLeftGroupByNone();
		}
		protected virtual void MoveSelectionLeftGroupByResource() {
			this.MoveSelectionLeftGroupByNone();
		}
		protected virtual void MoveSelectionRightGroupByNone() {
		}
		protected virtual void MoveSelectionRightGroupByDate() {
			this.MoveSelectionRightGroupByNone();
		}
		protected virtual void MoveSelectionRightGroupByResource() {
			this.MoveSelectionRightGroupByNone();
		}
		protected virtual void MoveSelectionUpGroupByNone() {
		}
		protected virtual void MoveSelectionUpGroupByDate() {
			this.MoveSelectionUpGroupByNone();
		}
		protected virtual void MoveSelectionUpGroupByResource() {
			this.MoveSelectionUpGroupByNone();
		}
		protected virtual void MoveSelectionDownGroupByNone() {
		}
		protected virtual void MoveSelectionDownGroupByDate() {
			this.MoveSelectionDownGroupByNone();
		}
		protected virtual void MoveSelectionDownGroupByResource() {
			this.MoveSelectionDownGroupByNone();
		}
		/// <summary>
		/// The None variant is used when resources are not shown. Otherwise Date grouping selects
		/// the Date variant, and any other grouping selects the Resource variant.
		/// </summary>
		protected virtual void MoveSelectionLeft() {
			if (!ViewInfo.CanShowResources) {
				this.MoveSelectionLeftGroupByNone();
				return;
			}
			if (View.GroupType == SchedulerGroupType.Date) {
				this.MoveSelectionLeftGroupByDate();
				return;
			}
			this.MoveSelectionLeftGroupByResource();
		}
		protected virtual void MoveSelectionRight() {
			if (!ViewInfo.CanShowResources) {
				this.MoveSelectionRightGroupByNone();
				return;
			}
			if (View.GroupType == SchedulerGroupType.Date) {
				this.MoveSelectionRightGroupByDate();
				return;
			}
			this.MoveSelectionRightGroupByResource();
		}
		/// <summary>
		/// Non-virtual grouping dispatch for Up, which overrides of MoveSelectionUp can still call.
		/// </summary>
		protected void MoveSelectionUpCore() {
			if (!ViewInfo.CanShowResources) {
				this.MoveSelectionUpGroupByNone();
				return;
			}
			if (View.GroupType == SchedulerGroupType.Date) {
				this.MoveSelectionUpGroupByDate();
				return;
			}
			this.MoveSelectionUpGroupByResource();
		}
		protected virtual void MoveSelectionUp() {
			this.MoveSelectionUpCore();
		}
		protected void MoveSelectionDownCore() {
			if (!ViewInfo.CanShowResources) {
				this.MoveSelectionDownGroupByNone();
				return;
			}
			if (View.GroupType == SchedulerGroupType.Date) {
				this.MoveSelectionDownGroupByDate();
				return;
			}
			this.MoveSelectionDownGroupByResource();
		}
		protected virtual void MoveSelectionDown() {
			this.MoveSelectionDownCore();
		}
		#endregion

		#region Access Key handlers
		#region PgUp/PgDn
		/// <summary>
		/// Control is tested before Alt, so with both held the Ctrl variant runs; with neither
		/// held, the plain handler runs.
		/// </summary>
		protected virtual void HandlePageUpKey() {
			if ((KeyData.Modifiers & Keys.Control) != 0) {
				this.HandleCtrlPageUp();
				return;
					} else
				if ((KeyData.Modifiers & Keys.Alt) != 0) {
					this.HandleAltPageUp();
					return;
				} else
					this.HandlePageUp();
				}
				protected virtual void HandlePageDownKey() {
				if ((KeyData.Modifiers & Keys.Control) != 0) {
					this.HandleCtrlPageDown();
					return;
				} else
					if ((KeyData.Modifiers & Keys.Alt) != 0) {
						this.HandleAltPageDown();
						return;
					} else
						this.HandlePageDown();
				}
		#endregion

		#region Home/End
		protected virtual void HandleHomeKey() {
			if ((KeyData.Modifiers & Keys.Control) != 0) {
				this.HandleCtrlHome();
				return;
			} else
				if ((KeyData.Modifiers & Keys.Alt) != 0) {
					this.HandleAltHome();
					return;
				} else
					this.HandleHome();
			}
		protected virtual void HandleEndKey() {
			if ((KeyData.Modifiers & Keys.Control) != 0) {
				this.HandleCtrlEnd();
				return;
			} else
			if ((KeyData.Modifiers & Keys.Alt) != 0) {
				this.HandleAltEnd();
				return;
			}
			else
				this.HandleEnd();
		}
		#endregion

		#region Up
		protected virtual void HandlePageUp() {
		}
		protected virtual void HandleCtrlPageUp() {
			this.HandlePageUp();
		}
		protected virtual void HandleAltPageUp() {
			this.HandlePageUp();
		}
		#endregion

		#region Down
		protected virtual void HandlePageDown() {
		}
		protected virtual void HandleCtrlPageDown() {
			this.HandlePageDown();
		}
		protected virtual void HandleAltPageDown() {
			this.HandlePageDown();
		}
		#endregion

		#region Home
		protected virtual void HandleHome() {
		}
		protected virtual void HandleCtrlHome() {
			this.HandleHome();
		}
		protected virtual void HandleAltHome() {
			this.HandleHome();
		}
		#endregion

		#region End
		protected virtual void HandleEnd() {
		}
		protected virtual void HandleCtrlEnd() {
			this.HandleEnd();
		}
		protected virtual void HandleAltEnd() {
			this.HandleEnd();
		}
		#endregion
		#endregion AccessKeys handlers

		#region Navigation/Selection
		/// <summary>
		/// Offset of the selection start from VisibleStart; a start of 10:00 with a visible start
		/// of 08:00 gives 2 hours. An empty selection is first replaced by the default interval,
		/// and that replacement also respects extendSelection.
		/// </summary>
		TimeSpan CalcRelativeSelectionInterval() {
			if (SelectionInterval.Equals(TimeInterval.Empty))
				this.SetSelectionInterval(GetDefaultSelectionInterval());
			return SelectionInterval.Start - View.VisibleStart;
		}
		/// <summary>
		/// Rebuilds an interval of the current duration at VisibleStart plus offset. If the
		/// addition throws, for example by leaving the DateTime range, the interval starts at
		/// VisibleStart instead.
		/// </summary>
		TimeInterval  CalcAbsoluteSelectionInterval(TimeSpan offset) {
			try {
				return new TimeInterval(View.VisibleStart + offset, SelectionInterval.Duration);
			} catch {
				return new TimeInterval(View.VisibleStart, SelectionInterval.Duration);
			}
		}
		/// <summary>
		/// A null resource becomes Resource.Empty. When grouped with resources shown, an empty
		/// resource or one not among the visible resources is replaced by the first resource on the
		/// current page if resource scrolling applies, or else by the first visible resource. When
		/// ungrouped, the resource is always Empty. Only after this are the interval and resource
		/// stored and the change reported.
		/// </summary>
		protected internal void SetSelection(TimeInterval interval, Resource resource) {
			if (resource == null)
				resource = Resource.Empty;
			if (View.GroupType != SchedulerGroupType.None && View.CanShowResources) {
				if (resource == Resource.Empty || View.VisibleResources.GetResourceById(resource.Id) == Resource.Empty) {
					if(IsResourceScrollingEnabled())
						resource = View.VisibleResources[View.FirstVisibleResourceIndex];
					else
						resource = View.VisibleResources[0];
				}
			}
			else
				resource = Resource.Empty;
			
			SetSelectionInterval(interval);
			SetSelectionResource(resource);
			this.SelectionIntervalChanged();
		}

		private void SetSelectionResource(Resource resource) {
			selectionResource = resource;
		}
		/// <summary>
		/// Without Shift, this copies the interval and resets the direction to forward. With Shift,
		/// the interval is the newly reached cell. The direction flips when that cell lies wholly
		/// before a forward selection or wholly after a backward one. For example, with 10:00–11:00
		/// forward, cell 11:00–11:30 extends it to 10:00–11:30, and cell 09:30–10:00 turns it
		/// backward into 09:30–10:30.
		/// </summary>
		void SetSelectionInterval(TimeInterval interval) {
			if (this.extendSelection) {
				bool oldForward = Forward;// forward(right) or backward(left)
				#region Calculate selection direction (forward(right) or backward(left))
				if (Forward) {
					if (interval.End <= this.selectionInterval.Start)
						Forward = false;
				}
				else {
					if (interval.Start >= this.selectionInterval.End)
						Forward = true;
				}
				#endregion

				if (Forward) {
					if (!oldForward)// Reverse interval for new forward selection direction
					{
						// Switching back to forward keeps the last cell of the old backward
						// selection as the anchor, so the start becomes End minus one cell's
						// duration.
						this.selectionInterval.Start = this.selectionInterval.End - interval.Duration;
					}
					this.selectionInterval.End = interval.End;
				}
				else {
					if (oldForward) {
						// Switching to backward keeps the first cell of the old forward selection
						// as the anchor, so the new end is that cell's end.
						DateTime newEnd = this.selectionInterval.Start + interval.Duration;
						this.selectionInterval.Start = interval.Start;
						this.selectionInterval.End = newEnd;
					}
					else {
						// Continuing backward moves the start back and grows the duration by the
						// same amount, so End stays fixed.
						TimeSpan delta = this.selectionInterval.Start - interval.Start;
						this.selectionInterval.Start = interval.Start;
						this.selectionInterval.Duration += delta;
					}
				}
			}
			else {
				this.selectionInterval = (TimeInterval)interval.Clone();
				Forward = true;
			}
		}

		/// <summary>
		/// Clearing the interval first makes CalcRelativeSelectionInterval install the default
		/// interval. The net result is that default interval, placed relative to VisibleStart,
		/// followed by a change notification.
		/// </summary>
		internal void InitSelection() {
			SetSelectionInterval(TimeInterval.Empty);
			TimeSpan relativeInterval = CalcRelativeSelectionInterval();
			SetSelectionInterval(CalcAbsoluteSelectionInterval(relativeInterval));
			SelectionIntervalChanged();
		}
		protected void SelectionIntervalChanged() {
			ViewInfo.OnSelectionChanged(this);
		}
		/// <summary>
		/// Returns midnight on the first of the date's month, or the first of the previous month
		/// when date already is that midnight. For example, 15 March gives 1 March, and 1 March
		/// 00:00 gives 1 February.
		/// </summary>
		protected internal static DateTime GetNextBeginOfMonth(DateTime date) {
			DateTime result = new DateTime(date.Year, date.Month, 1);
			if (result == date)
				result = result.AddMonths(-1);
			return result;
		}
		/// <summary>
		/// Returns midnight on the last day of the date's month. When date already is that value,
		/// it returns the last day of the next month instead, so 31 December 00:00 rolls over to 31
		/// January of the next year.
		/// </summary>
		protected internal static DateTime GetNextEndOfMonth(DateTime date) {
			DateTime result = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
			if (result == date) {
				if (date.Month == 12)
					result = new DateTime(date.Year + 1, 1, DateTime.DaysInMonth(date.Year + 1, 1));
				else
					result = new DateTime(date.Year, date.Month + 1, DateTime.DaysInMonth(date.Year, date.Month + 1));
			}
			return result;
		}
		#endregion

		#region Appointment selection
		/// <summary>
		/// Makes apt the only selected appointment and moves the time and resource selection onto
		/// it; passing null only clears the appointments.
		/// </summary>
		public virtual void ChangeAppointmentSelection(Appointment apt) {
			this.ViewInfo.SelectedAppointments.Clear();
			if (apt != null) {
				this.ViewInfo.SelectedAppointments.Add(apt);
				Resource resource = this.ViewInfo.VisibleResources.GetResourceById(apt.ResourceId);
				SetSelection(apt.Interval, resource);
			}
		}
		/// <summary>
		/// Without multi-select, the list is cleared first. An appointment already in the list is
		/// not added again, and the time selection then stays unchanged.
		/// </summary>
		public virtual void AddAppointmentSelection(Appointment apt) {
			if (!this.Control.OptionsCustomization.AllowAppointmentMultiSelect)
				this.ViewInfo.SelectedAppointments.Clear();
			if (!this.ViewInfo.SelectedAppointments.Contains(apt)) {
				this.ViewInfo.SelectedAppointments.Add(apt);
				Resource resource = this.ViewInfo.VisibleResources.GetResourceById(apt.ResourceId);
				SetSelection(apt.Interval, resource);
			}
		}
		/// <summary>
		/// Toggles apt's membership; in both cases the time and resource selection moves to apt's
		/// interval.
		/// </summary>
		public virtual void ReverseAppointmentSelection(Appointment apt) {
			if (this.ViewInfo.SelectedAppointments.Contains(apt)) {
				this.ViewInfo.SelectedAppointments.Remove(apt);
			} else {
				if (!this.Control.OptionsCustomization.AllowAppointmentMultiSelect)
					this.ViewInfo.SelectedAppointments.Clear();
				this.ViewInfo.SelectedAppointments.Add(apt);
			}
			Resource resource = this.ViewInfo.VisibleResources.GetResourceById(apt.ResourceId);
			SetSelection(apt.Interval, resource);
		}
		#endregion

		#region Save/Restore selection (used during drag and drop or appointment moving)
		public void SaveSelection() {
			this.SaveSelection(false);
		}
		/// <summary>
		/// Stores the selection start as an offset from the current VisibleStart, so a later
		/// restore places it relative to wherever the view has scrolled.
		/// </summary>
		public void SaveSelection(bool preserveSelectionDate) {
			TimeSpan interval = CalcRelativeSelectionInterval();
			relativeSelectionStack.Push(interval);
		}
		public void RestoreSelection() {
			this.RestoreSelection(false);
		}
		/// <summary>
		/// Pops the offset from the matching SaveSelection. With preserveSelectionDate, the offset
		/// is reapplied only when the view's selected interval no longer intersects the visible
		/// intervals (bounds excluded). Otherwise the offset is always reapplied with the current
		/// resource.
		/// </summary>
		public void RestoreSelection(bool preserveSelectionDate) {
			TimeSpan interval = (TimeSpan)relativeSelectionStack.Pop();
			if (preserveSelectionDate) {
				if (!View.SelectedInterval.IntersectsWithExcludingBounds(View.VisibleIntervals))
					SetSelection(CalcAbsoluteSelectionInterval(interval), SelectionResource);
			} else {
				SetSelection(CalcAbsoluteSelectionInterval(interval), SelectionResource); 
			}
		}
		#endregion
	}
	#endregion
}
