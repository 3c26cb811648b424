/*
 * Builds the pieces of declaration headers, types and expressions as attributed strings. Each
 * piece is either plain text or an expression piece that is marked available when a signature of
 * that name exists in the precompile set. Name parses the text into an expression and asks Find,
 * which compares only the last dotted part with the signatures' names, ignoring case. A set that
 * is not an IPreCompileContext finds nothing, so every name piece is then unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    public partial class PreCompileUtilities : IPreCompileUtilities11
    {
        private class PlainText : IPlainTextAttributedString
        {
            public PlainText(string stText) => Text = stText;

            public string Text { get; }
        }

        private class ExpressionText : IExpressionAttributedString
        {
            public ExpressionText(IExpression expression, bool bAvailable)
            {
                Expression = expression;
                Available = bAvailable;
            }

            /// <summary>
            /// The text is the expression's own rendering, not the string that was passed to Name.
            /// </summary>
            public string Text => Expression.ToString();

            public IExpression Expression { get; }

            public bool Available { get; }
        }

        /// <summary>The keywords of the declarations (the operator enumeration has other names for the same values).</summary>
        private static readonly Dictionary<Operator, string> s_keywords = new Dictionary<Operator, string>
        {
            { Operator.PROGRAM, "PROGRAM" }, { Operator.FUNCTION_BLOCK, "FUNCTION_BLOCK" }, { Operator.FUNCTION, "FUNCTION" }, { Operator.METHOD, "METHOD" },
            { Operator.ACTION, "ACTION" }, { Operator.PROPERTY, "PROPERTY" }, { Operator.TYPE, "TYPE" }, { Operator.VAR_GLOBAL, "VAR_GLOBAL" },
        };

        public IEnumerable<IAttributedString> GetSignatureDeclarationTokens(ISignature signature, Guid appGuid, ILMPreCompileSet preCompileSet, ISignature scopeSignature)
        {
            string stKeyword;
            // An operator missing from the table falls back to its enumeration name. The header
            // starts as, for example, "FUNCTION_BLOCK FB_Motor".
            if (!s_keywords.TryGetValue(signature.POUType, out stKeyword))
                stKeyword = signature.POUType.ToString();
            List<IAttributedString> tokens = new List<IAttributedString> { new PlainText(stKeyword + " " + signature.OrgName) };
            Signature sig = signature as Signature;
            // Only a Signature carries a base and a return type; other ISignature implementations
            // give the keyword and name alone.
            if (!string.IsNullOrEmpty(sig?.Extends))
            {
                tokens.Add(new PlainText(" EXTENDS "));
                tokens.Add(Name(sig.Extends, preCompileSet));
            }
            // A return type of class NONE is left out, like a missing one.
            if (sig?.ReturnType != null && sig.ReturnType.Class != TypeClass.NONE)
            {
                tokens.Add(new PlainText(" : "));
                tokens.AddRange(GetTypeDeclarationTokens(sig.ReturnType, preCompileSet, scopeSignature));
            }
            return tokens;
        }

        public IEnumerable<IAttributedString> GetPropertyDeclarationTokens(IVariable variable, ISignature getter, ISignature setter, ILMPreCompileSet preCompileSet, ISignature scopeSignature)
        {
            // Gives, for example, "PROPERTY Speed : " followed by the type's pieces.
            return new IAttributedString[] { new PlainText("PROPERTY " + variable.OrgName + " : ") }.Concat(GetTypeDeclarationTokens(variable.Type, preCompileSet, scopeSignature));
        }

        /// <summary>A user-defined type (also as an array's element or a pointer's target) is an expression of its name.</summary>
        public IEnumerable<IAttributedString> GetTypeDeclarationTokens(IType type, ILMPreCompileSet preCompileSet, ISignature scopeSignature)
        {
            DeclaredType declared = type as DeclaredType;
            if (declared == null)
                return new IAttributedString[] { new PlainText(type?.ToString() ?? string.Empty) };
            if (declared.Class == TypeClass.Userdef)
                return new[] { Name(declared.Name, preCompileSet) };
            if (declared.BaseType != null && declared.BaseType.Class == TypeClass.Userdef)
            {
                // The base type's name is cut off the end of the rendering. "ARRAY [0..9] OF
                // ST_Data" becomes the plain "ARRAY [0..9] OF " and a name piece for ST_Data,
                // which requires the rendering to end with that name.
                string stText = declared.ToString();
                return new[] { new PlainText(stText.Substring(0, stText.Length - declared.BaseType.Name.Length)), Name(declared.BaseType.Name, preCompileSet) };
            }
            return new IAttributedString[] { new PlainText(declared.ToString()) };
        }

        /// <summary>An expression that names a declaration of the set (an enumeration's value: its type) can be followed; others are plain text.</summary>
        public IEnumerable<IAttributedString> GetExpressionTokens(IExpression expression, ILMPreCompileSet preCompileSet, ISignature scopeSignature)
        {
            if (expression == null)
                return Enumerable.Empty<IAttributedString>();
            string stText = expression.ToString();
            // Only the part before the first dot is looked up. When E_Color is found,
            // "E_Color.Red" becomes a name piece for E_Color plus the plain text ".Red"; otherwise
            // it is one plain piece.
            string stFirst = stText.Split('.')[0].Trim();
            if (Find(stFirst, preCompileSet) != null)
                return new[] { Name(stFirst, preCompileSet) }.Concat(stFirst.Length < stText.Length ? new[] { new PlainText(stText.Substring(stFirst.Length)) } : new IAttributedString[0]);
            return new[] { new PlainText(stText) };
        }

        private static IAttributedString Name(string stName, ILMPreCompileSet preCompileSet) => new ExpressionText(ExpressionParser.Parse(stName), Find(stName, preCompileSet) != null);

        private static ISignature Find(string stName, ILMPreCompileSet preCompileSet)
        {
            // LastIndexOf gives -1 for an undotted name, so the whole name is compared. The first
            // matching signature wins.
            string stLast = stName.Substring(stName.LastIndexOf('.') + 1);
            return (preCompileSet as IPreCompileContext)?.AllSignatures.FirstOrDefault(s => string.Equals(s.OrgName, stLast, StringComparison.OrdinalIgnoreCase));
        }
    }
}
