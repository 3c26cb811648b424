// Stand-in for the IDE platform: the input assistant's category of variables.
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IVariablesInputAssistantCategory : IInputAssistantCategory
    {
    }
}
