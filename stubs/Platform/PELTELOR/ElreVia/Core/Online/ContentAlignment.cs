// Stand-in for the IDE platform: where the content of a service tag starts (a multiple of 4 bytes).
namespace PELTELOR.ElreVia.Core.Online
{
    public enum ContentAlignment
    {
        Align40
    }
}
