namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>
    /// A device of the project as the scripts see it online.
    /// </summary>
    public interface IScriptOnlineDevice
    {
        IExtendedObject<IScriptObject> device { get; }

        void reset_origin();
    }
}
