namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// A project as the scripts see it.
    /// </summary>
    public interface IScriptProject : IScriptTreeObject, IBaseObject<IScriptProject>
    {
    }
}
