using System;

namespace PELTELOR.ElreVia.ScriptEngine
{
    /// <summary>
    /// One run of a script.
    /// </summary>
    public class ScriptExecutionEventArgs : EventArgs
    {
    }
}
