/*
 * Keeps a reference to the SymbolConfigObject passed to its constructor in a private field.
 */
namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen {
    using PELTELOR.ElreVia.Utilities;
    using PELTELOR.ElreVia.Core.LanguageModel;
    using PELTELOR.ElreVia.Core;

    public class XmlModelVisitor
    {
        SymbolConfigObject symbolConfigObject;
        public XmlModelVisitor(SymbolConfigObject symbolConfigObject)
        {
            this.symbolConfigObject = symbolConfigObject;
        }
    }
}
