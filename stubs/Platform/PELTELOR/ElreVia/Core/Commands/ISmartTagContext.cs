// Stand-in for the IDE platform: the editor that asks the smart-tag providers for tags.
namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ISmartTagContext
    {
    }
}
