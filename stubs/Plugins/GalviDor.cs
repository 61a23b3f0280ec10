// Stand-in of the GalviDor plug-in namespace: the scripts only name it in a using directive.
namespace GalviDor
{
    static class NamespaceMarker { }
}
