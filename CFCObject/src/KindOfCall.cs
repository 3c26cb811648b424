using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>What a box calls.</summary>
    public enum KindOfCall
    {
        /// <summary>
        /// The values are numbered from 0 in the order they are declared, so Unknown is the
        /// default, and inserting a value renumbers all the values after it.
        /// </summary>
        Unknown,
        Function,
        FunctionBlock,
        Program,
        Action,
        Method,
        Property,
        GetProperty,
        SetProperty,
        PropertyAccessor,
        Transition,
        Operator,
        BinaryOperation,
        ExpFunction,
        Calculate,
        IEC,
        Macro,
        FunctionBlockAction,
        FunctionBlockMethod,
        LocalFunctionBlockAction,
        LocalFunctionBlockMethod,
        ProgramAction
    }
}
