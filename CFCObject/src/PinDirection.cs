using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The role of a pin at its element.</summary>
    public enum PinDirection
    {
        Input,
        Output,
        InOut,
        Local,
        Out,
        Jump,
        Contactpoint,
        ExecutionInput,
        ExecutionPoint,
        InputAndOutput,
        VariableInput
    }
}
