// Stand-in for the FDT container (outside code, no package serves it): a function element of a DTM.
namespace OEMFDTContainer.Runtime.Xml
{
    public class DTMFunctionElement : DTMFunctionBaseElement
    {
        public int FunctionID { get; set; }
        public string Name { get; set; }
        public bool HasGUI { get; set; }
        public bool IsPrintable { get; set; }
    }
}
