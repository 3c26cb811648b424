using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>A global variable list kept as declaration text.</summary>
    [TypeGuid("{FFBFA93A-B94D-45fc-A329-229860183B1D}")]
    public class GVLObject : IGVLObject, ISupportRefactoring
    {
        public GVLObject()
            : this(string.Empty)
        {
        }

        public GVLObject(string stDeclaration)
        {
            Interface = new TextVarDeclObject(new UniqueIdGenerator(), stDeclaration);
        }

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => true;

        /// <summary>Renames are made in the texts (see the refactoring service).</summary>
        public bool Supports(System.Type operation) => typeof(IRefactoringRenameOperation).IsAssignableFrom(operation);

        public IVarDeclObject Interface { get; }

        /// <summary>The declaration text, as a project or library file stores the list.</summary>
        [DefaultSerialization("Declaration")]
        private string Declaration
        {
            get { return ((ITextVarDeclObject)Interface).TextDocument.Text; }
            set { ((ITextVarDeclObject)Interface).TextDocument.Text = value; }
        }

        public ITextDocument[] GetSourceDocuments() => new[] { ((ITextVarDeclObject)Interface).TextDocument };
    }
}
