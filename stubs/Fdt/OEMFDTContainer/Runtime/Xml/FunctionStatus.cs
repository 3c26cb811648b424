// Stand-in for the FDT container (outside code, no package serves it): the status of a DTM function.
namespace OEMFDTContainer.Runtime.Xml
{
    public class FunctionStatus
    {
        public bool IsEnabled { get; set; }
        public bool IsHidden { get; set; }
    }
}
