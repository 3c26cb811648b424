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

        /// <summary>The value of a constant expression in the scope of the declaration: a long or a double (null if it is none).</summary>
        object FromConstantExpression(IDecl decl, string stExpr);
    }
}
