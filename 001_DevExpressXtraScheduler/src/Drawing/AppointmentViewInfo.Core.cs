/*
 * Holds the drawing data for one piece of an appointment in a view, plus the small images shown
 * beside its text. CreateInstance suspends layout while it sets appearance, interval, bounds, time
 * flags and images, then resumes for one layout pass. A new interval is clamped to the appointment
 * and decides which ends show resize borders. New bounds recompute the side strips, resize edges,
 * time and text boxes and whether a tooltip is needed. The image collection turns each entry into
 * an explicit image or an image-list index and stacks the images in columns.
 */
using System;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.XtraEditors;

namespace DevExpress.XtraScheduler.Drawing {
	/// <summary>
	/// One image drawn beside an appointment's text: an explicit Image, or an ImageIndex looked up
	/// by the owning collection. Its Bounds are set by that collection's CalcLayout.
	/// </summary>
	public class AppointmentImageInfo {
		AppointmentImageInfoCollection owner;
		Image image;
		bool visible = true;
		AppointmentImageType type = AppointmentImageType.Custom;
		int imageIndex = -1;
		Rectangle bounds = Rectangle.Empty;
		public AppointmentImageInfo() {
			this.type = AppointmentImageType.Custom;
		}
		public AppointmentImageType ImageType { get { return type; } }
		public Image Image { get { return image; } set { image = value; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
		public bool Visible { get { return visible; } set { visible = value; } }
		protected internal Rectangle Bounds { get { return bounds; } }
		protected internal void SetCollection(AppointmentImageInfoCollection owner) {
			this.owner = owner;
		}
		internal void SetImageTypeCore(AppointmentImageType type) {
			this.type = type;
		}
		internal void SetBounds(Rectangle bounds) {
			this.bounds = bounds;
		}
	}
	/// <summary>
	/// Images resolve through Images when it is set, otherwise through the standard images; entries
	/// are unique by reference.
	/// </summary>
	public class AppointmentImageInfoCollection : System.Collections.CollectionBase {
		const int imageSpan = 1;
		object images = null;
		public object Images { get { return images; } set { images = value; } }
		protected internal object InnerImages { get { return images == null ? AppointmentPaintHelper.StandardImages : images; } }
		public AppointmentImageInfo this[int index] { get { return (AppointmentImageInfo)List[index]; } }
		/// <summary>
		/// Custom has no standard image, so it returns -1; other types store the Image object
		/// itself, unlike AddStandardInternal, which stores an index.
		/// </summary>
		public int AddStandard(AppointmentImageType type) {
			if(type == AppointmentImageType.Custom)
				return -1;
			AppointmentImageInfo info = CreateStandardImage(type, false);
			if(info == null)
				return -1;
			return Add(info);
		}
		internal int AddStandardInternal(AppointmentImageType type) {
			AppointmentImageInfo info = CreateStandardImage(type, true);
			if(info == null)
				return -1;
			return Add(info);
		}
		public AppointmentImageInfo[] GetAppointmentImageInfos(AppointmentImageType type) {
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			for(int i = 0; i < Count; i++) {
				AppointmentImageInfo info = this[i];
				if(info.ImageType == type)
					list.Add(info);
			}
			return (AppointmentImageInfo[])list.ToArray(typeof(AppointmentImageInfo));
		}
		/// <summary>
		/// Null is rejected with -1; adding an entry that is already present returns its current
		/// index instead of a second copy.
		/// </summary>
		public int Add(AppointmentImageInfo info) {
			if(info == null)
				return -1;
			if(!List.Contains(info))
				return List.Add(info);
			return List.IndexOf(info);
		}
		/// <summary>
		/// Unlike Add, a duplicate or null entry is ignored here without any signal.
		/// </summary>
		public void Insert(int index, AppointmentImageInfo info) {
			if(info == null)
				return;
			if(!List.Contains(info))
				List.Insert(index, info);
		}
		/// <summary>
		/// Runs for both Add and Insert, so every stored entry learns its owning collection.
		/// </summary>
		protected override void OnInsertComplete(int index, object val) {
			AppointmentImageInfo info = (AppointmentImageInfo)val;
			info.SetCollection(this);
			base.OnInsertComplete(index, val);
		}
		public void Remove(AppointmentImageInfo info) {
			if(List.Contains(info))
				List.Remove(info);
		}
		AppointmentImageInfo CreateStandardImage(AppointmentImageType type, bool useIndex) {
			AppointmentImageInfo info = new AppointmentImageInfo();
			info.SetImageTypeCore(type);
			if(useIndex)
				info.ImageIndex = AppointmentPaintHelper.GetStandardImageIndexUI(type);
			else
				info.Image = AppointmentPaintHelper.GetStandardImage(type);
			return info;
		}
		/// <summary>
		/// Lays images top to bottom in columns, each column as wide as its widest image, and
		/// returns r widened to cover them. Example: r at x 10 with height 20 and two 16x16 images:
		/// the first goes to (11,0) and y moves to 17; the second would end at 33 &gt; 20, so a new
		/// column starts at x 11+16+1 = 28; the result is 28+16-10 = 34 wide.
		/// </summary>
		internal Rectangle CalcLayout(Rectangle r) {
			if(Count <= 0)
				return new Rectangle(r.Location, Size.Empty);
			int currentColumnPosX = r.Left + imageSpan;
			int currentLineY = r.Top;
			int currentLineMaxWidth = 0;
			for(int i = 0; i < Count; i++) {
				AppointmentImageInfo info = this[i];
				Size imageSize = GetImageSizeCore(info);
				// The check on currentLineY keeps a column from being left empty: an image taller
				// than r is still placed at the top.
				if(currentLineY + imageSize.Height > r.Bottom && currentLineY != r.Top) {
					currentColumnPosX += currentLineMaxWidth + imageSpan;
					currentLineY = r.Top;
					currentLineMaxWidth = imageSize.Width;
				}
				else {
					currentLineMaxWidth = Math.Max(currentLineMaxWidth, imageSize.Width);
				}
				info.SetBounds(new Rectangle(new Point(currentColumnPosX, currentLineY), imageSize));
				currentLineY += imageSize.Height + imageSpan;
			}
			return new Rectangle(r.Location, new Size(currentColumnPosX + currentLineMaxWidth - r.Left, r.Height));
		}
		/// <summary>
		/// An explicit Image wins; otherwise the index is looked up, and a missing entry gives
		/// null, which CalcLayout sizes as Size.Empty.
		/// </summary>
		protected internal Image GetRealImage(AppointmentImageInfo info) {
			if(info.Image != null)
				return info.Image;
			int index = GetRealImageIndex(info);
			if(ImageCollection.IsImageListImageExists(InnerImages, index))
				return ImageCollection.GetImageListImage(InnerImages, index);
			return null;
		}
		protected internal int GetRealImageIndex(AppointmentImageInfo info) {
			int index = info.ImageIndex;
			// The index is shifted by two only when lookups go to the standard images, not a
			// user-set list.
			return images == null ? index + 2 : index;
		}
		Size GetImageSizeCore(AppointmentImageInfo info) {
			Image image = GetRealImage(info);
			if(image == null)
				return Size.Empty;
			return image.Size;
		}
	}
	/// <summary>
	/// The Interval and Bounds setters ignore an unchanged value, so OnIntervalChanged and
	/// OnBoundsChanged run only on a real change.
	/// </summary>
	public abstract class SelectableIntervalViewInfo : StyleObjectInfoArgs {
		TimeInterval interval;
		bool selected;
		SchedulerViewBase view;
		public SelectableIntervalViewInfo(SchedulerViewBase view) {
			this.view = view;
		}
		public SchedulerViewBase View { get { return view; } }
		public virtual TimeInterval Interval {
			get { return interval; }
			set {
				if(this.interval == value)
					return;
				this.interval = value;
				OnIntervalChanged();
			}
		}
		public virtual bool Selected {
			get { return selected; }
			set { selected = value; }
		}
		public abstract Resource Resource { get; set; }
		private bool canShowToolTip = false;
		public virtual bool CanShowToolTip {
			get { return canShowToolTip; }
			set { canShowToolTip = value; }
		}
		public virtual string GetToolTipText() {
			return string.Empty;
		}
		public virtual Rectangle Bounds {
			get { return base.Bounds; }
			set { 
				if(base.Bounds == value)
					return;
				base.Bounds = value;
				OnBoundsChanged();
			}
		}
		public virtual void UpdateCursor(SchedulerHitInfo info, SchedulerControl control) {
		}
		public virtual void OnIntervalChanged() {
		}
		protected virtual void OnBoundsChanged() {
		}
		public abstract void CalcHitInfo(SchedulerHitInfo info, Point pt);
		protected internal virtual bool RaiseCustomDrawEvent() {
			return false;
		}
	}
	public partial class AppointmentViewInfo : SelectableIntervalViewInfo {
		#region Fields
		protected internal const int SelectedBorderWidth = 6;
		SchedulerViewBase view;
		Appointment appointment;
		Resource resource;
		AppointmentImageInfoCollection imageInfoList;
		protected string fDisplayText;
		protected string fDisplayDescription;
		protected Rectangle fTextRect;
		protected Rectangle fStartTimeRect;
		protected Rectangle fEndTimeRect;
		protected Rectangle fInplaceEditorRect;
		Rectangle leftRect;
		Rectangle rightRect;
		Rectangle topRect;
		Rectangle bottomRect;
		protected Rectangle fStartEdgeRect;
		protected Rectangle fEndEdgeRect;
		AppointmentViewInfoBorders borders = AppointmentViewInfoBorders.None;
		int index = -1;
		int maxIndex = -1;
		Color backColor = Native.AppointmentLabelColor.None;
		AppointmentStatus status = null;
		protected TimeShowing fTimeShowing = TimeShowing.None;
		string startTimeString = string.Empty;
		string endTimeString = string.Empty;
		int suspendCount = 0;
		#endregion
		public AppointmentViewInfo(SchedulerViewBase view, Appointment apt, Resource resource)
			: base(view) {
			this.view = view;
			this.appointment = apt;
			this.resource = resource;
			this.fDisplayText = apt.Subject;
			this.fDisplayDescription = apt.Description;
			this.imageInfoList = new AppointmentImageInfoCollection();
		}
		#region Properties
		public Appointment Appointment { get { return appointment; } }
		internal AppointmentViewInfoBorders Borders { get { return borders; } }
		public Rectangle TextRect { get { return fTextRect; } }
		public Rectangle LeftRect { get { return leftRect; } }
		public Rectangle RightRect { get { return rightRect; } }
		public Rectangle TopRect { get { return topRect; } }
		public Rectangle BottomRect { get { return bottomRect; } }
		/// <summary>
		/// Setting Index also resets MaxIndex to the same value, so MaxIndex must be assigned after
		/// Index; the short-appointment layout uses MaxIndex + 1 to set a view info's width.
		/// </summary>
		public int Index {
			get { return index; }
			set {
				index = value;
				maxIndex = value;
			}
		}
		public int MaxIndex {
			get { return maxIndex; }
			set { maxIndex = value; }
		}
		public Color BackColor {
			get { return backColor; }
			set { backColor = value; }
		}
		public AppointmentStatus Status {
			get { return status; }
			set { status = value; }
		}
		public override Resource Resource {
			get { return resource; }
			set { } 
		}
		public bool Hidden { get { return appointment.Hidden; } }
		public bool TopMost { get { return appointment.TopMost; } }
		public string DisplayText { get { return fDisplayText; } }
		public string DisplayDescription { get { return fDisplayDescription; } }
		public virtual Rectangle FullBounds { get { return this.Bounds; } }
		public Rectangle StartTimeRect { get { return fStartTimeRect; } }
		public Rectangle EndTimeRect { get { return fEndTimeRect; } }
		public Rectangle InplaceEditorRect { get { return fInplaceEditorRect; } }
		public bool CanShowStartTime  { get { return ((fTimeShowing & TimeShowing.StartTime) != 0); } }
		public bool CanShowEndTime  { get { return ((fTimeShowing & TimeShowing.EndTime) != 0); } }
		public bool ShowTimeAsClocks { get { return ((fTimeShowing & TimeShowing.TimeAsClock) != 0); } }
		public virtual bool CanShowBell { get { return ((fTimeShowing & TimeShowing.Bell) != 0); } }
		public virtual bool CanShowRecurrence { get { return this.Appointment.IsOccurrence; } }
		public bool StartBorder {
			get { return ((borders & AppointmentViewInfoBorders.Start) != 0); }
			set {
				AppointmentViewInfoBorders val = borders;
				if(value)
					val |= AppointmentViewInfoBorders.Start;
				else
					val &= ~AppointmentViewInfoBorders.Start;
				borders = val;
			}
		}
		public bool EndBorder {
			get { return ((borders & AppointmentViewInfoBorders.End) != 0); }
			set {
				AppointmentViewInfoBorders val = borders;
				if(value)
					val |= AppointmentViewInfoBorders.End;
				else
					val &= ~AppointmentViewInfoBorders.End;
				borders = val;
			}
		}
		/// <summary>
		/// A change of selection recomputes the resize edge rectangles.
		/// </summary>
		public override bool Selected {
			get {
				return base.Selected;
			}
			set {
				if(base.Selected == value)
					return;
				base.Selected = value;
				UpdateResizeEdgesRects();
			}
		}
		/// <summary>
		/// Formatted on first read and cached; a later change to the appointment's start is not
		/// picked up.
		/// </summary>
		public string StartTimeString {
			get {
				if(startTimeString == string.Empty)
					startTimeString = this.appointment.Start.ToShortTimeString();
				return startTimeString; 
			}
		}
		public string EndTimeString { 
			get {
				if(endTimeString == string.Empty)
					endTimeString = this.appointment.End.ToShortTimeString();
				return endTimeString; 
			}
		}
		/// <summary>
		/// Every assigned interval is first clamped to the appointment's own start and end.
		/// </summary>
		public override TimeInterval Interval {
			get { return base.Interval; }
			set { base.Interval = ValidateInterval(value); }
		}
		protected internal AppointmentImageInfoCollection ImageInfoList { get { return imageInfoList; } }
		protected internal bool Suspended { get { return suspendCount > 0; } }
		#endregion
		/// <summary>
		/// Layout is suspended so that setting Interval and Bounds does not run OnBoundsChanged
		/// before appearance, time flags and images are ready; the finally block resumes even on an
		/// exception, so the suspend count cannot stay raised.
		/// </summary>
		public static AppointmentViewInfo CreateInstance(SchedulerViewInfoBase viewInfo, Appointment appointment, Resource resource, Rectangle rect, TimeInterval interval) {
			AppointmentViewInfo viewInfoItem = viewInfo.CreateAppointmentViewInfo(appointment, resource);
			viewInfoItem.Suspend();
			try {
				viewInfoItem.Cache = viewInfo.GInfo.Cache;
				viewInfoItem.SetAppearance(new AppearanceObject());
				// An appearance assigned to the appointment is combined ahead of the view's
				// appointment appearance.
				if(appointment.AppearanceAssigned)
					AppearanceHelper.Combine(viewInfoItem.Appearance, new AppearanceObject[] { appointment.Appearance, viewInfo.PaintAppearance.Appointment });
				else
					AppearanceHelper.Combine(viewInfoItem.Appearance, new AppearanceObject[] { viewInfo.PaintAppearance.Appointment });
				viewInfoItem.Interval = interval;
				viewInfoItem.Bounds = rect;
				viewInfoItem.CalcTimeShowing(viewInfo);
				viewInfoItem.InitializeImages(viewInfo.View.GetAppointmentImages());
			}
			finally {
				viewInfoItem.Resume();
			}
			return viewInfoItem;
		}
		/// <summary>
		/// The start shown is date when the appointment began earlier. A dash and end time are
		/// added only for a positive duration, then the subject and any location follow.
		/// </summary>
		public static string GetDisplayPartialText(Appointment apt, DateTime date){
			DateTime start = apt.Start < date ? date : apt.Start;
			DateTime end = apt.End > date.AddDays(1) ? date : apt.End;
			string displayStart = start.ToShortTimeString();
			if(apt.Duration.Ticks > 0)
				displayStart += "-" + end.ToShortTimeString();
			if(displayStart.Length > 0)
				displayStart += " ";
			return displayStart + GetFormattedDisplayText(apt);
		}
		/// <summary>
		/// Example: subject "Meeting" with location "Room 1" gives "Meeting (Room 1)"; with no
		/// location, just "Meeting".
		/// </summary>
		static string GetFormattedDisplayText(Appointment apt) {
			string result = apt.Subject;
			if(DevExpress.XtraScheduler.Native.SchedulerUtils.StringAssigned(apt.Location))
				result += " (" + apt.Location + ")";
			return result;
		}
		static string FormatDisplayText(Appointment apt) {
			string result = apt.Subject;
			if(DevExpress.XtraScheduler.Native.SchedulerUtils.StringAssigned(apt.Location))
				result += " (" + apt.Location + ")";
			return result;
		}
		protected internal void Suspend() {
			this.suspendCount++;
		}
		/// <summary>
		/// The count never drops below zero. The text is refreshed even while still suspended, but
		/// the layout pass runs only once fully resumed and with non-empty bounds.
		/// </summary>
		protected internal void Resume() {
			if(suspendCount > 0)
				suspendCount--;
			UpdateDisplayText();
			if(!Suspended && !Bounds.IsEmpty)
				OnBoundsChanged();
		}
		protected void UpdateDisplayText() {
			this.fDisplayText = GetDisplayTextCore();
		}
		/// <summary>
		/// Example: a view info for 8:00-12:00 of an appointment running 9:00-17:00 becomes
		/// 9:00-12:00.
		/// </summary>
		protected virtual TimeInterval ValidateInterval(TimeInterval interval) {
			if(interval.Start < Appointment.Start)
				interval = new TimeInterval(Appointment.Start, interval.End);
			if(interval.End > Appointment.End)
				interval = new TimeInterval(interval.Start, Appointment.End);
			return interval;
		}
		/// <summary>
		/// A border, and the resize hit it allows, goes only on an end whose appointment start or
		/// end falls inside this piece.
		/// </summary>
		public override void OnIntervalChanged() {
			base.OnIntervalChanged();
			StartBorder = Interval.Contains(Appointment.Start);
			EndBorder = Interval.Contains(Appointment.End);
		}
		/// <summary>
		/// Resize edges count only on ends that carry a border, so a piece cut off at a cell
		/// boundary cannot be resized from that side.
		/// </summary>
		protected bool IsResizeHit(Point pt) {
			if(StartBorder && fStartEdgeRect.Contains(pt))
				return true;
			if(EndBorder && fEndEdgeRect.Contains(pt))
				return true;
			return false;
		}
		internal void CalcTimeShowing(SchedulerViewInfoBase viewInfo) {
			this.fTimeShowing = viewInfo.GetTimeShowing(Appointment);
		}
		protected virtual TimeShowing GetTimeShowing() {
			if(!Appointment.HasReminder)
				return TimeShowing.None;
			return TimeShowing.Bell;
		}
		protected internal AppointmentViewInfoBorders GetResizingBorder(Point pt) {
			if(this.fStartEdgeRect.Contains(pt))
				return AppointmentViewInfoBorders.Start;
			if(this.fEndEdgeRect.Contains(pt))
				return AppointmentViewInfoBorders.End;
			return AppointmentViewInfoBorders.None;
		}
		public override string GetToolTipText() {
			return this.fDisplayText;
		}
		protected string GetDisplayTimeCore() {
			string result = this.StartTimeString;
			if(Appointment.Duration.Ticks > 0)
				result += "-" + this.EndTimeString;
			return result;
		}
		protected virtual string GetDisplayTextCore() {
			return GetFormattedDisplayText(Appointment);
		}
		static string GetDisplayTime(Appointment apt) {
			string result = apt.Start.ToShortTimeString();
			if(apt.Duration.Ticks > 0)
				result += "-" + apt.End.ToShortTimeString();
			return result;
		}
		/// <summary>
		/// Resize edges are tested before content, so a point on an edge is reported as a resize
		/// hit. A point outside both leaves info unchanged.
		/// </summary>
		public override void CalcHitInfo(SchedulerHitInfo info, Point pt) {
			if(IsResizeHit(pt)) {
				info.ViewInfo = this;
				info.HitTest = SchedulerHitTest.AppointmentResizingEdge;
				return;
			}
			if(Bounds.Contains(pt)) {
				info.ViewInfo = this;
				info.HitTest = SchedulerHitTest.AppointmentContent;
				return;
			}
		}
		#region OnBoundChanges
		/// <summary>
		/// Skipped while suspended. The inner area lies between the four side strips and is shrunk
		/// by one pixel on each side before the time, text and editor boxes are placed in it.
		/// </summary>
		protected override void OnBoundsChanged() {
			if(this.Suspended)
				return;
			base.OnBoundsChanged();
			Rectangle r = this.Bounds;
			this.leftRect = Native.RectUtils.GetLeftSideRect(r);
			this.rightRect = Native.RectUtils.GetRightSideRect(r);
			this.topRect = Native.RectUtils.GetTopSideRect(r);
			this.bottomRect = Native.RectUtils.GetBottomSideRect(r);
			UpdateResizeEdgesRects();
			r = new Rectangle(leftRect.Right, topRect.Bottom, rightRect.Left - leftRect.Right, bottomRect.Top - topRect.Bottom);
			r.Inflate(-1, -1);
			CalcInformationRects(r);
			UpdateToolTipVisibility();
		}
		/// <summary>
		/// A tooltip is offered when the wrapped text is taller than the text box.
		/// </summary>
		protected void UpdateToolTipVisibility() {
			int textHeight = MeasureDisplayTextHeight();
			CanShowToolTip = (textHeight > TextRect.Height);
		}
		protected int MeasureDisplayTextHeight() {
			StringFormat sf = GetStringFormat();
			using(sf) {
				return Size.Round(this.Appearance.CalcTextSize(Cache.Graphics, sf, DisplayText, TextRect.Width)).Height; 				
			}
		}
		/// <summary>
		/// Returns a clone, so the shared appearance format is not altered; the caller owns and
		/// must dispose it. Clearing NoWrap lets measured text wrap to the box width.
		/// </summary>
		public StringFormat GetStringFormat() {
			StringFormat sf = (StringFormat)Appearance.TextOptions.GetStringFormat().Clone();
			sf.LineAlignment = StringAlignment.Near;
			sf.FormatFlags &= ~StringFormatFlags.NoWrap;
			sf.FormatFlags &= ~StringFormatFlags.NoClip;
			return sf;	
		}
		/// <summary>
		/// Example with r spanning 0-100, both times shown and a 16-wide image size: start box
		/// 0-16, left 17; end box 84-100, right 83; textWidth 66. Text 30 wide plus two images at
		/// 17 each gives 64, so the text box starts at 17 + (66-64)/2 = 18.
		/// </summary>
		protected virtual void CalcInformationRects(Rectangle r) {
			// The display text is settled first, so the width below is measured on the text the
			// event handler returned.
			InitializeDisplayText();	
			fInplaceEditorRect = r;
			Size imageSize = AppointmentPaintHelper.ImageSize;
			int left = r.X;
			int center = r.Left;
			int right = r.Right;
			if(CanShowStartTime) {
				fStartTimeRect = r;
				fStartTimeRect.X = left;
				fStartTimeRect.Size = imageSize;
				left = fStartTimeRect.Right + 1;
				center = left;
			}
			if (CanShowEndTime) {
				fEndTimeRect = r;
				fEndTimeRect.X = right - imageSize.Width;
				fEndTimeRect.Size = imageSize;
				right = fEndTimeRect.Left - 1;
			}			
			int textWidth = right - center;
			int ctwidth = (int)Appearance.CalcTextSize(this.Cache, DisplayText, textWidth).Width;
			ctwidth += (imageSize.Width + 1) * ImageInfoList.Count;
			// Text plus images wider than the free space is clipped to it; the centring offset is
			// then zero.
			if(ctwidth > textWidth)
				ctwidth = textWidth;
			center += (textWidth - ctwidth) / 2;
			r = new Rectangle(center, r.Y, ctwidth, r.Height);
			CalcTextRect(r);
		}
		/// <summary>
		/// The base text is rebuilt first, then the control's handler may replace both the text and
		/// the description.
		/// </summary>
		protected void InitializeDisplayText() {
			UpdateDisplayText();
			AppointmentDisplayTextEventArgs args = new AppointmentDisplayTextEventArgs(Appointment, DisplayText, DisplayDescription);
			View.Control.OnInitAppointmentDisplayText(args);
			this.fDisplayText = args.Text;
			this.fDisplayDescription = args.Description;
		}
		/// <summary>
		/// Standard images are stored as indexes into the image list just assigned. An exception
		/// occurrence gets the exception image instead of the recurrence image, and the control's
		/// handler can then change the list.
		/// </summary>
		protected internal void InitializeImages(object images) {
			ImageInfoList.Images = images;
			if(CanShowBell)
				ImageInfoList.AddStandardInternal(AppointmentImageType.Reminder);
			if(CanShowRecurrence) {
				if(Appointment.IsException)
					ImageInfoList.AddStandardInternal(AppointmentImageType.RecurrenceException);
				else if(Appointment.IsRecurring)
					ImageInfoList.AddStandardInternal(AppointmentImageType.Recurrence);
			}
			AppointmentImagesEventArgs e = new AppointmentImagesEventArgs(Appointment, ImageInfoList);
			View.Control.OnInitAppointmentImages(e);
		}
		#endregion
		/// <summary>
		/// Each edge rectangle is SelectedBorderWidth wide and moved left by half that width from
		/// its side strip.
		/// </summary>
		protected virtual void UpdateResizeEdgesRects() {
			fStartEdgeRect = Native.RectUtils.GetLeftSideRect(Bounds);
			fStartEdgeRect.Width = SelectedBorderWidth;
			fStartEdgeRect.X -= SelectedBorderWidth >> 1;
			fEndEdgeRect = Native.RectUtils.GetRightSideRect(Bounds);
			fEndEdgeRect.Width = SelectedBorderWidth;
			fEndEdgeRect.X -= SelectedBorderWidth >> 1;
		}
		public override void UpdateCursor(SchedulerHitInfo info, SchedulerControl control) {
			// A resize cursor appears only on a resizing edge of an appointment longer than a day,
			// and only when the control allows resizing it; every other case gets the default
			// cursor.
			if(info.HitTest == SchedulerHitTest.AppointmentResizingEdge && this.Appointment.LongerThanADay)
				if(control.CanResizeAppointment(this.Appointment)) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
					return;
				}
				else {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					return;
				}
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}
	}
}
