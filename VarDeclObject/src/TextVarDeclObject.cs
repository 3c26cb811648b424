/*
 * Holds a POU's declaration part as a text document and adds variables to it. SectionKeyword maps
 * a scope to its section keyword. Declare builds a header from that keyword and the set flags, and
 * formats the variable's line. It inserts that line before the closing END_VAR of the first
 * section whose header matches, or appends a new section at the end. The snippet methods return
 * the declaration text and an empty implementation.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.VarDeclObject
{
    /// <summary>
    /// A declaration part kept as text. Declare puts the new line before the END_VAR of the first
    /// section of the scope and flags, or adds such a section at the end.
    /// </summary>
    public class TextVarDeclObject : ITextVarDeclObject, ILanguageModelSnippetProvider
    {
        public TextVarDeclObject(IUniqueIdGenerator idGen, string stText)
        {
            TextDocument = new TextDocument.TextDocument(idGen, stText);
        }

        public ITextDocument TextDocument { get; }

        /// <summary>The POU that holds the declaration.</summary>
        public IObject OwnerObject { get; set; }

        public IMetaObject MetaObject { get; set; }

        public bool CanRename => false;

        public string GetDeclarationSnippet() => TextDocument.Text;

        /// <summary>A declaration holds no statements.</summary>
        public string GetImplementationSnippet() => string.Empty;

        public static string SectionKeyword(VarDeclarationScope scope)
        {
            switch (scope)
            {
                case VarDeclarationScope.Input: return "VAR_INPUT";
                case VarDeclarationScope.Output: return "VAR_OUTPUT";
                case VarDeclarationScope.InOut: return "VAR_IN_OUT";
                case VarDeclarationScope.Temp: return "VAR_TEMP";
                case VarDeclarationScope.Static: return "VAR_STAT";
                case VarDeclarationScope.Global: return "VAR_GLOBAL";
                // Any other scope value opens a plain VAR section.
                default: return "VAR";
            }
        }

        public void Declare(IVarDeclaration declaration)
        {
            string stHeader = SectionKeyword(declaration.Scope);
            // Flags are added in this fixed order, so Constant and Retain together always give
            // "VAR CONSTANT RETAIN".
            foreach (VarDeclarationFlags flag in new[] { VarDeclarationFlags.Constant, VarDeclarationFlags.Retain, VarDeclarationFlags.Persistent })
                if ((declaration.Flags & flag) != 0)
                    stHeader += " " + flag.ToString().ToUpperInvariant();
            // Example: name "nCount", address "%MW0", type "INT", init "5" and comment "count"
            // give a tab followed by "nCount AT %MW0 : INT := 5; // count".
            string stLine = "\t" + declaration.Name
                + (string.IsNullOrEmpty(declaration.Address) ? "" : " AT " + declaration.Address)
                + " : " + declaration.Type
                + (string.IsNullOrEmpty(declaration.InitValue) ? "" : " := " + declaration.InitValue) + ";"
                + (string.IsNullOrEmpty(declaration.Comment) ? "" : " // " + declaration.Comment);
            bool bInSection = false;
            for (int i = 0; i < TextDocument.LineCount; i++)
            {
                string st = TextDocument.GetLineText(i).Trim();
                // Runs of whitespace collapse to one space and letters go to upper case, so "var
                // constant" matches "VAR CONSTANT"; a header line with anything more, such as a
                // trailing comment, does not match.
                string stWords = string.Join(" ", st.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).ToUpperInvariant();
                if (stWords == stHeader)
                    bInSection = true;
                else if (bInSection && stWords.StartsWith("END_VAR", StringComparison.Ordinal))
                {
                    // The line goes just before the first END_VAR after the matched header, at
                    // that line's start, so it becomes the last line of the section.
                    TextDocument.Insert(TextDocument.GetLineStartOffset(i), stLine + "\n");
                    return;
                }
            }
            string stText = TextDocument.Text;
            // No section matched: a newline is added first only when the text is non-empty and
            // lacks a trailing one, and nothing follows the new END_VAR.
            TextDocument.Insert(TextDocument.Length, (stText.Length == 0 || stText.EndsWith("\n") ? "" : "\n") + stHeader + "\n" + stLine + "\nEND_VAR");
        }
    }
}
