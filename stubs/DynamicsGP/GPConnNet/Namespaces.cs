// Stand-in for the connection library's own namespace, which the add-in imports and takes no member from.
namespace GPConnNet { internal static class NamespaceMarker { } }
