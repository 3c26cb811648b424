// Stand-in for the FDT container (outside code, no package serves it): the FDT frame application that hosts the DTMs.
namespace OEMFDTContainer.Runtime
{
    public class RuntimeFrame
    {
    }
}
