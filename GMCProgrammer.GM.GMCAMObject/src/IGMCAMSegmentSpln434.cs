/*
 * Segment variant that keeps its spline members in an untyped ArrayList.
 */
using PELTELOR.ElreVia.CAMObject;
using System.Collections;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    public interface IGMCAMSegmentSpln434 : IGMCAMSegment
    {
        ArrayList SplineMembers { get; set; }
    }
}
