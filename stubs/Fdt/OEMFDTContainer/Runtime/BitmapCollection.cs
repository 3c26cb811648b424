// Stand-in for the FDT container (outside code, no package serves it): the bitmaps of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class BitmapCollection
    {
    }
}
