using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>Delegate to execute a simple piece of code.</summary>
    [ReleasedDelegate] 
    public delegate void PieceOfCode();
}
