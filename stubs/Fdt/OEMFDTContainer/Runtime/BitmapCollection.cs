// Stand-in for the FDT container (outside code, no package serves it): the bitmaps of a DTM read from its FDT XML.
namespace OEMFDTContainer.Runtime
{
    public class BitmapCollection
    {
        public BitmapCollection(string fdtXml)
        {
            FDTXml = fdtXml;
        }

        public string FDTXml { get; }
    }
}
