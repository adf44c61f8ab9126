/*
 * Defines the scheduler's named, colored choice lists (appointment statuses and labels) and the
 * notifying collections that hold them. It also holds an appointment sort comparer, a reader and
 * writer for recurrence-pattern references in XML, and a base collection that saves objects to XML
 * and relays their state changes. Each UserInterfaceObject keeps a display name, a menu caption
 * and a color, and rebuilds a brush it owns whenever the color is set. The status and label
 * collections refill themselves with localized defaults inside a BeginUpdate/EndUpdate pair, so
 * listeners see at most one CollectionChanging and one CollectionChanged per reload.
 * PersistentObjectCollection sends Add and Remove through cancelable storage events, subscribes to
 * each member's StateChanged while it is listed, and reports results through its CollectionChanged
 * event.
 */
using System;
using System.IO;
using System.ComponentModel;
using DevExpress.Utils.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Collections;
using System.Xml;

namespace DevExpress.XtraScheduler {
    using System.Collections.Generic;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.XtraScheduler.Localization;

	/// <summary>
	/// Holds a display name, a menu caption, a color and a fill brush derived from the color; the
	/// name and caption given to the constructor are kept so the Reset methods can restore them
	/// after edits.
	/// </summary>
	[TypeConverter(typeof(UniversalTypeConverter))]
	public class UserInterfaceObject {
		string displayName;
		string menuCaption;
		/// <summary>
		/// Snapshot of the constructor arguments, read only by ResetDisplayName and
		/// ResetMenuCaption.
		/// </summary>
		string defaultDisplayName;
		string defaultMenuCaption;
		/// <summary>
		/// The menu caption defaults to the display name, so ShouldSerializeMenuCaption reports
		/// false for objects built this way until one of the two changes.
		/// </summary>
		public UserInterfaceObject(string displayName) : this(displayName, displayName) {
		}
		public UserInterfaceObject(string displayName, string menuCaption)
			: this(Color.Empty, displayName, menuCaption) {
		}
		/// <summary>
		/// Starts as the shared Brushes.Transparent, which UpdateBrush and SetBrushInternal never
		/// dispose; field initializers run before the constructor body, so the first Color
		/// assignment sees this value.
		/// </summary>
		Brush brush = Brushes.Transparent;
		Color color = Color.Empty;
		public UserInterfaceObject(Color color, string displayName, string menuCaption) {
			defaultDisplayName = this.displayName = displayName;
			defaultMenuCaption = this.menuCaption = menuCaption;
			// Assigns through the property so the brush is built from the initial color; the
			// virtual CreateBrush therefore runs here, before any derived constructor body.
			Color = color;
		}
		[DescriptionAttribute("Gets or sets the text which identifies an element.")]
		public string DisplayName {
			get { return displayName; }
			set { displayName = value; }
		}
		/// <summary>
		/// Follows the ShouldSerialize/Reset naming pattern that System.ComponentModel designers
		/// look for; the display name is always serialized.
		/// </summary>
		protected virtual bool ShouldSerializeDisplayName() {
			return true;
		}
		protected virtual void ResetDisplayName() {
			DisplayName = defaultDisplayName;
		}
		[DescriptionAttribute("Gets or sets the element's menu caption.")]
		public string MenuCaption {
			get { return menuCaption; }
			set { menuCaption = value; }
		}
		/// <summary>
		/// A caption equal to the display name counts as the default and is left out of
		/// serialization.
		/// </summary>
		protected virtual bool ShouldSerializeMenuCaption() {
			return MenuCaption != DisplayName;
		}
		protected virtual void ResetMenuCaption() {
			MenuCaption = defaultMenuCaption;
		}
		[DescriptionAttribute("Gets or sets the color of the user interface object.")]
		public virtual Color Color {
			get { return color; }
			// Every assignment, even of the same color, disposes the previous brush (unless it is
			// the shared transparent one) and creates a new one, so a Brush reference taken
			// earlier becomes unusable.
			set {
				color = value;
				UpdateBrush();
			}
		}
		/// <summary>
		/// Color.Empty is the default at this level; subclasses override this with White.
		/// </summary>
		protected virtual bool ShouldSerializeColor() {
			return Color != Color.Empty;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Brush Brush { get { return brush; } }
		/// <summary>
		/// The caller owns the returned bitmap; the whole area is filled with the current Brush and
		/// then the four edge rectangles from RectUtils are painted black, giving a bordered
		/// swatch.
		/// </summary>
		public virtual Bitmap CreateBitmap(int width, int height) {
			Rectangle r = new Rectangle(0, 0, width, height);
			Bitmap bitmap = new Bitmap(r.Width, r.Height);
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.FillRectangle(Brush, r);
				g.FillRectangle(Brushes.Black, DevExpress.XtraScheduler.Native.RectUtils.GetTopSideRect(r));
				g.FillRectangle(Brushes.Black, DevExpress.XtraScheduler.Native.RectUtils.GetLeftSideRect(r));
				g.FillRectangle(Brushes.Black, DevExpress.XtraScheduler.Native.RectUtils.GetRightSideRect(r));
				g.FillRectangle(Brushes.Black, DevExpress.XtraScheduler.Native.RectUtils.GetBottomSideRect(r));
			}
			return bitmap;
		}
		protected void UpdateBrush() {
			if (brush != Brushes.Transparent)
				brush.Dispose();
			brush = CreateBrush();
		}
		/// <summary>
		/// Subclasses override this to change the fill style; UpdateBrush calls it, including while
		/// the base constructor is running.
		/// </summary>
		protected virtual Brush CreateBrush() {
			return new SolidBrush(Color);
		}
		/// <summary>
		/// Installs a brush supplied from elsewhere in the assembly; the object then owns it and
		/// disposes it on the next change. Passing the current brush again does not dispose it.
		/// </summary>
		internal void SetBrushInternal(Brush brush) {
			if (this.brush != Brushes.Transparent && this.brush != brush)
				this.brush.Dispose();
			this.brush = brush;
		}
		public override string ToString() {
			// An empty display name falls back to the type name from object.ToString.
			if (DisplayName != String.Empty)
				return DisplayName;
			return base.ToString();
		}
		/// <summary>
		/// Compares by value (name, caption and color), not by reference and not by brush; info
		/// must not be null. HasDefaultContent relies on this.
		/// </summary>
		protected internal virtual bool IsEqual(UserInterfaceObject info) {
			return DisplayName == info.DisplayName &&
				MenuCaption == info.MenuCaption &&
				Color == info.Color;
		}
	}
	/// <summary>
	/// A UserInterfaceObject tagged with an AppointmentStatusType; the Tentative type fills with a
	/// hatch pattern instead of a solid color.
	/// </summary>
	public class AppointmentStatus : UserInterfaceObject {
		/// <summary>
		/// Built with the parameterless constructor (Custom type, white, empty name and caption),
		/// and one instance is shared by all callers.
		/// </summary>
		static AppointmentStatus empty = new AppointmentStatus();
		[DescriptionAttribute("Returns an empty appointment status.")]
		public static AppointmentStatus Empty { get { return empty; } }
        /// <summary>
        /// Builds the standard status for a type with localized name and caption. Busy and
        /// Tentative get the same color and differ only in brush; Custom, and any value the switch
        /// does not match, keeps Color.Empty and empty strings.
        /// </summary>
        public static AppointmentStatus CreateInstance(AppointmentStatusType type)
        {
            Color color = Color.Empty;
            string displayName = String.Empty;
            string menuCaption = String.Empty;
            switch (type)
            {
                case AppointmentStatusType.Free:
                    color = Color.White;
                    displayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Free);
                    menuCaption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_Free);
                    break;
                case AppointmentStatusType.OutOfOffice:
                    color = Color.FromArgb(217, 83, 83); // $D95353
                    displayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_OutOfOffice);
                    menuCaption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_OutOfOffice);
                    break;
                case AppointmentStatusType.Busy:
                    color = Color.FromArgb(74, 135, 226); // $4A87E2
                    displayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Busy);
                    menuCaption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_Busy);
                    break;
                case AppointmentStatusType.Tentative:
                    color = Color.FromArgb(74, 135, 226); // $4A87E2
                    displayName = SchedulerLocalizer.GetString(SchedulerStringId.Caption_Tentative);
                    menuCaption = SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_Tentative);
                    break;
                case AppointmentStatusType.Custom:
                    break;
            }
            return new AppointmentStatus(type, color, displayName, menuCaption);
        }
        public AppointmentStatus()
            : this(AppointmentStatusType.Custom, Color.White, String.Empty, String.Empty) {
        }
        public AppointmentStatus(AppointmentStatusType type, string displayName, string menuCaption)
            : this(type, Color.White, displayName, menuCaption) {
        }
        public AppointmentStatus(AppointmentStatusType type, string displayName)
            : this(type, displayName, displayName) {
        }
        public AppointmentStatus(AppointmentStatusType type, Color color, string displayName)
            : this(type, color, displayName, displayName) {
        }
        /// <summary>
        /// Its initializer runs before the base constructor, so during base construction Type reads
        /// as Custom and CreateBrush yields a solid brush.
        /// </summary>
        AppointmentStatusType type = AppointmentStatusType.Custom;
        public AppointmentStatus(AppointmentStatusType type, Color color, string displayName, string menuCaption)
            : base(color, displayName, menuCaption) {
            this.type = type;
            // Rebuilds the brush now that type is set, disposing the solid brush made inside the
            // base constructor; without this a Tentative status would keep a solid fill.
            UpdateBrush();
        }
        [DescriptionAttribute("Gets the type of the appointment status.")]
        public AppointmentStatusType Type { get { return type; } }
        /// <summary>
        /// White is the default for statuses, so only non-white colors are serialized.
        /// </summary>
        protected override bool ShouldSerializeColor() {
            return Color != Color.White;
        }
        /// <summary>
        /// The hatch draws white diagonal lines over a background of the status color.
        /// </summary>
        protected override Brush CreateBrush() {
            if (Type == AppointmentStatusType.Tentative)
                return new HatchBrush(HatchStyle.WideUpwardDiagonal, Color.White, Color);
            return base.CreateBrush();
        }
        public override string ToString() {
            return base.ToString();
        }
        /// <summary>
        /// Once the shared fields match, info is cast to AppointmentStatus, so comparing with
        /// another UserInterfaceObject type throws at that point.
        /// </summary>
        protected internal override bool IsEqual(UserInterfaceObject info) {
            if (!base.IsEqual(info))
                return false;
            return Type == ((AppointmentStatus)info).Type;
        }
    }
    /// <summary>
    /// A CollectionBase that raises CollectionChanging before and CollectionChanged after inserts,
    /// removals and non-empty clears, and can batch them between BeginUpdate and EndUpdate.
    /// </summary>
    public class NotificationCollection : CollectionBase {
        /// <summary>
        /// Nesting depth of BeginUpdate calls; the collection is locked while this is above zero.
        /// </summary>
        int suspendCount = 0;
        /// <summary>
        /// Set by the first change made while locked, so a batch raises CollectionChanging once and
        /// EndUpdate knows whether to raise CollectionChanged.
        /// </summary>
        bool changed = false;
        EventHandler onCollectionChanging;
        EventHandler onCollectionChanged;
        /// <summary>
        /// Count captured in OnClear so OnClearComplete can tell whether the clear removed
        /// anything.
        /// </summary>
        int initialItemsCount = 0;
        public bool IsUpdateLocked { get { return suspendCount > 0; } }
        /// <summary>
        /// Only the outermost BeginUpdate resets the changed flag; nested calls just deepen the
        /// lock.
        /// </summary>
        public void BeginUpdate() {
            if (!IsUpdateLocked)
                changed = false;
            suspendCount++;
        }
        /// <summary>
        /// EndUpdate without a matching BeginUpdate is ignored. Example: BeginUpdate, three Adds,
        /// EndUpdate raises CollectionChanging at the first Add and CollectionChanged once here;
        /// with no Adds in between, nothing is raised.
        /// </summary>
        public void EndUpdate() {
            if (IsUpdateLocked) {
                suspendCount--;
                if (!IsUpdateLocked && changed)
                    OnCollectionChanged();
            }
        }
        internal event EventHandler CollectionChanged {
            add { onCollectionChanged += value; }
            remove { onCollectionChanged -= value; }
        }
        internal event EventHandler CollectionChanging {
            add { onCollectionChanging += value; }
            remove { onCollectionChanging -= value; }
        }
        /// <summary>
        /// Suppressed while locked; EndUpdate calls it again once the last lock is released.
        /// </summary>
        protected void OnCollectionChanged() {
            if (IsUpdateLocked)
                return;
            if (onCollectionChanged != null)
                onCollectionChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Unlocked, each change raises the event. Locked, the first change raises it and sets
        /// changed, and later changes in the same batch return early.
        /// </summary>
        protected void OnCollectionChanging() {
            if (IsUpdateLocked) {
                if (changed)
                    return;
                else changed = true;
            }
            if (onCollectionChanging != null)
                onCollectionChanging(this, EventArgs.Empty);
        }
        /// <summary>
        /// OnInsert runs before the item is stored and OnInsertComplete after it, which gives each
        /// unlocked insert the Changing-then-Changed order.
        /// </summary>
        protected override void OnInsert(int index, object val) {
            base.OnInsert(index, val);
            OnCollectionChanging();
        }
        protected override void OnInsertComplete(int index, object val) {
            base.OnInsertComplete(index, val);
            OnCollectionChanged();
        }
        protected override void OnRemove(int index, object val) {
            base.OnRemove(index, val);
            OnCollectionChanging();
        }
        protected override void OnRemoveComplete(int index, object val) {
            base.OnRemoveComplete(index, val);
            OnCollectionChanged();
        }
        /// <summary>
        /// OnClear runs before the list is emptied, so Count still holds the old size; clearing an
        /// empty collection raises neither event.
        /// </summary>
        protected override void OnClear() {
            this.initialItemsCount = Count;
            if (initialItemsCount <= 0)
                return;
            base.OnClear();
            OnCollectionChanging();
        }
        protected override void OnClearComplete() {
            if (initialItemsCount <= 0)
                return;
            base.OnClearComplete();
            OnCollectionChanged();
        }
    }
    /// <summary>
    /// Base for the status and label lists; subclasses supply the item type through CreateItem and
    /// the reference contents through CreateDefaultContent.
    /// </summary>
    [TypeConverter(typeof(UniversalCollectionTypeConverter))]
    public abstract class UserInterfaceObjectCollection : NotificationCollection {
        protected abstract UserInterfaceObject CreateItem(string displayName, string menuCaption);
        protected abstract UserInterfaceObjectCollection CreateDefaultContent();
        /// <summary>
        /// An out-of-range index does not throw; it returns a new blank item that is not added to
        /// the collection.
        /// </summary>
        protected UserInterfaceObject GetItem(int index) {
            if (index < 0 || index >= Count)
				return CreateItem(String.Empty, String.Empty);
            return (UserInterfaceObject)List[index];
        }
        public void Add(Color color, string displayName) {
            Add(color, displayName, displayName);
        }
        /// <summary>
        /// Setting Color after CreateItem replaces the brush the item built from its initial color.
        /// </summary>
        public void Add(Color color, string displayName, string menuCaption) {
            UserInterfaceObject info = CreateItem(displayName, menuCaption);
            info.Color = color;
            AddCore(info);
        }
        /// <summary>
        /// For the item types shown, which don't override Equals, Contains matches only the same
        /// instance; re-adding it returns its index without events, while two distinct items with
        /// equal values are both added.
        /// </summary>
        protected int AddCore(UserInterfaceObject val) {
            if (!List.Contains(val))
                return List.Add(val);
            return List.IndexOf(val);
        }
        public int IndexOf(UserInterfaceObject val) {
            return List.IndexOf(val);
        }
        /// <summary>
        /// Removing an item that is not present does nothing.
        /// </summary>
        public void Remove(UserInterfaceObject val) {
            if (List.Contains(val))
                List.Remove(val);
        }
        /// <summary>
        /// The base reset just empties the list; the subclasses shown refill it inside BeginUpdate
        /// so listeners get one batch.
        /// </summary>
        public virtual void LoadDefaults() {
            Clear();
        }
        /// <summary>
        /// Builds a fresh default collection and compares it in order with IsEqual; a null default,
        /// a different count or any differing item means false. Example: after renaming one default
        /// status, its DisplayName differs and this returns false.
        /// </summary>
        internal bool HasDefaultContent() {
            UserInterfaceObjectCollection defaults = CreateDefaultContent();
            if (defaults == null)
                return false;
            if (Count != defaults.Count)
                return false;
            for (int i = Count, j = 0; j < i; j++)
                if (!GetItem(j).IsEqual(defaults.GetItem(j)))
                    return false;
            return true;
        }
    }
    /// <summary>
    /// Its constructor fills the list with one standard status per AppointmentStatusType except
    /// Custom.
    /// </summary>
    [ListBindable(BindableSupport.No)]
    public class AppointmentStatusCollection : UserInterfaceObjectCollection {
        public AppointmentStatusCollection() {
            LoadDefaults();
        }
        [DescriptionAttribute("Gets the AppointmentStatus object specified by the appointment status type.")]
        public AppointmentStatus this[int index] { get { return (AppointmentStatus)GetItem(index); } }
        [DescriptionAttribute("Gets the AppointmentStatus object specified by the appointment status type.")]
        public AppointmentStatus this[AppointmentStatusType type] { get { return GetDefaultStatus(type); } }
        public int Add(AppointmentStatus val) {
            return AddCore(val);
        }
        public override void LoadDefaults() {
            // The lock makes the clear and all adds one change batch.
            BeginUpdate();
            try {
                base.LoadDefaults();
                // Enum.GetValues returns values sorted by their underlying number, which fixes the
                // default order.
                AppointmentStatusType[] types = (AppointmentStatusType[])Enum.GetValues(typeof(AppointmentStatusType));
                for (int i = 0; i < types.Length; i++)
                    if (types[i] != AppointmentStatusType.Custom)
                        Add(AppointmentStatus.CreateInstance(types[i]));
            }
            finally {
                EndUpdate();
            }
        }
        protected override UserInterfaceObject CreateItem(string displayName, string menuCaption) {
            return new AppointmentStatus(AppointmentStatusType.Custom, Color.White, displayName, menuCaption); 
        }
        /// <summary>
        /// Falls back to the first item when no item has the type, which is always so for Custom,
        /// and returns null only when the collection is empty. Example: after removing the Busy
        /// status, this[AppointmentStatusType.Busy] yields item 0.
        /// </summary>
        protected internal AppointmentStatus GetDefaultStatus(AppointmentStatusType type) {
            int index = GetStandardStatusId(type);
            if (index < 0 && Count > 0)
                index = 0;
            if (index < 0)
                return null;
            return this[index];
        }
        /// <summary>
        /// Returns the position of the first item with the type, or -1; Custom never matches, even
        /// if custom items exist.
        /// </summary>
        public int GetStandardStatusId(AppointmentStatusType type) {
            if (type != AppointmentStatusType.Custom)
                for (int i = 0; i < Count; i++)
                    if (this[i].Type == type)
                        return i;
            return -1;
        }
        /// <summary>
        /// The new collection loads defaults in its constructor, so the comparison uses freshly
        /// localized captions.
        /// </summary>
        protected override UserInterfaceObjectCollection CreateDefaultContent() {
            return new AppointmentStatusCollection();
        }
    }
    /// <summary>
    /// A named, colored appointment label; white is its default color and is not serialized.
    /// </summary>
    public class AppointmentLabel : UserInterfaceObject {
        public AppointmentLabel() : this(Color.White, String.Empty, String.Empty) {
        }
        public AppointmentLabel(string displayName) : this(displayName, displayName) {
        }
        public AppointmentLabel(string displayName, string menuCaption)
            : this(Color.White, displayName, menuCaption) {
        }
        public AppointmentLabel(Color color, string displayName) : this(color, displayName, displayName) {
        }
        public AppointmentLabel(Color color, string displayName, string menuCaption)
            : base(color, displayName, menuCaption) {
        }
        protected override bool ShouldSerializeColor() {
            return Color != Color.White;
        }
    }
    /// <summary>
    /// Its constructor fills the list with eleven predefined labels.
    /// </summary>
    [ListBindable(BindableSupport.No)]
    public class AppointmentLabelCollection : UserInterfaceObjectCollection {
        public AppointmentLabelCollection() {
            LoadDefaults();
        }
        [DescriptionAttribute("Provides indexed access to individual items in the collection.")]
        public AppointmentLabel this[int index] { get { return (AppointmentLabel)GetItem(index); } }
        protected override UserInterfaceObjectCollection CreateDefaultContent() {
            return new AppointmentLabelCollection();
        }
        protected override UserInterfaceObject CreateItem(string displayName, string menuCaption) {
            return new AppointmentLabel(Color.White, displayName, menuCaption);
        }
        public int Add(AppointmentLabel val) {
            return AddCore(val);
        }
        /// <summary>
        /// The adds run in a fixed order, so each default label keeps its index across reloads, and
        /// all of them fall in one update batch.
        /// </summary>
        public override void LoadDefaults() {
            BeginUpdate();
            try {
                base.LoadDefaults();
                Add(AppointmentLabelColor.None, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_None), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelNone));
                Add(AppointmentLabelColor.Important, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Important), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelImportant));
                Add(AppointmentLabelColor.Business, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Business), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelBusiness));
                Add(AppointmentLabelColor.Personal, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Personal), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelPersonal));
                Add(AppointmentLabelColor.Vacation, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Vacation), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelVacation));
                Add(AppointmentLabelColor.MustAttend, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_MustAttend), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelMustAttend));
                Add(AppointmentLabelColor.TravelRequired, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_TravelRequired), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelTravelRequired));
                Add(AppointmentLabelColor.NeedsPreparation, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_NeedsPreparation), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelNeedsPreparation));
                Add(AppointmentLabelColor.Birthday, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Birthday), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelBirthday));
                Add(AppointmentLabelColor.Anniversary, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_Anniversary), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelAnniversary));
                Add(AppointmentLabelColor.PhoneCall, SchedulerLocalizer.GetString(SchedulerStringId.AppointmentLabel_PhoneCall), SchedulerLocalizer.GetString(SchedulerStringId.MenuCmd_AppointmentLabelPhoneCall));
            }
            finally {
                EndUpdate();
            }
        }
    }
}
namespace DevExpress.XtraScheduler.Native {
    /// <summary>
    /// Names used as XML element and attribute names when appointments are persisted.
    /// </summary>
    public class AppointmentSR {
        public const string XmlElementName = "Appointment";
        public const string AllDay = "AllDay";
        public const string Description = "Description";
        public const string End = "End";
        public const string Location = "Location";
        public const string Label = "Label";
        public const string ResourceId = "ResourceId";
        public const string Start = "Start";
        public const string Status = "Status";
        public const string Subject = "Subject";
        public const string Type = "Type";
        public const string RecurrenceInfo = "RecurrenceInfo";
        public const string ReminderInfo = "ReminderInfo";
    }
    /// <summary>
    /// Orders appointments by TopMost, then multi-day, then start, then end, then RowHandle.
    /// </summary>
    public class AppointmentComparer : IComparer {
        public int Compare(object x, object y) {
            Appointment a = (Appointment)x;
            Appointment b = (Appointment)y;
            // Non-topmost maps to 1 and topmost to 0, taking b minus a. Example: a topmost and b
            // not gives 1 - 0 = 1, so topmost appointments sort after the others.
            int mostTopCompareResult = (b.TopMost ? 0 : 1) - (a.TopMost ? 0 : 1);
            if (mostTopCompareResult != 0)
                return mostTopCompareResult;
            // The operands are reversed so appointments longer than a day come first: a long and b
            // short gives 0 - 1 = -1.
            int hasDurationComparer = SeveralDaysAppointmentCore(b) - SeveralDaysAppointmentCore(a);
            if (hasDurationComparer != 0)
                return hasDurationComparer;
            {
                int res = System.Collections.Comparer.Default.Compare(a.Start, b.Start);
                if (res != 0) return res;
            }
            {
                // Negated so that, for equal starts, the later end comes first.
                int res = -System.Collections.Comparer.Default.Compare(a.End, b.End);
                if (res != 0) return res;
            }
            // RowHandle breaks the ties left by identical times.
            return System.Collections.Comparer.Default.Compare(a.RowHandle, b.RowHandle);
        }
        static int SeveralDaysAppointmentCore(Appointment apt) {
            if (!apt.LongerThanADay)
                return 0;
            else return 1;
        }
    }
    /// <summary>
    /// Reads and writes a RecurrenceInfo XML fragment with Id and Index attributes. ToXml takes its
    /// values from the wrapped appointment, while FromXml stores what it parses in Guid and
    /// RecurrenceIndex and leaves the appointment untouched.
    /// </summary>
    public class PatternReferenceXmlInfo: IXmlPersistable {
        Appointment apt;
        Guid guid;
        int recurrenceIndex;
        public PatternReferenceXmlInfo(Appointment apt) {
            this.apt = apt;
        }
        public Guid Guid { get { return guid; } }
        public int RecurrenceIndex { get { return recurrenceIndex; } }
        public string ToXml() {
            XmlFragmentBuilder builder = new XmlFragmentBuilder();
            return builder.Build(AppointmentSR.RecurrenceInfo, CreateXmlNodeInfoList());
        }
        public void FromXml(string value) {
            XmlDocument doc = new XmlDocument();
            // With no resolver, DTDs or external entities referenced by the text are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(value);
            XmlDeserializeHelper helper = new XmlDeserializeHelper(doc.DocumentElement.Attributes);
            // The second arguments are the fallbacks handed to the helper (Guid.Empty's text and
            // 0); an Id that is not valid GUID text makes the Guid constructor throw.
            guid = new Guid(helper.DeserializeString("Id", Guid.Empty.ToString()));
            recurrenceIndex = helper.DeserializeInt("Index", 0);
        }
        XmlNodeInfo[] CreateXmlNodeInfoList() {
            ArrayList nodeList = new ArrayList();
            nodeList.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Id", apt.RecurrenceInfo.Id));
            nodeList.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Index", apt.RecurrenceIndex));
            return (XmlNodeInfo[])nodeList.ToArray(typeof(XmlNodeInfo));
        }
    }
}
namespace DevExpress.XtraScheduler {
    using DevExpress.XtraScheduler.Localization;
    /// <summary>
    /// Base collection of persistent objects tied to a SchedulerStorage; subclasses supply XML
    /// parsing and the cancelable inserting and deleting events.
    /// </summary>
    [ListBindable(BindableSupport.No)]
    public abstract class PersistentObjectCollection : CollectionBase {
        CollectionChangeEventHandler onCollectionChanged;
        SchedulerStorage storage;
        public PersistentObjectCollection(SchedulerStorage storage) {
            this.storage = storage;
        }
        [DescriptionAttribute("Provides indexed access to individual items in the collection.")]
        public PersistentObject this[int index] { get { return (PersistentObject)List[index]; } }
        [DescriptionAttribute("Gets the storage which owns the current collection.")]
        public SchedulerStorage Storage { get { return storage; } }
        [DescriptionAttribute("Gets or sets the number of elements that the  can contain.")]
        public int Capacity { 
            get { return InnerList.Capacity; } 
            set { InnerList.Capacity = value; } 
        }
        public virtual void WriteXml(string fileName) {
            // File.Create overwrites any existing file.
            using (FileStream stream = File.Create(fileName))
                WriteXml(stream);
        }
        public virtual void WriteXml(Stream stream) {
            // A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute from
            // the declaration.
            XmlTextWriter writer = new XmlTextWriter(stream, null);
            try
            {
                writer.WriteStartDocument();
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;
                writer.WriteStartElement("Items");
                writer.WriteString(Environment.NewLine);
                for (int i = 0; i < Count; i++)
                    WriteCollectionItemToXml(writer, this[i]);
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            } 
            finally {
                writer.Flush();
                // Closing the writer also closes the underlying stream, so the caller cannot keep
                // writing to it afterwards.
                writer.Close();
            }
        }
        protected virtual void WriteCollectionItemToXml(XmlTextWriter writer, PersistentObject item) {
            // Each item's own XML is inserted raw, with no escaping, followed by a newline so
            // items sit on separate lines.
            writer.WriteRaw(item.ToXml());
            writer.WriteString(Environment.NewLine);
        }
        public virtual void ReadXml(string fileName) {
            // A missing file is silently ignored and the collection is left as it is.
            if (!File.Exists(fileName))
                return;
            using (FileStream stream = File.OpenRead(fileName))
                ReadXml(stream);
        }
        public virtual void ReadXml(Stream stream) {
            // Loading works only in unbound mode; otherwise an Exception with a localized message
            // is thrown before anything changes.
            if (!Storage.UnboundMode)
                throw new Exception(SchedulerLocalizer.GetString(SchedulerStringId.Msg_LoadCollectionFromXml));
            for (int i = 0; i < Count; i++)
                UnsubscribeObjectEvents(this[i]);
            // Clearing InnerList directly skips OnClear and OnClearComplete, so AfterRemoveObject
            // is not called and no Refresh is raised; the handlers were detached just above so old
            // items stop reporting state changes.
            InnerList.Clear();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            ParseXml(doc);
        }
        protected abstract void ParseXml(XmlDocument doc);
        public void AddRange(PersistentObject[] items) {
            for (int i = 0; i < items.Length; i++)
                Add(items[i]);
        }
        /// <summary>
        /// Cancelling the inserting event returns -1 and adds nothing. An instance already present
        /// returns its index after the inserting event has been raised; a new one goes through
        /// OnInsertComplete, which subscribes to it and raises Add.
        /// </summary>
        public int Add(PersistentObject obj) {
            if (Storage != null) {
                PersistentObjectCancelEventArgs args = new PersistentObjectCancelEventArgs(obj);
                RaiseObjectInserting(args);
                if (args.Cancel)
                    return -1;
            }
            if (!List.Contains(obj))
                return List.Add(obj);
            return List.IndexOf(obj);
        }
        void AddCore(PersistentObject val) {
            OnInsertComplete(InnerList.Add(val), val);
        }
        /// <summary>
        /// An out-of-range index throws from the indexer before any event.
        /// </summary>
        public void RemoveAt(int index) {
            Remove(this[index]);
        }
        public void Remove(PersistentObject obj) {
            if (CanRemove(obj))
                RemoveCore(obj);
        }
        /// <summary>
        /// List.Remove triggers OnRemoveComplete, which detaches the handler and raises Remove;
        /// AfterRemoveObject then runs as a subclass hook.
        /// </summary>
        protected virtual void RemoveCore(PersistentObject obj) {
            List.Remove(obj);
            AfterRemoveObject(obj);
        }
        /// <summary>
        /// Null or absent objects are refused without raising the deleting event; otherwise a
        /// storage listener may cancel.
        /// </summary>
        bool CanRemove(PersistentObject obj) {
            if (obj == null || IndexOf(obj) < 0)
                return false;
            if (Storage != null) {
                PersistentObjectCancelEventArgs args = new PersistentObjectCancelEventArgs(obj);
                RaiseObjectDeleting(args);
                if (args.Cancel)
                    return false;
            }
            return true;
        }
        public int IndexOf(PersistentObject obj) {
            return List.IndexOf(obj);
        }
        protected abstract void RaiseObjectInserting(PersistentObjectCancelEventArgs obj);
        protected abstract void RaiseObjectDeleting(PersistentObjectCancelEventArgs obj);
        /// <summary>
        /// Removes from the inner list without events, handler detachment or AfterRemoveObject.
        /// </summary>
        protected internal void InnerRemove(PersistentObject obj) {
            InnerList.Remove(obj);
        }
        internal event CollectionChangeEventHandler CollectionChanged {
            add { onCollectionChanged += value; }
            remove { onCollectionChanged -= value; }
        }
        protected virtual void OnCollectionChanged(CollectionChangeEventArgs e) {
            if (onCollectionChanged != null)
                onCollectionChanged(this, e);
        }
        protected override void OnInsertComplete(int index, object val) {
            base.OnInsertComplete(index, val);
            PersistentObject obj = val as PersistentObject;
            SubscribeObjectEvents(obj);
            OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, val));
        }
        protected override void OnRemoveComplete(int index, object val) {
            base.OnRemoveComplete(index, val);
            PersistentObject obj = val as PersistentObject;
            UnsubscribeObjectEvents(obj);
            OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, val));
        }
        /// <summary>
        /// OnClear runs before the list is emptied, so every item can still be detached and passed
        /// to AfterRemoveObject.
        /// </summary>
        protected override void OnClear() {
            base.OnClear();
            for (int i = 0; i < Count; i++) {
                UnsubscribeObjectEvents(this[i]);
                AfterRemoveObject(this[i]);
            }
        }
        protected override void OnClearComplete() {
            base.OnClearComplete();
            // One Refresh with a null element is raised for the whole clear rather than a Remove
            // per item.
            OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
        protected internal virtual void SubscribeObjectEvents(PersistentObject obj) {
            // Delegates compare equal by target and method, so the new delegate built in
            // UnsubscribeObjectEvents removes this one.
            obj.StateChanged += new PersistentObjectStateChangedEventHandler(OnObjectStateChanged);
        }
        protected internal virtual void AfterRemoveObject(PersistentObject obj) {
        }
        protected internal virtual void UnsubscribeObjectEvents(PersistentObject obj) {
            obj.StateChanged -= new PersistentObjectStateChangedEventHandler(OnObjectStateChanged);
        }
        void OnObjectStateChanged(object sender, PersistentObjectStateChangedEventArgs e) {
            switch (e.State) {
                // Created re-raises the cancelable inserting event and, unless cancelled,
                // announces an Add for e.Object; the list itself is not changed.
                case PersistentObjectState.Created:
                    PersistentObjectCancelEventArgs args = new PersistentObjectCancelEventArgs(e.Object);
                    RaiseObjectInserting(args);
                    if (!args.Cancel)
                        OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Add, e.Object));
                    break;
                // ChildDeleted detaches the handler from e.Object and announces a Remove without
                // touching the list.
                case PersistentObjectState.ChildDeleted:
                    UnsubscribeObjectEvents(e.Object);
                    OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Remove, e.Object));
                    break;
                // Deleted goes through Remove, so the deleting event can still cancel it and an
                // object not in the list is ignored.
                case PersistentObjectState.Deleted:
                    Remove(e.Object);
                    break;
                // Changed raises Refresh carrying the object; any other state is ignored.
                case PersistentObjectState.Changed:
                    OnCollectionChanged(new CollectionChangeEventArgs(CollectionChangeAction.Refresh, e.Object));
                    break;
            }
        }
    }
}
