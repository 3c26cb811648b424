/*
 * Defines a GM segment contract that adds a completion flag and a point setter. An FT variant of
 * it also carries a list of trapezoid values. A separate rotary-knife interface holds a profile
 * list.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CAMObject;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    public interface IGMCAMSegment : ICAMSegment2
    {
        bool IsCompeleted { get; }
        int CodeEditable { get; }

        bool SetPointNotUpdate(ICAMPoint start, ICAMPoint end);
    }

    public interface IGMCAMSegmentFT : IGMCAMSegment
    {
        List<double> TrapezoidData { get; set; }
    }

    /// <summary>
    /// カスタム回転Segment
    /// </summary>
    public interface IGMCAMSegmentRotaryknife
    {
        List<double> Profiles { get; set; }
    } 
}
