using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The texts of a parameter set: names and descriptions, each under a namespace and an id, with
    /// the text to show when the table has none of its own.
    /// </summary>
    [ReleasedInterface]
    public interface IStringTable
    {
        IStringRef CreateStringRef(string stNamespace, string stIdentifier, string stDefault);

        /// <summary>The text of that identifier in the namespace; false and the default when the table has none.</summary>
        bool ResolveString(string stNamespace, string stIdentifier, string stDefault, out string stResult);
    }
}
