// Stand-in for the IDE platform: a structured language model that a plug-in added late to a build,
// put into the compile as its text.
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class LateLanguageModel : ILanguageModelProvider
    {
        private readonly ILanguageModel _model;

        internal LateLanguageModel(ILanguageModel model)
        {
            _model = model;
        }

        public ITextDocument[] GetSourceDocuments() => new ITextDocument[] { new TextDocument.TextDocument(new UniqueIdGenerator(), _model.ToString()) };
    }
}
