// Stand-in for the OPC .NET API: where a browse that returned too many elements goes on (the
// stand-in returns all at once, so there is none).
namespace Opc.Da
{
    public class BrowsePosition
    {
    }
}
