using System.Drawing;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A connection that the router found no path for: its two ends, shown as an error.</summary>
    public interface IUnroutableConnection
    {
        Point StartPoint { get; }

        Point EndPoint { get; }

        long ConnectionId { get; }
    }
}
