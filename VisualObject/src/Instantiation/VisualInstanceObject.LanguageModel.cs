using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
    /// <summary>The registration code of the instantiated visualisation, as the platform's compiler reads texts.</summary>
    public partial class VisualInstanceObject
    {
        public ITextDocument[] GetSourceDocuments()
        {
            string stLanguageModel = GetLanguageModel();
            return stLanguageModel.Length == 0 ? new ITextDocument[0] : VisualObject.SourceDocuments(stLanguageModel);
        }
    }
}
