// Stand-in for the IDE platform: an address in a memory area of the controller.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAbsoluteAddressInfo : IAddressInfo
    {
        int Area { get; }

        int Offset { get; }

        byte BitOffset { get; }

        int Size { get; }
    }
}
