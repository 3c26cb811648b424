// Stand-in for the IDE platform: the precompiled signatures of a project, as stored in a compiled library.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMPreCompileSet
    {
        IEnumerable<ISignature4> AllSignaturesFlat { get; }
    }
}
