/*
 * Adds a factory that builds a GM segment from a string type and two GM points.
 */
using PELTELOR.ElreVia.CAMObject;

namespace Lorvolin.GMCProgrammer.GM.GMCAMObject
{
    public interface IGMCAMSegmentManager : ICAMSegmentManager
    {
        IGMCAMSegment CreateGMSegment(string cst, IGMCAMPoint start, IGMCAMPoint end);
    }
}
