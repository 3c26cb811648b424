using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCItem4 : ICFCItem3
    {
        /// <summary>Whether the item takes part in the execution order.</summary>
        bool HasExecutionOrder { get; }
    }
}
