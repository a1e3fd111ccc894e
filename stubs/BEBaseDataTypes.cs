// Stand-in for the BEBaseDataTypes library: WeaponLevelUp.cs names its namespaces in `using`
// lines only, so they need only exist (a namespace is seen through a type in it).
namespace BEBaseDataTypes
{
    internal static class NamespaceMarker { }
}

namespace BEBaseDataTypes.Attributes
{
    internal static class NamespaceMarker { }
}
