// Stand-in for the IDE platform: an object whose texts are IEC code (a POU, a global variable
// list): the language model reads its declarations from them.
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public interface ILanguageModelProvider
    {
        /// <summary>The declaration first, then the implementation where the object has one.</summary>
        ITextDocument[] GetSourceDocuments();
    }
}
