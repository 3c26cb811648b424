// Stand-in for the IDE platform: the compiler's service for the language-model objects (which are excluded from the build).
using System;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILMProviderService
    {
        bool IsExcludedFromBuild(int nProjectHandle, Guid objectGuid);
    }
}
