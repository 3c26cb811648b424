using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>How a routed path goes on at a grid point.</summary>
    [Flags]
    public enum PointFlags
    {
        EMPTY = 0,
        /// <summary>
        /// The direction bits combine into the bends below, for example BEND_NE = Top | Right =
        /// 0x06.
        /// </summary>
        Left = 0x01,
        Top = 0x02,
        Right = 0x04,
        Bottom = 0x08,
        JOINT = 0x10,
        /// <summary>
        /// Same value as JOINT, so either name sets and tests the same bit.
        /// </summary>
        Joint = JOINT,
        JOINTCANDIDATE = 0x20,
        TEMP_OBSTACLE = 0x80,
        COLLISION = 0x100,
        CHECKPOINT = 0x200,
        FalseCntrlPt = 0x400,
        BEND_NE = Top | Right,
        BEND_NW = Top | Left,
        BEND_SE = Bottom | Right,
        BEND_SW = Bottom | Left
    }
}
