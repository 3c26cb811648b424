// Stand-in for the OPC .NET API: names an item or branch of a server's address space.
namespace Opc.Dx
{
    public class ItemIdentifier
    {
        public ItemIdentifier(string stItemName)
        {
            ItemName = stItemName ?? string.Empty;
        }

        public string ItemName { get; }
    }
}
