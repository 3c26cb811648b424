using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Declarations as pieces of text, of which those that name other declarations can be followed.</summary>
    public interface IPreCompileUtilities11
    {
        /// <summary>The head of the declaration: "FUNCTION_BLOCK FB_A EXTENDS FB_B", "FUNCTION F : INT".</summary>
        IEnumerable<IAttributedString> GetSignatureDeclarationTokens(ISignature signature, Guid appGuid, ILMPreCompileSet preCompileSet, ISignature scopeSignature);

        /// <summary>"PROPERTY NAME : TYPE".</summary>
        IEnumerable<IAttributedString> GetPropertyDeclarationTokens(IVariable variable, ISignature getter, ISignature setter, ILMPreCompileSet preCompileSet, ISignature scopeSignature);

        IEnumerable<IAttributedString> GetTypeDeclarationTokens(IType type, ILMPreCompileSet preCompileSet, ISignature scopeSignature);

        /// <summary>The expression (none: no piece).</summary>
        IEnumerable<IAttributedString> GetExpressionTokens(IExpression expression, ILMPreCompileSet preCompileSet, ISignature scopeSignature);
    }
}
