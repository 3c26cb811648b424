using System.Collections.Generic;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A module declaration: its header and its sections.</summary>
    public interface IMDecl
    {
        DeclSyn DeclSyn { get; }

        /// <summary>The function block that implements the module.</summary>
        IDecl ImplementedBy { get; }

        IList<IEntry> Entries { get; }
    }
}
