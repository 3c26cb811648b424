// Stand-in for the IDE platform: a gateway through which the online layer reaches controllers (named
// by the device communication editor's gateway selectors).
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IGateway
    {
    }
}
