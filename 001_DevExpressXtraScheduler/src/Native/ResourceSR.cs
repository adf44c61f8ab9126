/*
 * Holds the string names of the resource XML element and its attributes, used by Resource
 * serialization.
 */
namespace DevExpress.XtraScheduler.Native {
	#region ResourceSR
	public sealed class ResourceSR {
		public const string XmlElementName = "Resource";
		public const string Caption = "Caption";
		public const string Color = "Color";
		public const string Id = "Id";
	}
	#endregion
}
