using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A straight piece of one or more routed paths.</summary>
    public interface ICFCLineSegment
    {
        ICFCPoint StartPoint { get; }

        ICFCPoint EndPoint { get; }

        System.Windows.Forms.Orientation Orientation { get; }

        IEnumerable<ICFCRoutingConnection> ExistingConnections { get; }
    }
}
