// Stand-in for the IDE platform: the input assistant dialog service.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantService
    {
    }
}
