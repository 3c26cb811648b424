using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.ImplementationObject;
using PELTELOR.ElreVia.STObject;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.POUObject
{
    /// <summary>
    /// A POU (program, function block, function, method): its declaration as text and its
    /// implementation (Structured Text unless another one is set). Both texts get their line ids
    /// from one generator, so a position names its line in either.
    /// </summary>
    [TypeGuid("{6F9DAC99-8DE1-4efc-8465-68AC443B7D08}")]
    public class POUObject : IPOUObject, IObject2, ISupportRefactoring, IFindReplace2
    {
        private readonly IUniqueIdGenerator _idGen = new UniqueIdGenerator();

        public POUObject()
            : this(string.Empty, string.Empty)
        {
        }

        public POUObject(string stDeclaration, string stImplementation)
        {
            Interface = new TextVarDeclObject(_idGen, stDeclaration);
            STImplementationObject st = new STImplementationObject();
            st.TextDocument.SetUniqueIdGenerator(_idGen);
            st.TextDocument.Text = stImplementation;
            Implementation = st;
        }

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        public IUniqueIdGenerator UniqueIdGenerator => _idGen;

        /// <summary>Renames are made in the texts (see the refactoring service).</summary>
        public bool Supports(System.Type operation) => typeof(IRefactoringRenameOperation).IsAssignableFrom(operation);

        public IVarDeclObject Interface { get; }

        /// <summary>The declaration text, as a project or library file stores the POU.</summary>
        [DefaultSerialization("Declaration")]
        private string Declaration
        {
            get { return ((ITextVarDeclObject)Interface).TextDocument.Text; }
            set { ((ITextVarDeclObject)Interface).TextDocument.Text = value; }
        }

        /// <summary>The Structured Text of the implementation (null for another language), as a file stores the POU.</summary>
        [DefaultSerialization("Implementation")]
        private string ImplementationText
        {
            get { return (Implementation as ISTImplementationObject)?.TextDocument.Text; }
            set
            {
                if (value != null && Implementation is ISTImplementationObject st)
                    st.TextDocument.Text = value;
            }
        }

        public IImplementationObject Implementation { get; set; }

        /// <summary>The declaration, then the implementation when it is an embedded object (a chart).</summary>
        public IEmbeddedObject[] EmbeddedObjects => new[] { Interface as IEmbeddedObject, Implementation as IEmbeddedObject }.Where(o => o != null).ToArray();

        public CheckFunctionSelection CheckFunction { get; set; }

        public ITextDocument[] GetSourceDocuments()
        {
            List<ITextDocument> documents = new List<ITextDocument> { ((ITextVarDeclObject)Interface).TextDocument };
            ISTImplementationObject st = Implementation as ISTImplementationObject;
            if (st != null)
                documents.Add(st.TextDocument);
            else if (Implementation is ILanguageModelProvider)
                documents.AddRange(((ILanguageModelProvider)Implementation).GetSourceDocuments());
            else if (Implementation is ILanguageModelSnippetProvider)
            {
                // A body of networks gives its code and its implicit declarations as snippets.
                ILanguageModelSnippetProvider snippets = (ILanguageModelSnippetProvider)Implementation;
                documents.Add(new TextDocument.TextDocument(new UniqueIdGenerator(), snippets.GetImplementationSnippet() ?? string.Empty));
                string stDeclaration = snippets.GetDeclarationSnippet();
                if (stDeclaration != null)
                    documents.Add(new TextDocument.TextDocument(new UniqueIdGenerator(), stDeclaration));
            }
            return documents.ToArray();
        }

        // Find and replace reach the texts of a body that offers them (a body of networks).
        private IFindReplace2 BodyTexts => Implementation as IFindReplace2;

        public SearchableTextBlock[] GetSearchableTextBlocks() => BodyTexts?.GetSearchableTextBlocks() ?? new SearchableTextBlock[0];

        public SearchableTextBlock[] GetSearchableTextBlocks(long nPosition, int nLength) => BodyTexts?.GetSearchableTextBlocks(nPosition, nLength) ?? new SearchableTextBlock[0];

        public void Replace(long nPosition, int nLength, string stReplacement) => BodyTexts?.Replace(nPosition, nLength, stReplacement);

        public string GetPositionText(long nPosition) => BodyTexts?.GetPositionText(nPosition);

        public string GetContentString(ref long nPosition, ref int nLength, bool bWord)
        {
            return BodyTexts == null ? null : BodyTexts.GetContentString(ref nPosition, ref nLength, bWord);
        }
    }
}
