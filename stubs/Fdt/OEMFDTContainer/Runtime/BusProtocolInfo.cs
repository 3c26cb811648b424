// Stand-in for the FDT container (outside code, no package serves it): a bus protocol that a DTM channel supports.
namespace OEMFDTContainer.Runtime
{
    public class BusProtocolInfo
    {
        public string HumanReadableName { get; set; }

        public string FdtUUID { get; set; }
    }
}
