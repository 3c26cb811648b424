/*
 * Declares NativeImportResult as a class with no members beyond those of object.
 */
namespace PELTELOR.ElreVia.ScriptEngine
{
    public class NativeImportResult
    {
    }
}
