// Stand-in for the IDE platform: an item of the input assistant.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantItem
    {
        string Name { get; }

        /// <summary>The name of the item's type.</summary>
        string Type { get; }

        /// <summary>The items below it (the components of a structured variable).</summary>
        IInputAssistantItem[] GetItems();
    }
}
