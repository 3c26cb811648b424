// Stand-in for the FDT container (outside code, no package serves it): the user that the container works for.
namespace OEMFDTContainer.Runtime
{
    public class UserInformation
    {
    }
}
