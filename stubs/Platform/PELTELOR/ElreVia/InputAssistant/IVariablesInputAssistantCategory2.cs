// Stand-in for the IDE platform: the variables category of the input assistant, version 2: a
// variable is offered when the callback takes it, of the type classes given.
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.InputAssistant
{
    public interface IVariablesInputAssistantCategory2 : IVariablesInputAssistantCategory
    {
        Func<IPreCompileContext, ISignature, IVariable, ISignature, ISignature, bool> CallbackVariable { get; set; }

        TypeClass[] typeClasses { get; set; }
    }
}
