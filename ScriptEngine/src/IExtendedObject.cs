namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// A script object as the scripts see it: the object of the base interface that it extends.
    /// </summary>
    public interface IExtendedObject<out T> where T : class
    {
        T BaseObject { get; }
    }
}
