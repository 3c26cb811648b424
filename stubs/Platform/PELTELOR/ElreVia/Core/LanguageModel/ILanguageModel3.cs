// Stand-in for the IDE platform: a language model that holds a library list per library.
using System.Collections.Generic;
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModel3 : ILanguageModel
    {
        ILMLibraryList LMLibraryList { get; set; }

        IEnumerable<ILMLibraryList2> LMLibraryList2 { get; set; }
    }
}
