// Stand-in for the FDT container (outside code, no package serves it): the roles of a container user.
namespace OEMFDTContainer.Runtime
{
    public enum UserRoleEnum
    {
        Observer,
        Operator,
        Maintenance,
        Engineer,
        Admin,
        Administrator
    }
}
