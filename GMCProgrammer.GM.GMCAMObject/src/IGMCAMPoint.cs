/*
 * Extends the ELREVIA cam point with automatic flags, X and Y completion flags, and a tag for the
 * point's role in a segment.
 */
using PELTELOR.ElreVia.CAMObject;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    [PELTELOR.ElreVia.Core.Components.ReleasedInterface]
    public interface IGMCAMPoint : ICAMPoint2 
    {
        bool IsYautomatic { get; set; }
        bool IsVautomatic { get; set; }
        bool IsAautomatic { get; set; }
        bool IsJautomatic { get; set; }
        bool IsXCompleted { get; set; }
        bool IsYCompleted { get; set; }
        PointTypeOfSegment PointTypeOfSegment { get; set; }
    }

    public enum PointTypeOfSegment
    {
        Start,
        End,
        TypeChang,
        Unknown,
        /// <summary>
        /// START and END are aliases that hold the same values as Start and End, so they compare
        /// equal.
        /// </summary>
        START = Start,
        END = End,
        TrapezoidData
    } 
}
