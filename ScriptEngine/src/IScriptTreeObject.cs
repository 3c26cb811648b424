namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// A node of the project tree that scripts walk: a project or an object in it.
    /// </summary>
    public interface IScriptTreeObject
    {
    }
}
