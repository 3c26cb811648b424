using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The sections that an extension adds to module declarations, and how it reads them.</summary>
    public interface IDeclSpec
    {
        IList<ISecSpec> SecSpecs { get; }

        bool Check(IAnalyzerArgs args, IMDecl mdcl, IMDecl mdclFull);

        IList<IExtensionDeclCreator> DeclCreators { get; }
    }
}
