// Stand-in for the IDE platform: an item of the input assistant that is a variable.
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IVariableInputAssistantItem : IInputAssistantItem
    {
        IVariable Variable { get; }
    }
}
