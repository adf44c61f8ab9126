/*
 * Models one scheduler appointment. It holds a time interval, text fields, label and status ids, a
 * resource id, a reminder, an appearance and a type that separates normal appointments, recurrence
 * patterns and the occurrences made from a pattern. Occurrences take their recurrence info,
 * resource id, reminder and UI state from their pattern. A pattern keeps its exceptions (changed
 * or deleted occurrences) and a table of per-occurrence UI state keyed by recurrence index.
 * Property setters report edits through OnContentChanged, which can promote a plain occurrence to
 * a changed one. BeginUpdate/EndUpdate batch those edits, and the XML and string forms let the
 * object round-trip through storage.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraScheduler.Native;

namespace DevExpress.XtraScheduler {
	#region Appointment
	public class Appointment : PersistentObject, IDisposable {
		/// <summary>
		/// Backs Start, End, Duration and AllDay; every time property reads or writes through this
		/// one object.
		/// </summary>
		TimeInterval interval = new TimeInterval();
		AppointmentType type = AppointmentType.Normal;
		/// <summary>
		/// The appointment's own recurrence info. UpdateRecurrenceInfo sets it only for the Pattern
		/// type; occurrences read their pattern's through the RecurrenceInfo property.
		/// </summary>
		RecurrenceInfo recInfo = null;
		string subject = String.Empty;
		string location = string.Empty;
		string description = string.Empty;
		/// <summary>
		/// The pattern an occurrence or exception belongs to. UpdateRecurrenceInfo clears it when
		/// the type becomes Normal.
		/// </summary>
		Appointment pattern = null;
		internal const int DefaultStatus = 0;
		object resourceId = Resource.Empty.Id;
		int labelId = 0;
		int statusId = DefaultStatus;
		/// <summary>
		/// Position of this occurrence in its series; SetRecurrenceIndex rejects negative values.
		/// </summary>
		int recurrenceIndex = 0;
		Reminder reminder = null;
		/// <summary>
		/// Exceptions registered on a pattern. Created lazily by RegisterException and reset to
		/// null by DeleteExceptions.
		/// </summary>
		AppointmentBaseCollection exceptions = null;
		DevExpress.Utils.AppearanceObject appearance = null;
		/// <summary>
		/// Own UI flags. UpdateUIStateInfo sets it to null for the Occurrence type, so those
		/// occurrences borrow an entry from the pattern's table instead.
		/// </summary>
		AppointmentUIStateInfo uiStateInfo = new AppointmentUIStateInfo();
		/// <summary>
		/// On a pattern, maps a recurrence index to the UI state of that plain occurrence. Built
		/// lazily in GetUIStateInfo.
		/// </summary>
		Hashtable occurrencesStateInfo = null;
		private const AppointmentType DefaultType = AppointmentType.Normal;
		static AppointmentComparer defaultComparer = new AppointmentComparer();
		ChangeEventHandler onTypeChanged;
		/// <summary>
		/// Set by OnContentChanged and reset by the outermost BeginUpdate. EndUpdate() passes it on
		/// to decide whether notifications fire.
		/// </summary>
		bool contentChanged = false;
		/// <summary>
		/// Holds the last TypeChanged arguments raised while updates were locked, so OnEndUpdate
		/// can replay them once.
		/// </summary>
		ChangeEventArgs typeChangedEventArgs;
		/// <summary>
		/// Nesting depth of LockTypeUpdate calls. While it is positive, edits do not turn an
		/// Occurrence into a ChangedOccurrence.
		/// </summary>
		int typeUpdateLockCount = 0;
		/// <summary>
		/// Leaves the type Normal with no recurrence info and with the fresh UI state from the
		/// field initializer.
		/// </summary>
		public Appointment() {
			this.interval = new TimeInterval();
		}
		/// <summary>
		/// The two update calls bring recurrence info and UI state in line with the given type; a
		/// Pattern gets a default daily recurrence.
		/// </summary>
		public Appointment(AppointmentType type) {
			this.type = type;
			this.interval = new TimeInterval();
			UpdateRecurrenceInfo();
			UpdateUIStateInfo();
		}
		public Appointment(AppointmentType type, DateTime start, DateTime end, string subject) {
			// The interval is assigned before UpdateRecurrenceInfo, so a Pattern's default
			// recurrence copies this start and duration. For example, a 9:00 start with one hour
			// gives a daily rule starting 9:00 that lasts one hour.
			this.interval = new TimeInterval(start, end);
			this.type = type;
			this.subject = subject;
			UpdateRecurrenceInfo();
			UpdateUIStateInfo();
		}
		public Appointment(AppointmentType type, DateTime start, TimeSpan duration, string subject) {
			this.interval = new TimeInterval(start, duration);
			this.type = type;
			this.subject = subject;
			UpdateRecurrenceInfo();
			UpdateUIStateInfo();
		}
		public Appointment(AppointmentType type, DateTime start, TimeSpan duration) : this(type, start, duration, string.Empty) {
		}
		public Appointment(AppointmentType type, DateTime start, DateTime end) : this(type, start, end, string.Empty) {
		}
		public Appointment(DateTime start, DateTime end, string subject) : this(AppointmentType.Normal, start, end, subject) {
		}
		public Appointment(DateTime start, TimeSpan duration, string subject) : this(AppointmentType.Normal, start, duration, subject) {
		}
		public Appointment(DateTime start, DateTime end) : this(start, end, string.Empty) {
		}
		public Appointment(DateTime start, TimeSpan duration) : this(start, duration, string.Empty) {
		}
		#region Properties
		[DescriptionAttribute("Gets or sets the start date and time of the appointment.")]
		public DateTime Start {
			get { return interval.Start; }
			set {
				// Returns early on an unchanged value so a no-op assignment raises no content
				// change and does not promote an occurrence.
				if(interval.Start == value)
					return;
				interval.Start = value;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets the end date and time of the appointment.")]
		public DateTime End {
			get { return interval.End; }
			set {
				interval.End = value;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets the duration of the appointment.")]
		public TimeSpan Duration {
			get { return interval.Duration; }
			set {
				if(interval.Duration == value)
					return;
				interval.Duration = value;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets a value indicating if the current appointment is an All-day appointment.")]
		[DefaultValue(false)]
		public bool AllDay {
			get { return interval.AllDay; }
			set {
				if(interval.AllDay == value)
					return;
				interval.AllDay = value;
				OnContentChanged();
			}
		}
		internal TimeInterval Interval {
			get { return interval; }
		}
		[DescriptionAttribute("Gets a value that indicates whether the appointment's start and end times are on the same day. ")]
		public bool SameDay { get { return interval.SameDay; } }
		[DescriptionAttribute("Gets a value that indicates whether the appointment's duration is equal to or greater than 24 hours.")]
		public bool LongerThanADay { get { return interval.LongerThanADay; } }
		/// <summary>
		/// True for a timed appointment of at least one day. A 25-hour meeting gives true; an
		/// all-day appointment gives false whatever its length.
		/// </summary>
		internal bool SeveralDays { get { return (Duration >= DateTimeHelper.DaySpan) && !AllDay; } }
		[DescriptionAttribute("Gets the type of the appointment.")]
		[DefaultValue(Appointment.DefaultType)]
		public AppointmentType Type { get { return type; } }
		[DescriptionAttribute("Gets or sets the appointment's subject text.")]
		[DefaultValue("")]
		public string Subject {
			get { return subject; }
			set {
				if(subject == value)
					return;
				// A null value is stored as an empty string, so Subject never returns null.
				subject = (value != null) ? value : string.Empty;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets the text that specifies where the appointment is going to be.")] 
		[DefaultValue("")]
		public string Location {
			get {return location;}
			set {
				if(location == value)
					return;
				location = (value!= null) ? value : string.Empty;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets the text for the appointment's description.")]
		[DefaultValue("")]
		public string Description {
			get {return description;}
			set {
				if(description == value)
					return;
				description = (value!= null) ? value : string.Empty;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets an object that contains information about the reoccurrences of the appointment.")]
		public RecurrenceInfo RecurrenceInfo {
			get {
				// Patterns return their own info. Occurrences and exceptions without their own
				// info forward to the pattern. A Normal appointment with no pattern returns null.
				if(recInfo != null || pattern == null)
					return recInfo; 
				return pattern.RecurrenceInfo;
			}
		}
		[DescriptionAttribute("Gets or sets the unique identifier of the resource associated with the current appointment.")]
		public object ResourceId {
			get { 
				// Occurrences report the pattern's resource, so every occurrence of a series
				// shares one resource.
				if(pattern == null)
					return resourceId; 
				return pattern.ResourceId; 
			}
			set {
				// Only Normal and Pattern appointments may be assigned a resource; other types
				// raise an argument exception before anything is stored.
				if(!IsBase) SchedulerUtils.RaiseArgumentException("ResourceId", value);
				SetResourceId(value);
			}
		}
		[DescriptionAttribute("Gets the pattern appointment object which is the parent of the current appointment.")]
		[DefaultValue((string)null)]
		public Appointment RecurrencePattern { get { return pattern; } } 
		[DescriptionAttribute("Gets a value that indicates which of the current appointment's reoccurrences the reoccurrence is.")]
		public int RecurrenceIndex { get { return recurrenceIndex; } } 
		[DescriptionAttribute("Gets or sets the index of the label object associated with the appointment.")]
		[DefaultValue(0)]
		public int LabelId {
			get { return labelId; }
			set {
				if(LabelId == value)
					return;
				labelId = value;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets the index of the availability status object associated with the appointment.")]
		[DefaultValue(DefaultStatus)]
		public int StatusId {
			get { return statusId; }
			set {
				if(StatusId == value)
					return;
				statusId = value;
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets or sets a value that indicates whether a reminder is associated with the appointment.")]
		[DefaultValue(false)]
		public bool HasReminder {
			// For a plain Occurrence this reads the pattern's reminder, because the Reminder
			// property forwards to it.
			get { return !(this.Reminder == null); }
			set {
				if(HasReminder == value) return;
				// Converts a plain occurrence to ChangedOccurrence first. After that, Reminder
				// reads this object's own field, which the SetReminder call below then fills or
				// clears.
				UpdateType();
				if (value)
					SetReminder(new Reminder(this));
				else
					SetReminder(null);
				OnContentChanged();
			}
		}
		[DescriptionAttribute("Gets the reminder which is associated with the appointment.")]
		public Reminder Reminder {
			get {
				// Only the plain Occurrence type shares the pattern's reminder. Changed and
				// deleted occurrences keep their own, which RegisterException sets from a clone of
				// the pattern's.
				if(Type != AppointmentType.Occurrence)
					return reminder;
				return pattern.Reminder;
			}
		}
		[DescriptionAttribute("Gets or sets a value indicating if the appointment is recurring.")]
		public bool IsRecurring { get { return !(Type == AppointmentType.Normal); } }
		[DescriptionAttribute("Gets or sets a value indicating if the appointment is an exception (of the ChangedOccurrence or DeletedOccurrence type).")]
		public bool IsException { get { return SchedulerUtils.IsExceptionType(this.Type); } }
		[DescriptionAttribute("Gets or sets a value indicating if the appointment is an occurrence (of the Occurrence, ChangedOccurrence or DeletedOccurrence type).")]
		public bool IsOccurrence { get { return SchedulerUtils.IsOccurrenceType(this.Type); } }
		[DescriptionAttribute("Gets or sets a value indicating if the appointment is base (of the Normal or Pattern type).")]
		public bool IsBase { get { return SchedulerUtils.IsBaseType(this.Type); } }
		[DescriptionAttribute("Gets whether changed or deleted occurrences have been created for the current pattern appointment.")]
		public bool HasExceptions { 
			get { 
				// Always false for non-pattern types, even if an exceptions list exists.
				return (Type == AppointmentType.Pattern) && (exceptions != null) && (exceptions.Count > 0); 
			} 
		}
		[DescriptionAttribute("Gets the appearance settings used to paint the appointment.")]
		public DevExpress.Utils.AppearanceObject Appearance {
			get {
				// Created on first read. AppearanceAssigned lets callers test for custom
				// appearance without creating one.
				if(appearance == null)
					appearance = new DevExpress.Utils.AppearanceObject();
				return appearance;
			}
		}
		protected internal bool AppearanceAssigned { get { return appearance != null; } }
		internal AppointmentUIStateInfo UIStateInfo {
			get {
				// Plain occurrences have no own state, so the flags live in the pattern's table
				// under this recurrence index. The state then stays the same for any occurrence
				// object with that index.
				if (uiStateInfo != null)
					return uiStateInfo;
				return RecurrencePattern.GetUIStateInfo(RecurrenceIndex);
			}
		}
		internal bool Hidden { 
			get { return UIStateInfo.Hidden; }
			set { UIStateInfo.Hidden = value; }
		}
		internal bool ExcludeFromLayout { 
			get { return UIStateInfo.ExcludeFromLayout; }
			set { UIStateInfo.ExcludeFromLayout = value; }
		}
		internal bool TopMost { 
			get { return UIStateInfo.TopMost; }
			set { UIStateInfo.TopMost = value; }
		}
		internal bool CanDrop {
			get { return UIStateInfo.CanDrop; }
			set { UIStateInfo.CanDrop = value; }
		}
		#region DefaultComparer
		[DescriptionAttribute("Gets the comparer to use for the .")]
		public static IComparer DefaultComparer { get { return defaultComparer; } }
		#endregion
		#endregion
		#region Events
		[DescriptionAttribute("Occurs when the type of the appointment is changed.")]
		public event ChangeEventHandler TypeChanged {
			add { onTypeChanged += value; }
			remove { onTypeChanged -= value; }
		}
		protected void OnTypeChanged(ChangeEventArgs e) {
			// While an update is open, the event is held rather than raised; only the most recent
			// arguments are kept.
			if(IsUpdateLocked) {
				this.typeChangedEventArgs = e;
				return;
			}
			if(onTypeChanged != null)
				onTypeChanged(this, e);
		}
		protected internal bool IsTypeUpdateLocked { get { return typeUpdateLockCount > 0; } }
		/// <summary>
		/// Nests; each call needs a matching UnlockTypeUpdate, which CreateOccurrence places in a
		/// finally block.
		/// </summary>
		protected internal void LockTypeUpdate() {
			this.typeUpdateLockCount++;
		}
		/// <summary>
		/// Releases the appearance only if one was created; other members are left as they are.
		/// </summary>
		public virtual void Dispose() {
			if (appearance != null) {
				appearance.Dispose();
				appearance = null;
			}
		}
		protected internal void UnlockTypeUpdate() {
			// The count never drops below zero, so an extra unlock is ignored.
			if (IsTypeUpdateLocked)
				this.typeUpdateLockCount--;
		}
		#endregion
		#region PersistentObject Members
		public override void BeginUpdate() {
			// Only the outermost BeginUpdate clears the change flag and deferred event, so changes
			// made in nested update blocks add up.
			if(!IsUpdateLocked) {
				this.contentChanged = false;
				this.typeChangedEventArgs = null;
			}
			base.BeginUpdate();
		}
		public override void EndUpdate() {
			// Notifications fire at the end of an update only if some setter actually reported a
			// change.
			EndUpdate(this.contentChanged);
		}
		protected internal override void OnEndUpdate(bool fireOnContentChanged) {
			// With false nothing is raised and any deferred TypeChanged arguments are left unused.
			// With true the type change is raised before the content change.
			if(!fireOnContentChanged)
				return;	
			if(typeChangedEventArgs != null)
				OnTypeChanged(typeChangedEventArgs);
			OnContentChanged();
		}
		protected override string GetXmlElementName() {
			return "Appointment";
		}
		/// <summary>
		/// Writes each scalar only when it differs from its default (Normal type, false AllDay,
		/// empty strings, label 0, default status, empty resource), which keeps the XML small. A
		/// Pattern writes its full recurrence element; other recurring types write a reference
		/// element instead.
		/// </summary>
		protected override XmlNodeInfo[] CreateXmlNodeInfoList() {
			ArrayList osl = new ArrayList();
			if(Type != AppointmentType.Normal)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Type", (int)Type));
			osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Start", SchedulerUtils.DateTimeToInvariantString(Start)));
			osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "End", SchedulerUtils.DateTimeToInvariantString(End)));
			if(AllDay)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "AllDay", (object)AllDay));
			if(Description != string.Empty)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Description", Description));
			if(LabelId > 0)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Label", LabelId));
			if(Location != string.Empty)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Location", Location));
			if(IsRecurring) {
				if(Type == AppointmentType.Pattern)
					osl.Add(new XmlNodeInfo(XmlNodeInfoType.Element, "RecurrenceInfo", RecurrenceInfo));
				else
					osl.Add(new XmlNodeInfo(XmlNodeInfoType.Element, "RecurrenceInfo", new PatternReferenceXmlInfo(this)));
			}
			if(HasReminder)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Element, "Reminder", Reminder));
			// The resource is written only for base types, because occurrences take theirs from
			// the pattern.
			if(IsBase && (ResourceId != Resource.Empty.Id))
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "ResourceId", DevExpress.Utils.Serializing.Helpers.ObjectConverter.ObjectToString(ResourceId)));
			if(StatusId != DefaultStatus)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Status", StatusId));
			if(Subject != string.Empty)
				osl.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, "Subject", Subject));
			AddXmlNodeInfoListForCustomField(osl);
			return (XmlNodeInfo[])osl.ToArray(typeof(XmlNodeInfo));
		}
		/// <summary>
		/// Each custom field with a non-null value becomes an attribute named after the field; null
		/// values are left out.
		/// </summary>
		protected virtual void AddXmlNodeInfoListForCustomField(ArrayList list) {
			if (CustomFields == null || CustomFields.Count == 0) 
				return;
			int count = CustomFields.Count;
			for (int i = 0; i < count; i++) {
				CustomField field = (CustomField)CustomFields.GetFieldByIndex(i);
				if (field.Value == null) 
					continue;
				list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, field.Name, field.Value));
			}
		}
		/// <summary>
		/// All assignments happen inside one update block that ends with EndUpdate(false), so
		/// loading raises no content or deferred type notifications of its own.
		/// </summary>
		public override void FromXml(string value) {
			BeginUpdate();
			try {
				XmlDocument doc = new XmlDocument();
				// A null resolver keeps the parser from fetching external DTDs or entities named
				// in the input.
				doc.XmlResolver = null;
				doc.LoadXml(value);
				XmlElement elem = doc.DocumentElement;
				// A missing root or one without attributes leaves the appointment as it was; the
				// finally block still closes the update.
				if((elem == null) || (elem.Attributes.Count == 0))
					return;
				XmlDeserializeHelper helper = new XmlDeserializeHelper(elem.Attributes);
				AppointmentType type = (AppointmentType)helper.DeserializeInt("Type", (int)AppointmentType.Normal);
				// The type is set first through SetTypeCore, which skips the transition check. The
				// IsBase and Pattern tests below, and the default recurrence info, then match the
				// stored type.
				SetTypeCore(type);
				// A missing Start or End attribute falls back to DateTime.MinValue.
				Start = helper.DeserializeDateTime("Start", DateTime.MinValue);
				End = helper.DeserializeDateTime("End", DateTime.MinValue);
				AllDay = helper.DeserializeBool("AllDay", false);
				Description = helper.DeserializeString("Description", string.Empty);
				LabelId = helper.DeserializeInt("Label", 0);
				if(IsBase)
					ResourceId = helper.DeserializeObject("ResourceId", typeof(object), Resource.Empty.Id);
				// A pattern fills the default recurrence info that SetTypeCore just created.
				// Exceptions read only their recurrence index from the reference element.
				if(Type == AppointmentType.Pattern) {
					XmlNode recInfoNode = XmlDeserializeHelper.FindElementNode(elem.ChildNodes, "RecurrenceInfo");
					if(recInfoNode != null)
						this.RecurrenceInfo.FromXml(recInfoNode.OuterXml);
				}
				else {
                    if (IsException) {
						XmlNode recInfoNode = XmlDeserializeHelper.FindElementNode(elem.ChildNodes, "RecurrenceInfo");
						PatternReferenceXmlInfo recurrenceInfo = new PatternReferenceXmlInfo(this);
						recurrenceInfo.FromXml(recInfoNode.OuterXml);
						SetRecurrenceIndex(recurrenceInfo.RecurrenceIndex);
					}
				}
				XmlNode reminderNode = XmlDeserializeHelper.FindElementNode(elem.ChildNodes, "Reminder");
				if(reminderNode != null) {
					// Setting HasReminder creates an empty reminder, which the reminder XML then
					// fills.
					HasReminder = true;
					this.Reminder.FromXml(reminderNode.OuterXml);
				}
				Location = helper.DeserializeString("Location", string.Empty);
				StatusId = helper.DeserializeInt("Status", DefaultStatus);
				Subject = helper.DeserializeString("Subject", string.Empty);
				LoadCustomFieldsFromXml(helper);
			} finally {
				EndUpdate(false);
			}
		}
		/// <summary>
		/// Every custom field is overwritten; a field with no attribute in the XML gets null.
		/// </summary>
		protected virtual void LoadCustomFieldsFromXml(XmlDeserializeHelper helper) {
			int count = CustomFields.Count;
			for (int i = 0; i < count; i++) {
				CustomField field = (CustomField)CustomFields.GetFieldByIndex(i);
				field.Value = helper.DeserializeObject(field.Name, typeof(object), null);
			}
		}
		/// <summary>
		/// Designer serialization hooks. Start and Duration are written only when they differ from
		/// the TimeInterval defaults, and End is never written.
		/// </summary>
		bool ShouldSerializeStart() { return Start != TimeInterval.DefaultStart; }
		bool ShouldSerializeEnd() { return false; } 
		bool ShouldSerializeDuration() { return Duration != TimeInterval.DefaultDuration; } 
		#endregion
		/// <summary>
		/// Checks the transition with CanChangeTypeTo and raises an argument exception for a
		/// disallowed one. SetTypeCore alone performs no check.
		/// </summary>
		protected internal void SetType(AppointmentType newType) {
			if(this.type == newType)
				return;
			if(!CanChangeTypeTo(newType))
				SchedulerUtils.RaiseArgumentException("Type", newType);
			SetTypeCore(newType);
		}
		/// <summary>
		/// Resets recurrence info and UI state for the new type before anything else reads them.
		/// </summary>
		protected internal void SetTypeCore(AppointmentType newType) {
			if(this.type == newType)
				return;
			AppointmentType oldType = this.type;
			this.type = newType;
			UpdateRecurrenceInfo();
			UpdateUIStateInfo();
			// An occurrence that becomes changed or deleted is added to its pattern's exception
			// list, which also gives it a copy of the pattern's reminder.
			if((oldType == AppointmentType.Occurrence) &&  SchedulerUtils.IsExceptionType(newType) && RecurrencePattern != null)
				RecurrencePattern.RegisterException(this);
			OnTypeChanged(new ChangeEventArgs(oldType, newType));			
		}
		/// <summary>
		/// Rejects negative indexes with an argument exception.
		/// </summary>
		protected internal void SetRecurrenceIndex(int value) { 
			if(value < 0)
				SchedulerUtils.RaiseArgumentException("RecurrenceIndex", value);
			this.recurrenceIndex = value; 
		}
		/// <summary>
		/// Most fields are copied straight into the backing fields, bypassing the setters. Type is
		/// assigned last and directly, so UpdateRecurrenceInfo does not run and replace the copied
		/// recurrence info. UI state is always fresh.
		/// </summary>
		protected internal virtual void CopyFrom(Appointment src) {
			BeginUpdate();
			try {
				this.AllDay = src.AllDay;
				this.Duration = src.Duration;
				this.location = src.location;
				this.description = src.description;
				this.pattern = src.pattern;
				// Recurrence info is deep-copied only when the source owns some; otherwise the
				// shared pattern reference supplies it.
				if(src.recInfo != null) {
					RecurrenceInfo newRecInfo = new RecurrenceInfo();
					newRecInfo.CopyFrom(src.RecurrenceInfo);
					SetRecurrenceInfo(newRecInfo, false);
				}
				this.recurrenceIndex = src.recurrenceIndex;
				this.resourceId = src.resourceId;
				this.statusId = src.statusId;
				this.labelId = src.labelId;
				if(src.AppearanceAssigned)
					this.appearance = (DevExpress.Utils.AppearanceObject)src.Appearance.Clone();
				// Creates a new reminder rather than sharing the source's; only TimeBeforeStart is
				// carried over.
				this.HasReminder = src.HasReminder;
				if(this.HasReminder)
					this.Reminder.TimeBeforeStart = src.Reminder.TimeBeforeStart;
				this.Start = src.Start;
				this.subject = src.subject;
				src.CustomFields.CopyTo(this.CustomFields);
				this.type = src.type;
				this.uiStateInfo = new AppointmentUIStateInfo();
			} finally {
				EndUpdate(false);
			}
		}
		/// <summary>
		/// Creates the same runtime type, which Activator can do only through a public
		/// parameterless constructor.
		/// </summary>
		public virtual Appointment Copy() {
			Appointment res = (Appointment)Activator.CreateInstance(this.GetType()); 
			res.CopyFrom(this);
			// Any kind of occurrence is detached into a standalone Normal appointment with no
			// pattern and index 0. A copy of the 10:00 occurrence at index 4 becomes an ordinary
			// 10:00 appointment.
			if(res.IsOccurrence) {
				res.SetTypeCore(AppointmentType.Normal);
				res.pattern = null;
				res.recurrenceIndex = 0;
			}
			return res;
		}
		/// <summary>
		/// Allowed changes are Normal to Pattern, Pattern to Normal, Occurrence to
		/// ChangedOccurrence or DeletedOccurrence, and ChangedOccurrence to DeletedOccurrence. A
		/// DeletedOccurrence cannot change.
		/// </summary>
		bool CanChangeTypeTo(AppointmentType newType) {
			if(this.type == AppointmentType.Normal && newType != AppointmentType.Pattern)
				return false;
			if(this.type == AppointmentType.Pattern && newType != AppointmentType.Normal)
				return false;
			if(this.type == AppointmentType.Occurrence) {
				if(newType == AppointmentType.Normal || newType == AppointmentType.Pattern)
					return false;
			}
			if(this.type == AppointmentType.ChangedOccurrence) {
				if(newType != AppointmentType.DeletedOccurrence)
					return false;
			}
			if(this.type == AppointmentType.DeletedOccurrence)
				return false;
			return true;
		}
		protected internal string GetReminderInfoString() {
			if(!HasReminder)
				return null;
			return this.Reminder.ToXml();
		}
		/// <summary>
		/// Null or empty input is ignored. The reminder is attached only after the parse succeeds;
		/// a parse failure is swallowed and the current reminder stays.
		/// </summary>
		protected internal void SetReminderInfoString(string s) {
			if(s == null || s == string.Empty)
				return;
			Reminder reminder = new Reminder(this);
			try {
				reminder.FromXml(s);
				SetReminder(reminder);
			}
			catch {
			}
		}
		void UpdateRecurrenceInfo() {
			// Every non-pattern type loses its own recurrence info; occurrences then read the
			// pattern's through the property.
			RecurrenceInfo ri = (this.type == AppointmentType.Pattern) ? CreateDefaultRecurrenceInfo() : null;
			SetRecurrenceInfo(ri, false);
			if(this.type == AppointmentType.Normal)
				this.pattern = null;
		}
		void UpdateUIStateInfo() {
			// Plain occurrences get null and so borrow state from the pattern's table; every other
			// type gets a new instance.
			uiStateInfo = (this.type == AppointmentType.Occurrence) ? null : new AppointmentUIStateInfo();
		}
		/// <summary>
		/// Returns the same object for repeated calls with one index. The first call for index 3
		/// creates the table if needed, stores a new entry under 3 and returns it.
		/// </summary>
		AppointmentUIStateInfo GetUIStateInfo(int recurrenceIndex) {
			if (occurrencesStateInfo == null)
				occurrencesStateInfo = new Hashtable();
			AppointmentUIStateInfo result = (AppointmentUIStateInfo)occurrencesStateInfo[recurrenceIndex];
			if (result == null) {
				result = new AppointmentUIStateInfo();
				occurrencesStateInfo[recurrenceIndex] = result;
			}
			return result;
		}
		void SetRecurrenceInfo(RecurrenceInfo ri, bool createNew) { 
			// Unhooks the old instance before replacing it, so edits to a discarded recurrence
			// info no longer mark this appointment changed.
			UnsubscribeRecurrenceInfoEvents();
			// With createNew set, a null argument is replaced by a default daily recurrence.
			if(ri == null) {
				if(createNew)
					ri = CreateDefaultRecurrenceInfo();
			}
			this.recInfo = ri;
			SubscribeRecurrenceInfoEvents();
		}
		protected internal string GetRecurrenceInfoString() {
			// Patterns return their full recurrence XML, exceptions return a pattern reference,
			// and Normal and plain Occurrence appointments return null.
			if(Type == AppointmentType.Pattern) {
				RecurrenceInfo ri = this.RecurrenceInfo;
				return ri == null ? null : ri.ToXml();
			}
			if(IsException)
				return GetPatternReference();
			return null;
		}
		protected internal void SetRecurrenceInfoString(string s) {
			// A pattern replaces its recurrence info with the parsed one. An exception reads only
			// the index from the reference. Other types ignore the string.
			if(Type == AppointmentType.Pattern) {
				RecurrenceInfo ri = new RecurrenceInfo();
				ri.FromXml(s);
				SetRecurrenceInfo(ri, true);
			}
			else if(IsException) {
				this.recurrenceIndex = ReadRecurrenceIndex(s);
			}
		}
		string GetPatternReference() {
			// For an exception the own field is null, so the property returns the pattern's info
			// and the Id names that pattern's recurrence.
			RecurrenceInfo recInfo = this.RecurrenceInfo;
			StringBuilder s = new StringBuilder();
			using(StringWriter stringWriter = new StringWriter(s)) {
				XmlTextWriter writer = new XmlTextWriter(stringWriter);
				try {
					writer.Formatting = Formatting.Indented;
					writer.WriteStartDocument();
					writer.WriteStartElement("RecurrenceInfo");
					writer.WriteAttributeString("Id", recInfo.Id.ToString());
					writer.WriteAttributeString("Index", RecurrenceIndex.ToString());
					writer.WriteEndElement();
					writer.Flush();
				}
				finally {
					writer.Close();
				}
			}
			return s.ToString();
		}
		/// <summary>
		/// Returns the attribute text, or null when the root element lacks that attribute.
		/// </summary>
		object ReadPatternReferenceParameter(string from, string parameterName) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(from);
			XmlElement elem = doc.DocumentElement;
			XmlAttributeCollection attributes = elem.Attributes;
			XmlAttribute attribute = attributes[parameterName];
			return (attribute == null) ? null : attribute.Value;
		}
		int ReadRecurrenceIndex(string from) {
			object val = ReadPatternReferenceParameter(from, "Index");
			// A reference without an Index attribute gives index 0.
			return (val == null) ? 0 : Convert.ToInt32(val);
		}
		internal Guid ReadPatternId(string from) {
			return new Guid(Convert.ToString(ReadPatternReferenceParameter(from, "Id")));
		}
		/// <summary>
		/// Repeats every day with no end date, starting at the appointment's start and lasting its
		/// duration.
		/// </summary>
		RecurrenceInfo CreateDefaultRecurrenceInfo() {
			RecurrenceInfo ri = new RecurrenceInfo();
			ri.Type = RecurrenceType.Daily;
			ri.Range = RecurrenceRange.NoEndDate;
			ri.Periodicity = 1;
			ri.Start = Start;
			ri.Duration = Duration;
			return ri;
		}
		void SubscribeRecurrenceInfoEvents() {
			if(recInfo == null)
				return;
			recInfo.Changed += new EventHandler(OnRecurrenceInfoChanged);
		}
		void UnsubscribeRecurrenceInfoEvents() {
			if(recInfo == null)
				return;
			recInfo.Changed -= new EventHandler(OnRecurrenceInfoChanged);
		}
		void OnRecurrenceInfoChanged(object sender, EventArgs e) {
			// Any edit to the owned recurrence info counts as an edit of the appointment.
			OnContentChanged();
		}
		/// <summary>
		/// Only a plain Occurrence is promoted to ChangedOccurrence, and only when type updates are
		/// not locked. The promotion registers it as an exception of its pattern.
		/// </summary>
		void UpdateType() {
			if(IsTypeUpdateLocked)
				return;
			if(this.Type == AppointmentType.Occurrence)
				SetType(AppointmentType.ChangedOccurrence);
		}
		protected internal override void OnContentChanged() {
			// The flag is set first, so a change made inside an update block is remembered for
			// EndUpdate. The type is updated before the reminder is told about the edit.
			this.contentChanged = true;
			UpdateType();
			UpdateReminder();
			base.OnContentChanged();
		}
		protected internal void SetPattern(Appointment pattern) {
			this.pattern = pattern;
		}
		void UpdateReminder() {
			if(this.Reminder != null)
				this.Reminder.OnAppointmentChanged();
		}
		protected internal void SetReminder(Reminder reminder) {
			this.reminder = reminder;
		}
		/// <summary>
		/// A null id is stored as the empty resource id. The content change is raised even when the
		/// id is unchanged.
		/// </summary>
		protected internal void SetResourceId(object id) {
			this.resourceId = (id != null) ? id : Resource.Empty.Id;
			OnContentChanged();
		}
		/// <summary>
		/// Any listed entry with the same recurrence index, including this exception if it was
		/// already registered, is removed and reported as ChildDeleted. The exception is then
		/// added, given a clone of the pattern's reminder, linked to the pattern and reported as
		/// Created.
		/// </summary>
		protected internal void RegisterException(Appointment exception) {
			if(exceptions == null) 
				exceptions = new AppointmentBaseCollection();
			Appointment exceptionToRemove = FindException(exception.RecurrenceIndex);
			if (exceptionToRemove != null) {
				exceptions.Remove(exceptionToRemove);
				RaiseStateChanged(exceptionToRemove, PersistentObjectState.ChildDeleted); 
			}
			if(!exceptions.Contains(exception)) {
				this.exceptions.Add(exception);
				if(this.HasReminder)
					exception.SetReminder(this.Reminder.CloneFor(exception));
				exception.SetPattern(this);
				RaiseStateChanged(exception, PersistentObjectState.Created); 
			}
			else 
				exception.SetPattern(this);
		}
		/// <summary>
		/// Returns a new collection, so changes to it do not affect the pattern. It is empty for
		/// non-patterns.
		/// </summary>
		public AppointmentBaseCollection GetExceptions() {
			AppointmentBaseCollection res = new AppointmentBaseCollection();
			if(HasExceptions)
				res.AddRange(this.exceptions);
			return res;
		}
		public void DeleteExceptions() {
			if(this.exceptions == null)
				return;
			int count = this.exceptions.Count;
			// Walks from the last entry down to the first, removing each one and reporting it as
			// ChildDeleted. The per-occurrence UI state is cleared as well.
			while(count-- != 0) {
				Appointment exception = this.exceptions[count];
				this.exceptions.RemoveAt(count);
				RaiseStateChanged(exception, PersistentObjectState.ChildDeleted); 
			}
			this.exceptions = null;
			if (occurrencesStateInfo != null)
				occurrencesStateInfo.Clear();
		}
		/// <summary>
		/// Linear search by recurrence index; returns null if nothing matches or this is not a
		/// pattern.
		/// </summary>
		protected internal Appointment FindException(int recurrenceIndex) {
			if(!HasExceptions)
				return null;
			int count = exceptions.Count;
			for(int i = 0; i < count; i++) {
				if(exceptions[i].RecurrenceIndex == recurrenceIndex)
					return exceptions[i];
			}
			return null;
		}
		public override void Delete() {
			// Normal and Pattern appointments are reported as deleted. An Occurrence or
			// ChangedOccurrence is first turned into a DeletedOccurrence and kept as an exception.
			// Deleting that DeletedOccurrence again removes it from the pattern's list and drops
			// its UI state.
			switch(type) {
				case AppointmentType.Normal:
				case AppointmentType.Pattern:
                    RaiseStateChanged(this, PersistentObjectState.Deleted); 
					break;
				case AppointmentType.DeletedOccurrence:
					RaiseStateChanged(this, PersistentObjectState.ChildDeleted); 
					RecurrencePattern.exceptions.Remove(this);
					ClearOccurrenceStateInfo(this.RecurrencePattern, RecurrenceIndex);
					break;
				default:
					SetType(AppointmentType.DeletedOccurrence);
					RaiseStateChanged(this, PersistentObjectState.Changed); 
					break;
			}
		}
		void ClearOccurrenceStateInfo(Appointment pattern, int recurrenceIndex) {
			if(pattern.occurrencesStateInfo != null)
				pattern.occurrencesStateInfo.Remove(recurrenceIndex);
		}		
		/// <summary>
		/// Builds an occurrence by copying the pattern and then switching the copy's type. Any type
		/// other than an occurrence type raises an argument exception.
		/// </summary>
		internal static Appointment CreateOccurrence(Appointment pattern, DateTime start, int recurrenceIndex, AppointmentType type) {
			if(!SchedulerUtils.IsOccurrenceType(type))
				SchedulerUtils.RaiseArgumentException("type", type);
			Appointment res = (Appointment)Activator.CreateInstance(pattern.GetType()); 
			res.CopyFrom(pattern);
			res.BeginUpdate();
			try {
				res.SetTypeCore(type);
				// Locks type updates so that moving Start to the occurrence's own time does not
				// promote the new occurrence to ChangedOccurrence.
				res.LockTypeUpdate();
				try {
					res.SetPattern(pattern);
					res.Start = start;
					res.SetRecurrenceIndex(recurrenceIndex);
				} finally {
					res.UnlockTypeUpdate();
				}
			} finally {
				// EndUpdate(false) keeps creating an occurrence from raising content or
				// type-change notifications.
				res.EndUpdate(false);
			}			
			return res;
		}
		internal static Appointment CreateOccurrence(Appointment pattern, int recurrenceIndex, AppointmentType type) {
			// Computes the start of the occurrence at this index from the pattern's recurrence
			// rule, then builds it with the overload above.
			OccurrenceCalculator calculator = OccurrenceCalculator.CreateInstance(pattern.RecurrenceInfo);
			DateTime occurrenceStartTime = calculator.CalcOccurrenceStartTime(recurrenceIndex);
			return CreateOccurrence(pattern, occurrenceStartTime, recurrenceIndex, type);
		}
		public override object GetRow(SchedulerStorage storage) {
			// Without a storage there is no data row; these members forward to the storage's
			// appointment data manager.
			if (storage == null)
				return null;
			return storage.Appointments.DataManager.GetObjectRow(this);
		}
		public override object GetValue(SchedulerStorage storage, string columnName) { 
			if (storage == null)
				return null;
			return storage.Appointments.DataManager.GetObjectValue(this, columnName);
		}
		public override void SetValue(SchedulerStorage storage, string columnName, object val) { 
			// With a null storage the value is silently not written.
			if (storage != null)
				storage.Appointments.DataManager.SetObjectValue(this, columnName, val);
		}
	}
	#endregion
}
