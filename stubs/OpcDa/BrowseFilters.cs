// Stand-in for the OPC .NET API: what a browse returns.
namespace Opc.Da
{
    public class BrowseFilters
    {
        public int MaxElementsReturned { get; set; }

        public bool ReturnAllProperties { get; set; }

        public bool ReturnPropertyValues { get; set; }
    }
}
