/*
 * Declares INativeImportHandler as an empty interface with no members to implement.
 */
namespace PELTELOR.ElreVia.ScriptEngine
{
    public interface INativeImportHandler
    {
    }
}
