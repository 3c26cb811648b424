namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// Marks a script interface as the base interface that extensions of type T extend.
    /// </summary>
    public interface IBaseObject<T> where T : class
    {
    }
}
