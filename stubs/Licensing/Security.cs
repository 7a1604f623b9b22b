// Stands in for the Radev.Licensing.Security namespace, which frmRegisterSoftware imports but
// whose members it does not call; this type only makes the namespace exist.
namespace Radev.Licensing.Security
{
    internal static class NamespaceMarker
    {
    }
}
