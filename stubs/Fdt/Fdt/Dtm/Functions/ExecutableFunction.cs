// Stand-in for the FDT container (outside code, no package serves it): a function that a DTM executes.
namespace Fdt.Dtm.Functions
{
    public class ExecutableFunction
    {
    }
}
