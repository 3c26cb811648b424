// Stand-in for the IDE platform: a category of the input assistant (variables, functions, types, ...).
namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IInputAssistantCategory
    {
    }
}
