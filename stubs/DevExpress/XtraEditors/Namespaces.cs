// Stand-in for outside DevExpress.XtraEditors namespaces that the code imports but takes no type from.
namespace DevExpress.XtraEditors.DXErrorProvider {
	internal static class NamespaceMarker { }
}
namespace DevExpress.XtraEditors.Portable {
	internal static class NamespaceMarker { }
}
namespace DevExpress.XtraEditors.Displaying {
	internal static class NamespaceMarker { }
}
namespace DevExpress.XtraEditors.Controls.Design {
	internal static class NamespaceMarker { }
}
namespace DevExpress.XtraEditors.Controls.Utils {
	internal static class NamespaceMarker { }
}
