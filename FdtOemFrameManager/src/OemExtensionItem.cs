// The items an OEM frame manager can give (IFdtOemFrameManager2.GetOemExtensionItem).
namespace PELTELOR.ElreVia.FdtOemFrameManager
{
    public enum OemExtensionItem
    {
        DtmDescription
    }
}
