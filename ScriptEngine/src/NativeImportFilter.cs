/*
 * Declares a delegate that takes a name and returns a bool.
 */
namespace PELTELOR.ElreVia.ScriptEngine
{
    public delegate bool NativeImportFilter(string stName);
}
