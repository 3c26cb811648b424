/*
 * Declares IScriptDeviceConnectorSet as an empty interface with no members to implement.
 */
namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    public interface IScriptDeviceConnectorSet
    {
    }
}
