// Stand-in for the IDE platform: the language model manager with the code last downloaded.
using System;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelManager2 : ILanguageModelManager
    {
        /// <summary>The compile context of the code last downloaded to the controller; null before a download.</summary>
        ICompileContext GetReferenceContextIfAvailable(Guid applicationGuid);
    }
}
