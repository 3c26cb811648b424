// Stand-in for the FDT container (outside code, no package serves it): how the container opens its database.
namespace OEMFDTContainer.Runtime
{
    public enum DataAccessModeEnum
    {
        Default,
        Read,
        ReadWrite,
        dmReadOnly,
        DataAccessMode_Owner
    }
}
