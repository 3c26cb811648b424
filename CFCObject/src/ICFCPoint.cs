/*
 * One grid point of a routed path, with its flags and whether it is a joint or a control point;
 * ToPoint returns it as a System.Drawing.Point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A grid point of a routed connection.</summary>
    public interface ICFCPoint
    {
        int X { get; set; }

        int Y { get; set; }

        PointFlags Flags { get; set; }

        bool IsJoint { get; set; }

        bool IsControlpoint { get; set; }

        Point ToPoint();
    }
}
