// Stand-in for outside DevExpress.Utils namespaces that the code imports but takes no type from.
namespace DevExpress.Utils.Accessibility {
	internal static class NamespaceMarker { }
}
namespace DevExpress.Utils.Win {
	internal static class NamespaceMarker { }
}
namespace DevExpress.Utils.Text.Internal {
	internal static class NamespaceMarker { }
}
namespace DevExpress.Utils.Drawing.Helpers {
	internal static class NamespaceMarker { }
}
