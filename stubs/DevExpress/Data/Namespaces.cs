// Stand-in for outside DevExpress.Data namespaces that the code imports but takes no type from.
namespace DevExpress.Data.Filtering {
	internal static class NamespaceMarker { }
}
namespace DevExpress.Data.Filtering.Helpers {
	internal static class NamespaceMarker { }
}
namespace DevExpress.Data.Native {
	internal static class NamespaceMarker { }
}
