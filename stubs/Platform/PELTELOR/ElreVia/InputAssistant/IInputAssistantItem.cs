// Stand-in for the IDE platform: an item of the input assistant.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantItem
    {
        string Name { get; }
    }
}
