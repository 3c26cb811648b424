using System;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>Finds the declarations of an application and what they implement.</summary>
    public interface ICompileInfo3
    {
        /// <summary>The declaration of the name in the application (null if there is none).</summary>
        IDecl FindDeclaration(int nProj, Guid gdApp, string stName);

        /// <summary>Whether the declaration implements the interface, directly or through the interfaces it extends.</summary>
        bool ImplementsInterface(IDecl decl, IDecl itf);
    }
}
