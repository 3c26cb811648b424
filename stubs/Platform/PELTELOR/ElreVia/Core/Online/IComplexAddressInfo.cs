// Stand-in for the IDE platform: the address of a variable made of several parts.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IComplexAddressInfo
    {
    }
}
