/*
 * Declares an empty interface that extends IScriptDataElement and adds no members.
 */
namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    public interface IScriptValueDataElement : IScriptDataElement
    {
    }
}
