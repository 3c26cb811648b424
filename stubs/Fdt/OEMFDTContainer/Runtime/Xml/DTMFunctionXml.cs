// Stand-in for the FDT container (outside code, no package serves it): the function list of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMFunctionXml
    {
        public string FDTXml { get; set; }

        public DTMFunction[] Functions { get; set; }
        public DTMStandardFunction[] StandardFunctions { get; set; }
        public DTMFunctionBaseElement[] RootElements { get; set; }
    }
}
