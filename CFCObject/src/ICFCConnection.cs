using System;
using System.Collections.Generic;
using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A connection from an output pin to an input pin.</summary>
    public interface ICFCConnection : ICFCItem
    {
        long SourcePinId { get; set; }

        long DestinationPinId { get; set; }

        ICFCPin SourcePin { get; set; }

        ICFCPin DestinationPin { get; set; }

        string GetExpression(int nIndex);
    }
}
