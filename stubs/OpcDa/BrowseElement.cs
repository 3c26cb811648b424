// Stand-in for the OPC .NET API: a branch or item of a server's address space.
namespace Opc.Da
{
    public class BrowseElement
    {
        public string Name { get; set; }

        public string ItemName { get; set; }

        public bool HasChildren { get; set; }

        public bool IsItem { get; set; }
    }
}
