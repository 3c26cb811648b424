// Stand-in for the IDE platform: an item chosen in the input assistant.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantItem
    {
    }
}
