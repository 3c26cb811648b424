/*
 * Exposes only a flag telling whether an object is an explicit connector.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptExplicitConnectorObjectMarker
    {
        bool is_explicit_connector { get; }
    }
}
