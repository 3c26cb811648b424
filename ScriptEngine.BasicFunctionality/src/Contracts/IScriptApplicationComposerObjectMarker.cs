/*
 * Declares IScriptApplicationComposerObjectMarker, an empty interface; implementing it adds no
 * members.
 */
namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    public interface IScriptApplicationComposerObjectMarker
    {
    }
}
