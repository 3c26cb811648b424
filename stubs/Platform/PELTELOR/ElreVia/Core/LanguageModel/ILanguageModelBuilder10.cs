// Stand-in for the IDE platform: the language model builder with the library lists of the resolved placeholders.
using System;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelBuilder10 : ILanguageModelBuilder3
    {
        ILMLibraryList CreateLibraryList(Guid libManObjectGuid, string stLibraryId);
    }
}
