// Stand-in for the IDE platform: formats the arguments that the input assistant inserts after a call.

namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantArgumentsFormatter
    {
    }
}
