// Stand-in for the IDE platform: builds the completion list of a text.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IIntelliSenseBuilder
    {
        IInputAssistantCategory[] Categories { get; set; }

        IInputAssistantItem[] GetItems(string stText, int nProjectHandle, System.Guid objectGuid);
    }
}
