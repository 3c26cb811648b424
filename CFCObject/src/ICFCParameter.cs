using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A parameter (input with an initial value) of a box.</summary>
    public interface ICFCParameter : ICFCItem
    {
        string Identifier { get; set; }

        object Type { get; set; }

        string Value { get; set; }

        string InitialValue { get; set; }
    }
}
