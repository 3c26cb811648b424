// Stand-in for the FDT container (outside code, no package serves it): a user interface function of a DTM.
namespace Fdt.Dtm.Functions
{
    public class UiFunction : ExecutableFunction
    {
    }
}
