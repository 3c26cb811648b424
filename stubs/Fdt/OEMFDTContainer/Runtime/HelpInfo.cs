// Stand-in for the FDT container (outside code, no package serves it): a help document of a DTM.
namespace OEMFDTContainer.Runtime
{
    public class HelpInfo
    {
    }
}
