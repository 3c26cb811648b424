// Stand-in for the FDT container (outside code, no package serves it): the events of a topology.
namespace OEMFDTContainer.Runtime
{
    public class TopologyEvents
    {
        public TopologyNodeAddedEventHandler NodeAdded;
    }
}
