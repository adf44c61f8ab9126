/*
 * Models a scheduler resource as a caption, a color, an identifier and a visibility flag, with
 * change notification and XML round-tripping. The Caption and Color setters report a Changed state
 * only when the value differs, while Visible and SetId change silently. The static Empty resource
 * uses itself as its Id, and MatchIds treats that Id as a wildcard. Row and column access is
 * delegated to the resource DataManager of a given SchedulerStorage.
 */
using System;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Native;
using System.Text;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
namespace DevExpress.XtraScheduler {
	#region Resource
	public class Resource : PersistentObject {
		#region Static members
		static Resource empty;
		[Description("Returns an empty resource.")]
		public static Resource Empty { get { return empty; } }
		static Resource() {
			empty = new Resource();
			// Empty's Id is the Empty object itself, so no other id equals it by reference unless
			// it was taken from Empty.
			empty.SetId(empty);
			empty.Caption = SchedulerLocalizer.GetString(SchedulerStringId.Caption_EmptyResource);
		}
		#endregion
		#region Fields
		string caption = string.Empty;
		Color color = Color.Empty;
		object id;
		System.Drawing.Brush brush = System.Drawing.Brushes.Transparent;
		bool visible = true;
		#endregion
		public Resource() { }
		public Resource(object id, string caption) {
			this.id = id;
			this.caption = caption;
		}
		#region Caption
		[Description("Gets or sets the resource's caption.")]
		public string Caption {
			get { return caption; }
			set {
				if (caption == value)
					return;
				caption = value;
				RaiseStateChanged(this, PersistentObjectState.Changed);
			}
		}
		#endregion
		#region Color
		[Description("Gets or sets the resource's color.")]
		public Color Color {
			get { return color; }
			set {
				if (color == value)
					return;
				color = value;
				RaiseStateChanged(this, PersistentObjectState.Changed);
			}
		}
		#endregion
		#region Id
		[Description("Gets the resource's unique identifier.")]
		public object Id { get { return id; } }
		#endregion
		#region Visible
		[Description("Gets or sets whether the resource is visible.")]
		public bool Visible {
			get { return visible; }
			set {
				visible = value;
			}
		}
		#endregion
		#region Delete
		public override void Delete() {
			RaiseStateChanged(this, PersistentObjectState.Deleted);
		}
		/// <summary>
		/// Empty works as a wildcard: if either id is Empty.Id by reference the result is true.
		/// Otherwise Object.Equals compares values, so boxed ints 5 and 5 match and two null ids
		/// match too. Both resources must be non-null.
		/// </summary>
		public static bool MatchIds(Resource res1, Resource res2) {
			return
				(res1.Id == Empty.Id) ||
				(res2.Id == Empty.Id) ||
				Object.Equals(res1.Id, res2.Id);
		}
		internal static bool MatchIds(object id1, object id2) {
			return
				(id1 == Empty.Id) ||
				(id2 == Empty.Id) ||
				Object.Equals(id1, id2);
		}
		#endregion
		internal void SetId(object val) { id = val; }
		protected override string GetXmlElementName() { return ResourceSR.XmlElementName; }
		/// <summary>
		/// Only non-default values become attributes: an empty caption, Color.Empty or a null Id is
		/// left out, and the color is written as its ARGB integer.
		/// </summary>
		protected override XmlNodeInfo[] CreateXmlNodeInfoList() {
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			if (Caption != string.Empty)
				list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, ResourceSR.Caption, Caption));
			if (Color != Color.Empty)
				list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, ResourceSR.Color, Color.ToArgb()));
			if (Id != null)
				list.Add(new XmlNodeInfo(XmlNodeInfoType.Attribute, ResourceSR.Id, ObjectConverter.ObjectToString(Id)));
			return (XmlNodeInfo[])list.ToArray(typeof(XmlNodeInfo));
		}
		public override void FromXml(string value) {
			BeginUpdate();
			try {
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(value);
				XmlElement elem = doc.DocumentElement;
				// A root with no attributes leaves the resource unchanged; the finally still runs
				// EndUpdate.
				if (elem == null || elem.Attributes.Count == 0)
					return;
				XmlDeserializeHelper helper = new XmlDeserializeHelper(elem.Attributes);
				// A missing Id attribute falls back to Empty.Id, giving this resource the wildcard
				// id that MatchIds accepts against anything.
				SetId(helper.DeserializeObject(ResourceSR.Id, typeof(object), Empty.Id));
				Caption = helper.DeserializeString(ResourceSR.Caption, string.Empty);
				Color = helper.DeserializeColor(ResourceSR.Color, Color.Empty);
			} finally {
				EndUpdate(false);
			}
		}
		/// <summary>
		/// Without a storage there is no data manager to ask, so GetRow and GetValue return null
		/// and SetValue does nothing.
		/// </summary>
		public override object GetRow(SchedulerStorage storage) {
			if (storage == null)
				return null;
			return storage.Resources.DataManager.GetObjectRow(this);
		}
		public override object GetValue(SchedulerStorage storage, string columnName) {
			if (storage == null)
				return null;
			return storage.Resources.DataManager.GetObjectValue(this, columnName);
		}
		public override void SetValue(SchedulerStorage storage, string columnName, object val) {
			if (storage == null)
				return;
			storage.Resources.DataManager.SetObjectValue(this, columnName, val);
		}
	}
	#endregion
}
