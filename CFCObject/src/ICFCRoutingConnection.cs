using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>The routed path of one connection.</summary>
    public interface ICFCRoutingConnection
    {
        long ConnectionId { get; set; }

        /// <summary>The page the path lies on, or null.</summary>
        long? CorrespondingPageId { get; set; }
    }
}
