namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// A library of the library repository as the scripts see it.
    /// </summary>
    public interface IManagedLib
    {
    }
}
