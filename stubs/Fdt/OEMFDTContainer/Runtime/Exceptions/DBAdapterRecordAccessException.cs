// Stand-in for the FDT container (outside code, no package serves it): an error of the container.
namespace OEMFDTContainer.Runtime.Exceptions
{
    public class DBAdapterRecordAccessException : System.Exception
    {
    }
}
