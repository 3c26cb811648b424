// Stand-in for the IDE platform: an editor into which the input assistant inserts.

namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantTarget
    {
    }
}
