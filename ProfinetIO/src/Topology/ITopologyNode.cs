using PELTELOR.ElreVia.ProfinetIO.ConfigControls;

namespace PELTELOR.ElreVia.ProfinetIO.Topology
{
    /// <summary>A row of a topology tree: the station's or port's key, and whether it is open.</summary>
    internal interface ITopologyNode
    {
        TopologyNodeKey Key { get; }

        bool Expanded { get; set; }
    }
}
