// Stand-in for the IDE platform: how the time stamp of a controller's log entry is given.
namespace PELTELOR.ElreVia.Core.Online
{
    public enum TimeFormat
    {
        Normal,
        HighAccuracy,
        MicroSeconds,
        MilliSeconds,
        NanoSeconds
    }
}
