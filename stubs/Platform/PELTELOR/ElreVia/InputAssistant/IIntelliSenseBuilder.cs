// Stand-in for the IDE platform: the builder of completion lists.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IIntelliSenseBuilder
    {
    }
}
