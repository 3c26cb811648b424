using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.VarDeclObject;

namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>A global variable list kept as declaration text.</summary>
    [TypeGuid("{FFBFA93A-B94D-45fc-A329-229860183B1D}")]
    public class GVLObject : IGVLObject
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

        public IVarDeclObject Interface { get; }

        public ITextDocument[] GetSourceDocuments() => new[] { ((ITextVarDeclObject)Interface).TextDocument };
    }
}
