using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>An implementation object that keeps the routed paths of its connections.</summary>
    public interface ICFCRoutingImplementationObject : ICFCImplementationObject
    {
        ICFCConnectionPathTable RoutingPaths { get; set; }
    }
}
