/*
 * Binds scheduler resources and appointments to fields of a data source. ResourceMappingInfo and
 * AppointmentMappingInfo keep one data field name per object property and raise a change notice
 * when a name actually changes. CreateMappings then turns those names into a list of MappingBase
 * objects, one per property, through the CreateMapping factories. Each mapping reads or writes one
 * property of a Resource or Appointment: it turns DBNull into a neutral value and converts types,
 * and the Start and End mappings can also convert between local time and UTC. MappingCollection
 * stores mappings by position and by Name, and the custom field collections pass each mapping's
 * Changed event on as a collection change.
 */
namespace DevExpress.XtraScheduler.Native {
	#region RequiredMappingSR
	/// <summary>
	/// Holds the names of required mappings as constants;
	/// ResourceMappingInfo.GetRequiredMappingNames returns Id from here.
	/// </summary>
	public sealed class RequiredMappingSR {
		public const string Id = "Id";
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using DevExpress.XtraScheduler.Data;
	using DevExpress.XtraScheduler.Native;
    using DevExpress.Utils.Serializing;
	#region ResourceMappingInfo
	public class ResourceMappingInfo : MappingInfoBase {
		#region Fields
		/// <summary>
		/// Each field holds the name of a data source field, not a property value; all start as
		/// String.Empty to match the DefaultValue("") attributes below, so the designer treats an
		/// untouched mapping as default and does not persist it.
		/// </summary>
		private string id = string.Empty;
		private string caption = string.Empty;
		private string color = string.Empty;
		#endregion
		public ResourceMappingInfo(ResourceDataManager dataManager)
			: base(dataManager) {
		}
		/// <summary>
		/// The TypeConverter is named by a string, so the design time assembly is loaded by name
		/// only when a designer asks for it; at run time the property is a plain string.
		/// </summary>
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which a resource's Resource.Id property is bound to."),
		DefaultValue("")
		]
		public string Id {
			get { return id; }
			set {
				// Assigning the same name again returns early, so RaiseChanged fires only on a
				// real change and repeated designer writes cause no extra notices; Caption and
				// Color follow the same pattern.
				if(id == value)
					return;
				id = value;
				RaiseChanged();
			}
		}
		[
		DefaultValue(""),
		Description("Gets or sets the data field which a resource's Resource.Caption property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design")
		]
		public string Caption {
			get { return caption; }
			set {
				if(caption == value)
					return;
				caption = value;
				RaiseChanged();
			}
		}
		[
		Description("Gets or sets the data field which a resource's Resource.Color property is bound to."),
		DefaultValue(""),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design")
		]
		public string Color {
			get { return color; }
			set {
				if(color == value)
					return;
				color = value;
				RaiseChanged();
			}
		}
		/// <summary>
		/// Only the Id mapping is listed as required; Caption and Color may stay empty.
		/// </summary>
		public override string[] GetRequiredMappingNames() {
			return new string[] { RequiredMappingSR.Id };
		}
		/// <summary>
		/// Static because none of the resource mappings needs the data manager; an enum value
		/// without a case gives null.
		/// </summary>
		internal static MappingBase CreateMapping(ResourceMappingType type) {
			switch(type) {
				case ResourceMappingType.Caption : return new ResourceCaptionMapping();
				case ResourceMappingType.Color: return new ResourceColorMapping();
				case ResourceMappingType.Id: return new ResourceIdMapping();
				default:
					return null;
			}
		}
		/// <summary>
		/// Builds one mapping object per property and gives each the field name currently stored,
		/// so changing a property only takes effect in mappings built by a later call; the list
		/// order is Id, Caption, Color.
		/// </summary>
		protected internal override ICollection CreateMappings() {
			ArrayList result = new ArrayList();
			AddMapping(result, ResourceMappingType.Id, Id);
			AddMapping(result, ResourceMappingType.Caption, Caption);
			AddMapping(result, ResourceMappingType.Color, Color);
			return result;
		}
		/// <summary>
		/// Resolves the enum to a new mapping object and hands it, with the bound field name, to
		/// the inherited three-argument AddMapping; an unknown enum value passes null on.
		/// </summary>
		void AddMapping(ArrayList target, ResourceMappingType type, string member) {
			AddMapping(target, CreateMapping(type), member);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using DevExpress.XtraScheduler.Data;
	using DevExpress.XtraScheduler.Native;
	using DevExpress.Utils.Serializing;
	#region AppointmentMappingInfo
	public class AppointmentMappingInfo : MappingInfoBase {
		#region Fields
		/// <summary>
		/// Twelve field names, one per bindable appointment property, each with the same empty
		/// default and change guard as the resource fields.
		/// </summary>
		private string allDay = string.Empty;
		private string status = string.Empty;
		private string label = string.Empty;
		private string description = string.Empty;
		private string end = string.Empty;
		private string location = string.Empty;
		private string recurrenceInfo = string.Empty;
		private string reminderInfo = string.Empty;
		private string resourceId = string.Empty;
		private string start = string.Empty;
		private string subject = string.Empty;
		private string type = string.Empty;
		#endregion
		public AppointmentMappingInfo(AppointmentDataManager dataManager)
			: base(dataManager) {
		}
		[
		Description("Gets or sets the data field which an appointment's Appointment.AllDay property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		DefaultValue("")
		]
		public string AllDay {
			get { return allDay; }
			set {
				if(allDay == value)
					return;
				allDay = value;
				RaiseChanged();
			}
		}
		[
		Description("Gets or sets the data field which an appointment's Appointment.StatusId property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		DefaultValue("")
		]
		public string Status {
			get { return status; }
			set {
				if(status == value)
					return;
				status = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.LabelId property is bound to."),
		DefaultValue("")
		]
		public string Label {
			get { return label; }
			set {
				if(label == value)
					return;
				label = value;
				RaiseChanged();
			}
		}
		[
		Description("Gets or sets the data field which an appointment's Appointment.Description property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		DefaultValue("")
		]
		public string Description {
			get { return description; }
			set {
				if(description == value)
					return;
				description = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.End property is bound to."),
		DefaultValue("")
		]
		public string End {
			get { return end; }
			set {
				if(end == value)
					return;
				end = value;
				RaiseChanged();
			}
		}
		[
		Description("Gets or sets the data field which an appointment's Appointment.Location property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		DefaultValue("")
		]
		public string Location {
			get { return location; }
			set {
				if(location == value)
					return;
				location = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.RecurrenceInfo property is bound to."),
		DefaultValue("")
		]
		public string RecurrenceInfo {
			get { return recurrenceInfo; }
			set {
				if(recurrenceInfo == value)
					return;
				recurrenceInfo = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.Reminder property is bound to."),
		DefaultValue("")
		]
		public string ReminderInfo {
			get { return reminderInfo; }
			set {
				if(reminderInfo == value)
					return;
				reminderInfo = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.ResourceId property is bound to."),
		DefaultValue("")
		]
		public string ResourceId {
			get { return resourceId; }
			set {
				if(resourceId == value)
					return;
				resourceId = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.Start property is bound to."),
		DefaultValue("")
		]
		public string Start {
			get { return start; }
			set {
				if(start == value)
					return;
				start = value;
				RaiseChanged();
			}
		}
		[
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		Description("Gets or sets the data field which an appointment's Appointment.Subject property is bound to."),
		DefaultValue("")
		]
		public string Subject {
			get { return subject; }
			set {
				if(subject == value)
					return;
				subject = value;
				RaiseChanged();
			}
		}
		[
		Description("Gets or sets the data field which an appointment's Appointment.Type property is bound to."),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design"),
		DefaultValue("")
		]
		public string Type {
			get { return type; }
			set {
				if(type == value)
					return;
				type = value;
				RaiseChanged();
			}
		}
		/// <summary>
		/// Narrows the inherited DataManager to AppointmentDataManager by a cast, which throws if
		/// the base holds another kind; hidden from the property grid and from code serialization.
		/// </summary>
		[
		Browsable(false),
		Description("For internal use only."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public AppointmentDataManager DataManager { get { return (AppointmentDataManager)base.DataManager; } }
		/// <summary>
		/// Start and End are the only required names; these literals must match the Name values of
		/// AppointmentStartMapping and AppointmentEndMapping.
		/// </summary>
		public override string[] GetRequiredMappingNames() {
			return new string[] { "Start", "End" };
		}
		/// <summary>
		/// Builds mappings in this fixed order: Type, Start, End, AllDay, Status, Label,
		/// Description, Location, RecurrenceInfo, ReminderInfo, ResourceId, Subject. Each takes the
		/// field name its property holds at the time of the call.
		/// </summary>
		protected internal override ICollection CreateMappings() {
			ArrayList result = new ArrayList();
			AddMapping(result, AppointmentMappingType.Type, Type);
			AddMapping(result, AppointmentMappingType.Start, Start);
			AddMapping(result, AppointmentMappingType.End, End);
			AddMapping(result, AppointmentMappingType.AllDay, AllDay);
			AddMapping(result, AppointmentMappingType.Status, Status);
			AddMapping(result, AppointmentMappingType.Label, Label);
			AddMapping(result, AppointmentMappingType.Description, Description);
			AddMapping(result, AppointmentMappingType.Location, Location);
			AddMapping(result, AppointmentMappingType.RecurrenceInfo, RecurrenceInfo);
			AddMapping(result, AppointmentMappingType.ReminderInfo, ReminderInfo);
			AddMapping(result, AppointmentMappingType.ResourceId, ResourceId);
			AddMapping(result, AppointmentMappingType.Subject, Subject);
			return result;
		}
		void AddMapping(ArrayList target, AppointmentMappingType type, string member) {
			AddMapping(target, CreateMapping(type), member);
		}
		/// <summary>
		/// An instance method rather than a static one, because the Start and End mappings need
		/// this object's DataManager to learn whether dates are saved as UTC; any other enum value
		/// gives null.
		/// </summary>
		internal MappingBase CreateMapping(AppointmentMappingType type) {
			switch(type) {
				case AppointmentMappingType.AllDay : return new AppointmentAllDayMapping();
				case AppointmentMappingType.Status: return new AppointmentStatusMapping();
				case AppointmentMappingType.Label: return new AppointmentLabelMapping();
				// End and Start share the data manager read at build time, so the DateSaving check
				// is made on each later read or write, not here.
				case AppointmentMappingType.End : return new AppointmentEndMapping(DataManager);
				case AppointmentMappingType.Description : return new AppointmentDescriptionMapping();
				case AppointmentMappingType.Location : return new AppointmentLocationMapping();
				case AppointmentMappingType.RecurrenceInfo: return new AppointmentRecurrenceInfoMapping();
				case AppointmentMappingType.ReminderInfo: return new AppointmentReminderInfoMapping();
				case AppointmentMappingType.ResourceId: return new AppointmentResourceIdMapping();
				case AppointmentMappingType.Start: return new AppointmentStartMapping(DataManager);
				case AppointmentMappingType.Subject : return new AppointmentSubjectMapping();
				case AppointmentMappingType.Type: return new AppointmentTypeMapping();
				default:
					return null;
			}
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using DevExpress.XtraScheduler.Data;
	#region ResourceCaptionMapping
	public class ResourceCaptionMapping : StringPropertyMapping {
		/// <summary>
		/// Returns a fixed name; the setter only asserts in debug builds and in release builds is
		/// silently ignored, so the name cannot be changed. Every built-in mapping below repeats
		/// this pattern.
		/// </summary>
		public override string Name { get { return "Caption"; } set { Debug.Assert(false); } }
		/// <summary>
		/// Returns the Caption as is; writing goes through ValueToString, so a DBNull from the data
		/// source becomes an empty caption.
		/// </summary>
		protected override object GetValueCore(PersistentObject obj) {
			return ((Resource)obj).Caption;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Resource)obj).Caption = ValueToString(val);
		}
	}
	#endregion
	#region ResourceColorMapping
	public class ResourceColorMapping : MappingBase {
		public override string Name { get { return "Color"; } set { Debug.Assert(false); } }
		/// <summary>
		/// The mapping reports System.Drawing.Color as its type, and the getter returns the Color
		/// value itself, while the setter expects an integer OLE color from the data source.
		/// </summary>
		public override Type Type { get { return typeof(System.Drawing.Color); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Resource)obj).Color;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			// A DBNull gives Color.Empty rather than FromOle(0), which would be black. Otherwise
			// the value goes through Convert.ToInt32 and is read as an OLE color with red in the
			// low byte: 255 gives red 255, green 0, blue 0, and 16711680 (0xFF0000) gives pure
			// blue. A value Convert.ToInt32 cannot handle throws, and SetValue swallows it,
			// leaving the old color.
			int v = val is DBNull ? 0 : Convert.ToInt32(val);
			((Resource)obj).Color = val is DBNull ? System.Drawing.Color.Empty : System.Drawing.ColorTranslator.FromOle(v);
		}
	}
	#endregion
	#region ResourceIdMapping
	public class ResourceIdMapping : MappingBase {
		public override string Name { get { return "Id"; } set { Debug.Assert(false); } }
		/// <summary>
		/// Typed as object because resource ids can be of any key type; the value read or written
		/// is passed through without conversion.
		/// </summary>
		public override Type Type { get { return typeof(object); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Resource)obj).Id;
		}
		/// <summary>
		/// Unlike the appointment's ResourceId mapping, there is no DBNull check here, so a
		/// database null is handed to SetId as is.
		/// </summary>
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Resource)obj).SetId(val);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using DevExpress.XtraScheduler.Data;
	using System.Diagnostics;
	#region AppointmentAllDayMapping
	public class AppointmentAllDayMapping : MappingBase {
		public override string Name { get { return "AllDay"; } set { Debug.Assert(false); } }
		/// <summary>
		/// A bool mapping: DBNull becomes false.
		/// </summary>
		public override Type Type { get { return typeof(bool); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).AllDay;
		}
		/// <summary>
		/// Convert.ToBoolean accepts 1 and "True" (both true) and 0 (false), but throws
		/// FormatException on the string "1"; SetValue swallows that, and AllDay keeps its old
		/// value.
		/// </summary>
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).AllDay = val is DBNull ? false : Convert.ToBoolean(val);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using DevExpress.XtraScheduler.Data;
	using System.Diagnostics;
	#region AppointmentStatusMapping
	public class AppointmentStatusMapping : MappingBase {
		public override string Name { get { return "Status"; } set { Debug.Assert(false); } }
		public override Type Type { get { return typeof(int); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).StatusId;
		}
		/// <summary>
		/// DBNull becomes 0. Convert.ToInt32 rounds fractional numbers to the nearest even integer
		/// on a tie, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).StatusId = val is DBNull ? 0 : Convert.ToInt32(val);
		}
	}
	#endregion
	#region AppointmentLabelMapping
	/// <summary>
	/// Works like the Status mapping, but on LabelId: DBNull becomes 0 and other values go through
	/// Convert.ToInt32.
	/// </summary>
	public class AppointmentLabelMapping : MappingBase {
		public override string Name { get { return "Label"; } set { Debug.Assert(false); } }
		public override Type Type { get { return typeof(int); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).LabelId;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).LabelId = val is DBNull ? 0 : Convert.ToInt32(val);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using DevExpress.XtraScheduler.Data;
	using System.Diagnostics;
	#region AppointmentDescriptionMapping
	/// <summary>
	/// String mappings inherit Type = string and the DBNull-to-empty conversion from
	/// StringPropertyMapping, so a null description becomes "".
	/// </summary>
	public class AppointmentDescriptionMapping : StringPropertyMapping {
		public override string Name { get { return "Description"; } set { Debug.Assert(false); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).Description;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).Description = ValueToString(val);
		}
	}
	#endregion
	#region AppointmentLocationMapping
	public class AppointmentLocationMapping : StringPropertyMapping {
		public override string Name { get { return "Location"; } set { Debug.Assert(false); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).Location;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).Location = ValueToString(val);
		}
	}
	#endregion
	#region AppointmentRecurrenceInfoMapping
	/// <summary>
	/// The recurrence data is exchanged as a single string through the appointment's own Get and
	/// Set methods; a DBNull reaches SetRecurrenceInfoString as an empty string.
	/// </summary>
	public class AppointmentRecurrenceInfoMapping : StringPropertyMapping {
		public override string Name { get { return "RecurrenceInfo"; } set { Debug.Assert(false); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).GetRecurrenceInfoString();
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			string value = ValueToString(val);
			((Appointment)obj).SetRecurrenceInfoString(value);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using DevExpress.XtraScheduler.Data;
	using System.Diagnostics;
	#region AppointmentResourceIdMapping
	/// <summary>
	/// Typed as object because resource ids can be of any key type; only the empty resource's id
	/// gets special handling.
	/// </summary>
	public class AppointmentResourceIdMapping : MappingBase {
		public override string Name { get { return "ResourceId"; } set { Debug.Assert(false); } }
		public override Type Type { get { return typeof(object); } }
		protected override object GetValueCore(PersistentObject obj) {
			object result = ((Appointment)obj).ResourceId;
			// Both operands are typed object, so == compares references, not values: only the very
			// object that Resource.Empty.Id returns is turned into DBNull for the data source.
			if(result == Resource.Empty.Id) result = DBNull.Value;
			return result;
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			// A database null is stored as the empty resource's id, the same value the getter
			// turns back into DBNull, so an appointment with no resource keeps no resource when
			// the value is read back.
			if(val is DBNull)
				((Appointment)obj).SetResourceId(Resource.Empty.Id);
			else
				((Appointment)obj).SetResourceId(val);
		}
	}
	#endregion
	#region AppointmentReminderInfoMapping
	/// <summary>
	/// Like the recurrence mapping, the reminder data is passed as one string, with DBNull turned
	/// into "" first.
	/// </summary>
	public class AppointmentReminderInfoMapping : StringPropertyMapping {
		public override string Name { get { return "ReminderInfo"; } set { Debug.Assert(false); } }
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).GetReminderInfoString();
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			string value = ValueToString(val);
			((Appointment)obj).SetReminderInfoString(value);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using DevExpress.XtraScheduler.Data;
	using System.Diagnostics;
	#region AppointmentDateMappingBase
	/// <summary>
	/// Shared base for the Start and End mappings, which differ only in which appointment property
	/// they read or write. The DateSaving setting is read on every call, so changing it takes
	/// effect without rebuilding mappings.
	/// </summary>
	public abstract class AppointmentDateMappingBase : MappingBase {
		AppointmentDataManager dataManager;
		public AppointmentDateMappingBase(AppointmentDataManager dataManager) {
			this.dataManager = dataManager;
		}
		/// <summary>
		/// Used on the way out to the data source. With UTC saving, in a zone two hours ahead of
		/// UTC, 10:00 local becomes 08:00; a value whose Kind is already Utc is returned unchanged,
		/// and one whose Kind is Unspecified is treated as local.
		/// </summary>
		protected DateTime GetDateValue(DateTime val) {
			if(dataManager.DateSaving == DateSavingType.UTC) 
				val = val.ToUniversalTime();
			return val;
		}
		/// <summary>
		/// Used on the way in from the data source. With UTC saving, a value of Unspecified kind,
		/// as Convert.ToDateTime usually gives, is treated as UTC, so 08:00 read back in a zone two
		/// hours ahead becomes 10:00 again, which closes the round trip.
		/// </summary>
		protected DateTime SetDateValue(DateTime val) {
			if(dataManager.DateSaving == DateSavingType.UTC)
				val = val.ToLocalTime();
			return val;
		}
	}
	#endregion
	#region AppointmentStartMapping
	/// <summary>
	/// Maps Appointment.Start, going through the base class's UTC helpers in both directions.
	/// </summary>
	public class AppointmentStartMapping : AppointmentDateMappingBase {
		AppointmentDataManager dataManager;
		public AppointmentStartMapping(AppointmentDataManager dataManager)
			: base(dataManager) {
			this.dataManager = dataManager;
		}
		public override string Name { get { return "Start"; } set { Debug.Assert(false); } }
		public override Type Type { get { return typeof(DateTime); } }
		protected override object GetValueCore(PersistentObject obj) {
			return GetDateValue(((Appointment)obj).Start);
		}
		/// <summary>
		/// A database null becomes DateTime.MinValue and skips the UTC conversion; any other value
		/// goes through Convert.ToDateTime first, so a string date from the data source is parsed
		/// with the current culture.
		/// </summary>
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).Start = val is DBNull ? DateTime.MinValue : SetDateValue(Convert.ToDateTime(val));
		}
	}
	#endregion
	#region AppointmentEndMapping
	/// <summary>
	/// Maps Appointment.End and handles it exactly like Start.
	/// </summary>
	public class AppointmentEndMapping : AppointmentDateMappingBase {
		AppointmentDataManager dataManager;
		public AppointmentEndMapping(AppointmentDataManager dataManager)
			: base(dataManager) {
			this.dataManager = dataManager;
		}
		public override string Name { get { return "End"; } set { Debug.Assert(false); } }
		public override Type Type { get { return typeof(DateTime); } }
		protected override object GetValueCore(PersistentObject obj) {
			return GetDateValue(((Appointment)obj).End);
		}
		/// <summary>
		/// Same null and conversion rules as Start: DBNull gives DateTime.MinValue, and other
		/// values are converted, then shifted to local time if dates are saved as UTC.
		/// </summary>
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).End = val is DBNull ? DateTime.MinValue : SetDateValue(Convert.ToDateTime(val));
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	using System;
	using System.ComponentModel;
	using DevExpress.Utils.Design;
	using System.Collections;
	using DevExpress.XtraScheduler.Data;
	#region MappingBase
	/// <summary>
	/// Links one property of a persistent object to one data field: Name identifies the mapping,
	/// Member is the data field, and Type is the value type. GetValue and SetValue wrap the
	/// abstract core methods that subclasses implement.
	/// </summary>
	public abstract class MappingBase {
		/// <summary>
		/// Calls the virtual Name before any derived constructor body runs, while derived field
		/// initializers have already run. So ResourceCaptionMapping starts with Member "Caption",
		/// and a CustomFieldMappingBase, whose name field starts as String.Empty, starts with an
		/// empty Member.
		/// </summary>
		public MappingBase() {
			member = Name;
		}
		string member = String.Empty;
		public abstract string Name { get;set; }
		[Browsable(false)]
		public abstract Type Type { get; }
		public virtual string Member {
			get { return member; }
			set { member = value; }
		}
		/// <summary>
		/// Any exception from the core, such as a failed cast to Resource or Appointment, is
		/// caught, and the method returns null; callers cannot tell a failed read from a null
		/// value.
		/// </summary>
		public object GetValue(PersistentObject obj) {
			try {
				return GetValueCore(obj);
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Swallows every exception from the core, so a failed conversion leaves the target
		/// property as it was, and the caller gets no signal.
		/// </summary>
		public void SetValue(PersistentObject obj, object val) {
			try {
				SetValueCore(obj, val);
			} catch {
			}
		}
		protected abstract object GetValueCore(PersistentObject obj);
		protected abstract void SetValueCore(PersistentObject obj, object val);
	}
	#endregion
	#region MappingCollection
	/// <summary>
	/// Mappings kept in list order, with a Hashtable from Name to mapping for lookup by name. The
	/// insert, remove and clear hooks keep the table in step with the list.
	/// </summary>
	[ListBindable(BindableSupport.No)]
	public class MappingCollection : NotificationCollection {
		#region Fields
		Hashtable nameHash;
		#endregion
		public MappingCollection() {
			nameHash = new Hashtable();
		}
		#region Properties
		protected Hashtable NameHash { get { return nameHash; } }
		/// <summary>
		/// An index out of range returns null instead of throwing.
		/// </summary>
		public MappingBase this[int index] {
			get {
				if(index < 0 || index >= Count) return null;
				return (MappingBase)List[index];
			}
		}
		public MappingBase this[string name] {
			get {
				// An unknown name gives null through the as cast; the Hashtable uses default
				// string comparison, so lookups are case sensitive.
				return NameHash[name] as MappingBase;
			}
		}
		#endregion
		#region Methods
		public int IndexOf(MappingBase mapping) {
			return List.IndexOf(mapping);
		}
		public void AddRange(ICollection c) {
			foreach(MappingBase item in c)
				Add(item);
		}
		/// <summary>
		/// Duplicates are found through List.IndexOf, so adding the same instance twice stores it
		/// once and returns its existing index. Two different instances with the same Name are both
		/// kept, and the name table points to the one inserted later.
		/// </summary>
		public int Add(MappingBase mapping) {
			if(IndexOf(mapping) < 0)
				return List.Add(mapping);
			return IndexOf(mapping);
		}
		/// <summary>
		/// When the mapping is already present, nothing happens: it is not moved to the new index.
		/// </summary>
		public void Insert(int index, MappingBase mapping) {
			if(IndexOf(mapping) < 0)
				List.Insert(index, mapping);
		}
		/// <summary>
		/// Runs after each insertion, whether through Add, Insert or AddRange, and records the
		/// mapping under its Name at that moment, replacing any earlier entry with the same name.
		/// </summary>
		protected override void OnInsertComplete(int index, object val) {
			base.OnInsertComplete(index, val);
			MappingBase obj = val as MappingBase;
			NameHash[obj.Name] = obj;
		}
		public void Remove(MappingBase mapping) {
			List.Remove(mapping);
		}
		/// <summary>
		/// Drops the name entry after a removal; the Contains check makes a missing key harmless.
		/// </summary>
		protected override void OnRemoveComplete(int index, object val) {
			base.OnRemoveComplete(index, val);
			MappingBase obj = val as MappingBase;
			if(NameHash.Contains(obj.Name))
				NameHash.Remove(obj.Name);
		}
		/// <summary>
		/// Clears the name table after the list is emptied, so lookup by name returns null
		/// afterwards.
		/// </summary>
		protected override void OnClearComplete() {
			base.OnClearComplete();
			NameHash.Clear();
		}
		#endregion
	}
	#endregion
	#region CustomFieldMappingCollectionBase
	/// <summary>
	/// A mapping collection tied to a data manager. It tells each mapping it holds where its data
	/// manager is, and turns any mapping's Changed event into a change of the whole collection.
	/// </summary>
	[TypeConverter(typeof(UniversalCollectionTypeConverter))]
	public class CustomFieldMappingCollectionBase : MappingCollection, IDataManagerProvider {
		#region Fields
		DevExpress.XtraScheduler.Data.DataManager dataManager;
		#endregion
		public CustomFieldMappingCollectionBase(DevExpress.XtraScheduler.Data.DataManager dataManager) {
			this.dataManager = dataManager;
		}
		#region Properties
		public CustomFieldMappingBase this[int index] { get { return (CustomFieldMappingBase)base[index]; } }
		public CustomFieldMappingBase this[string name] { get { return NameHash[name] as CustomFieldMappingBase; } }
		#endregion
		#region IDataManagerProvider Members 
		DevExpress.XtraScheduler.Data.DataManager IDataManagerProvider.DataManager { get { return dataManager; } }
		#endregion
		/// <summary>
		/// Subscribes to the new mapping's Changed event and sets this collection as its
		/// DataManagerProvider, so the mapping's IDataManagerProvider.DataManager resolves to this
		/// collection's data manager.
		/// </summary>
		protected override void OnInsertComplete(int index, object val) {
			base.OnInsertComplete(index, val);
			CustomFieldMappingBase mapping = val as CustomFieldMappingBase;
			mapping.Changed += new EventHandler(OnMappingChanged);
			mapping.DataManagerProvider = this;
		}
		/// <summary>
		/// Detaches the handler; a new EventHandler for the same method and target compares equal,
		/// so the earlier subscription is removed.
		/// </summary>
		protected override void OnRemoveComplete(int index, object val) {
			base.OnRemoveComplete(index, val);
			CustomFieldMappingBase mapping = val as CustomFieldMappingBase;
			mapping.Changed -= new EventHandler(OnMappingChanged);
		}
		/// <summary>
		/// Runs before the list is emptied, while the items can still be reached; the
		/// clear-complete hook gets no items, so unsubscribing has to happen here. The typed
		/// indexer casts each item to CustomFieldMappingBase.
		/// </summary>
		protected override void OnClear() {
			int count = Count;
			for(int i = 0; i < count; i++)
				this[i].Changed -= new EventHandler(OnMappingChanged);
			base.OnClear();
		}
		/// <summary>
		/// A rename or a new Member on any held mapping is reported as a change of the whole
		/// collection.
		/// </summary>
		void OnMappingChanged(object sender, EventArgs e) {
			OnCollectionChanged();
		}
		/// <summary>
		/// Restricts additions to custom field mappings at compile time; the duplicate check and
		/// hooks come from the base Add.
		/// </summary>
		public int Add(CustomFieldMappingBase mapping) {
			return base.Add(mapping);
		}
	}
	/// <summary>
	/// Appointment-specific collection: the indexers cast to AppointmentCustomFieldMapping, so by
	/// number a wrong type throws InvalidCastException, while by name the as cast gives null.
	/// </summary>
	public class AppointmentCustomFieldMappingCollection : CustomFieldMappingCollectionBase {
		public AppointmentCustomFieldMappingCollection(AppointmentDataManager dataManager) : base(dataManager) {}
		public AppointmentCustomFieldMapping this[int index] { get { return (AppointmentCustomFieldMapping)base[index]; } }
		public AppointmentCustomFieldMapping this[string name] { get { return NameHash[name] as AppointmentCustomFieldMapping; } }
		public int Add(AppointmentCustomFieldMapping mapping) {
			return base.Add(mapping);
		}
	}
	/// <summary>
	/// Resource counterpart of the appointment collection, with the same cast behavior in its
	/// indexers.
	/// </summary>
	public class ResourceCustomFieldMappingCollection : CustomFieldMappingCollectionBase {
		public ResourceCustomFieldMappingCollection(ResourceDataManager dataManager) : base(dataManager) { }
		public ResourceCustomFieldMapping this[int index] { get { return (ResourceCustomFieldMapping)base[index]; } }
		public ResourceCustomFieldMapping this[string name] { get { return NameHash[name] as ResourceCustomFieldMapping; } }
		public int Add(ResourceCustomFieldMapping mapping) {
			return base.Add(mapping);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler.Native {
	using System;
	using System.Collections;
	using System.Diagnostics;
	using DevExpress.XtraScheduler.Data;
	#region StringPropertyMapping
	/// <summary>
	/// Base for mappings whose value is a string; subclasses call ValueToString before they assign.
	/// </summary>
	public abstract class StringPropertyMapping : MappingBase {
		public override Type Type { get { return typeof(string); } }
		protected StringPropertyMapping() {
		}
		/// <summary>
		/// DBNull becomes String.Empty. Anything else goes through Convert.ToString, so 42 gives
		/// "42" and a plain null also gives "".
		/// </summary>
		protected string ValueToString(object val) {
			if(val is DBNull)
				return String.Empty;
			return Convert.ToString(val);
		}
	}
	#endregion
}

namespace DevExpress.XtraScheduler {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using DevExpress.Utils;
	using DevExpress.Utils.Design;
	#region CustomFieldMappingBase
	/// <summary>
	/// A user-defined mapping whose Name can be changed. The Name is the key in the object's
	/// CustomFields, and the Member is the data field. Changing either raises Changed, which the
	/// owning collection listens to.
	/// </summary>
	[TypeConverter(typeof(UniversalTypeConverter))]
	public abstract class CustomFieldMappingBase : MappingBase, IDataManagerProvider {
		#region Fields
		string name = String.Empty;
		IDataManagerProvider dataManagerProvider;
		/// <summary>
		/// Backing delegate for the internal Changed event; only the owning collection subscribes,
		/// through OnInsertComplete.
		/// </summary>
		EventHandler onChanged;
		#endregion
		public CustomFieldMappingBase() {
		}
		/// <summary>
		/// The base constructor has already set Member to the empty name. This constructor then
		/// stores the name directly, without raising Changed, and sets Member through the property,
		/// which raises Changed, but no handler is attached yet.
		/// </summary>
		public CustomFieldMappingBase(string name, string member) {
			this.name = name;
			Member = member;
		}
		internal event EventHandler Changed { add { onChanged += value; } remove { onChanged -= value; } }
		#region Properties
		[ DefaultValue("")]
		public override string Name {
			get { return name; }
			set {
				if(name == value) return;
				name = value;
				RaiseChanged();
			}
		}
		public override Type Type { get { return typeof(object); } }
		[ 
		DefaultValue(""),
		TypeConverter("DevExpress.XtraScheduler.Design.ColumnNameConverter,DevExpress.XtraScheduler3.Design")
		]
		public override string Member {
			get { return base.Member; }
			set {
				if(base.Member == value) return;
				base.Member = value;
				RaiseChanged();
			}
		}
		#endregion
		internal void RaiseChanged() {
			if(onChanged != null)
				onChanged(this, EventArgs.Empty);
		}
		#region IDataManagerProvider Members
		internal IDataManagerProvider DataManagerProvider { get { return dataManagerProvider; } set { dataManagerProvider = value; } }
		/// <summary>
		/// Resolves through the owning collection's provider, and gives null until the mapping has
		/// been added to a custom field collection.
		/// </summary>
		DevExpress.XtraScheduler.Data.DataManager IDataManagerProvider.DataManager { get { return dataManagerProvider != null ? dataManagerProvider.DataManager : null; } }
		#endregion
	}
	#endregion
	#region ResourceCustomFieldMapping
	public class ResourceCustomFieldMapping : CustomFieldMappingBase {
		public ResourceCustomFieldMapping() {
		}
		public ResourceCustomFieldMapping(string name, string member) : base(name, member) {
		}
		/// <summary>
		/// Reads the resource's custom field keyed by the mapping's Name, not by its Member.
		/// </summary>
		protected override object GetValueCore(PersistentObject obj) {
			return ((Resource)obj).CustomFields[Name];
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Resource)obj).CustomFields[Name] = val;
		}
	}
	#endregion
	#region AppointmentCustomFieldMapping
	/// <summary>
	/// Appointment counterpart: it keys the appointment's CustomFields by Name, and the value is
	/// stored as is, without conversion or DBNull handling.
	/// </summary>
	public class AppointmentCustomFieldMapping : CustomFieldMappingBase {
		public AppointmentCustomFieldMapping() {
		}
		public AppointmentCustomFieldMapping(string name, string member) : base(name, member) {
		}
		protected override object GetValueCore(PersistentObject obj) {
			return ((Appointment)obj).CustomFields[Name];
		}
		protected override void SetValueCore(PersistentObject obj, object val) {
			((Appointment)obj).CustomFields[Name] = val;
		}
	}
	#endregion
}
