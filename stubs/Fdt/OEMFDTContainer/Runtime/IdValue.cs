// Stand-in for the FDT container (outside code, no package serves it): an identification value of a scanned device.
namespace OEMFDTContainer.Runtime
{
    public class IdValue
    {
        public string Value { get; set; }
    }
}
