// Stand-in for the IDE platform: an item of the input assistant (version 2).
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantItem2 : IInputAssistantItem
    {
        string Comment { get; }

        System.Drawing.Icon Icon { get; }
    }
}
