// Stand-in for the version-control database's type library: the item's coclass interface.
namespace SourceSafeTypeLib
{
    public interface VSSItem : IVSSItem
    {
        void Share(VSSItem pIItem, string stComment, int iFlags);
    }
}
