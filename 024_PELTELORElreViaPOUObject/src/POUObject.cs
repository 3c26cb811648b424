using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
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
    public class POUObject : IPOUObject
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

        public IVarDeclObject Interface { get; }

        public IImplementationObject Implementation { get; set; }

        public CheckFunctionSelection CheckFunction { get; set; }

        public ITextDocument[] GetSourceDocuments()
        {
            List<ITextDocument> documents = new List<ITextDocument> { ((ITextVarDeclObject)Interface).TextDocument };
            ISTImplementationObject st = Implementation as ISTImplementationObject;
            if (st != null)
                documents.Add(st.TextDocument);
            else if (Implementation is ILanguageModelProvider)
                documents.AddRange(((ILanguageModelProvider)Implementation).GetSourceDocuments());
            return documents.ToArray();
        }
    }
}
