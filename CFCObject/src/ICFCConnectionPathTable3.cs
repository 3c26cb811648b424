using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCConnectionPathTable3 : ICFCConnectionPathTable2
    {
        ICFCRoutingConnection GetConnection(long connectionId);

        /// <summary>Removes the points of the paths of the given connections.</summary>
        void ClearConnectionPoints(IEnumerable<ICFCRoutingConnection> connections);
    }
}
