// Stand-in for the IDE platform: the address of a variable in the controller's memory.
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface IAddressInfo
    {
        int Size { get; }
    }
}
