// Stand-in for the IDE platform: the input assistant dialog.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantService
    {
        /// <summary>Shows the input assistant; the text chosen, or null when it was cancelled.</summary>
        string Invoke(IInputAssistantCategory[] categories, IInputAssistantArgumentsFormatter actionFormatter, IInputAssistantArgumentsFormatter functionFormatter, IInputAssistantArgumentsFormatter functionBlockFormatter, IInputAssistantArgumentsFormatter methodFormatter, IInputAssistantArgumentsFormatter programFormatter, int nProjectHandle, System.Guid objectGuid, System.Windows.Forms.Control owner);
    }
}
