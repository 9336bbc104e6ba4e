// Stand-in for the vendor's web libraries: part 005 imports these namespaces and uses none of
// their members, so each holds one empty internal type that makes the namespace exist.
namespace DevExpress.Utils {
    class NamespaceMarker { }
}
namespace DevExpress.Web {
    class NamespaceMarker { }
}
namespace DevExpress.Web.Internal {
    class NamespaceMarker { }
}
