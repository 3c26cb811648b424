// Stand-in for the FDT container (outside code, no package serves it): the events of a database record (second version).
namespace OEMFDTContainer.Runtime
{
    public class DBRecordEvents2 : DBRecordEvents
    {
    }
}
