using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    public interface ICFCRoutingConnection2 : ICFCRoutingConnection
    {
        ICFCPoint StartPoint { get; set; }

        /// <summary>A locked path is kept when the others are routed again.</summary>
        bool IsLocked { get; set; }
    }
}
