// Stand-in for the IDE platform: the edge of a trace packet's trigger.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum TriggerEdge : uint
    {
        Positive = 0,
        Negative = 1,
        Both = 2,
    }
}
