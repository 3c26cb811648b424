// Stand-in for the FDT container (outside code, no package serves it): a DTM record of the database (second version).
namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMRecord2
    {
    }
}
