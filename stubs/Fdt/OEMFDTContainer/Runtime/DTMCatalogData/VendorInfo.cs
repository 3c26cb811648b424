// Stand-in for the FDT container (outside code, no package serves it): the vendor of a catalogue DTM.
namespace OEMFDTContainer.Runtime.DTMCatalogData
{
    public class VendorInfo
    {
        public string Name { get; set; }
    }
}
