/*
 * Parses the text of a module declaration into a tree of sections and definitions, reporting
 * syntax errors as messages instead of throwing. The parser walks the tokens once and keeps a
 * stack of open entry lists: a SEC line adds a section to the list on top and opens the section's
 * own list, END_SEC closes it, and NAME := VALUE; adds a definition holding the raw value text.
 * Parse does not set a definition's Value.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.ApplicationComposerHelper;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A parsed module declaration, its sections and definitions.</summary>
    public class MDecl : IMDecl
    {
        public class Sec : ISec
        {
            public SecSyn SecSyn { get; set; }

            public IList<IEntry> Entries { get; } = new List<IEntry>();
        }

        public class Def : IDef
        {
            public DefSyn DefSyn { get; set; }

            public object Value { get; set; }
        }

        private class Module : IModule
        {
            public string Name { get; set; }
        }

        public DeclSyn DeclSyn { get; set; }

        public IDecl ImplementedBy { get; set; }

        public IList<IEntry> Entries { get; } = new List<IEntry>();

        /// <summary>
        /// Reads the text: MODULE NAME IMPLEMENTED_BY FB, then sections SEC NAME [: TARGET] ... END_SEC holding
        /// definitions NAME := VALUE; and sections. Syntax errors go to the messages; null when the header is wrong.
        /// </summary>
        public static MDecl Parse(int nProj, System.Guid gdObject, string stText, IList<CMsg> messages)
        {
            List<Core.LanguageModel.LexToken> tokens = new ParserArgs(stText).Tokens as List<Core.LanguageModel.LexToken>;
            int i = 0;
            System.Func<int, LPos> pos = n => new LPos(nProj, gdObject, tokens.Count == 0 ? 0 : tokens[System.Math.Min(n, tokens.Count - 1)].Line, 0);
            System.Func<int, string, bool> isAt = (n, st) => n < tokens.Count && tokens[n].Is(st);
            // Tokens 0 and 2 must be MODULE and IMPLEMENTED_BY and token 3 must exist, so "MODULE
            // M IMPLEMENTED_BY FB" is the shortest accepted header.
            if (!(isAt(0, "MODULE") && tokens.Count > 3 && isAt(2, "IMPLEMENTED_BY")))
            {
                messages.Add(new CMsg(ELogSeverity.Error, "A module declaration begins with MODULE NAME IMPLEMENTED_BY FUNCTION_BLOCK.", pos(0)));
                return null;
            }
            MDecl decl = new MDecl { DeclSyn = new DeclSyn { Pos = pos(0), ModuleName = new Module { Name = tokens[1].Text }, ImplementedBy = tokens[3].Text } };
            i = 4;
            Stack<IList<IEntry>> open = new Stack<IList<IEntry>>();
            // The declaration's own list stays at the bottom of the stack, so definitions outside
            // any section go to decl.Entries.
            open.Push(decl.Entries);
            while (i < tokens.Count)
            {
                int nStart = i;
                if (isAt(i, "END_SEC"))
                {
                    i++;
                    // An extra END_SEC is reported but never pops the bottom list.
                    if (open.Count == 1)
                        messages.Add(new CMsg(ELogSeverity.Error, "END_SEC without SEC.", pos(nStart)));
                    else
                        open.Pop();
                }
                else if (isAt(i, "SEC"))
                {
                    string stName = "";
                    // The section name is every token up to ":" or the end of the SEC line, joined
                    // without spaces: "SEC io.input : dev" gives name "io.input" and target "dev";
                    // without a colon the target stays null.
                    for (i++; i < tokens.Count && tokens[i].Line == tokens[nStart].Line && !tokens[i].Is(":"); i++)
                        stName += tokens[i].Text;
                    string stTarget = null;
                    if (isAt(i, ":"))
                        for (stTarget = "", i++; i < tokens.Count && tokens[i].Line == tokens[nStart].Line; i++)
                            stTarget += tokens[i].Text;
                    Sec sec = new Sec { SecSyn = new SecSyn { Pos = pos(nStart), Name = stName, Target = stTarget } };
                    open.Peek().Add(sec);
                    open.Push(sec.Entries);
                }
                else if (isAt(i + 1, ":="))
                {
                    List<string> value = new List<string>();
                    // The value runs to the next ";", across lines, with its tokens joined by
                    // single spaces: "a+1" becomes "a + 1".
                    for (i += 2; i < tokens.Count && !tokens[i].Is(";"); i++)
                        value.Add(tokens[i].Text);
                    // A missing ';' is reported, but the definition is still added, with
                    // everything up to the end of the text as its value.
                    if (i == tokens.Count)
                        messages.Add(new CMsg(ELogSeverity.Error, "';' expected after '" + tokens[nStart].Text + "'.", pos(nStart)));
                    // Steps past the ";", or past the end of the tokens, which ends the loop.
                    i++;
                    open.Peek().Add(new Def { DefSyn = new DefSyn { Pos = pos(nStart), Name = tokens[nStart].Text, ValueText = string.Join(" ", value) } });
                }
                else
                {
                    messages.Add(new CMsg(ELogSeverity.Error, "Unexpected '" + tokens[i].Text + "'.", pos(nStart)));
                    // Recovery skips the rest of the line that holds the unexpected token, so one
                    // bad line gives one message.
                    for (int nLine = tokens[i].Line; i < tokens.Count && tokens[i].Line == nLine; i++)
                    {
                    }
                }
            }
            // Sections still open at the end get a single message at the last token's line,
            // however many of them are open.
            if (open.Count > 1)
                messages.Add(new CMsg(ELogSeverity.Error, "END_SEC expected.", pos(tokens.Count - 1)));
            return decl;
        }
    }
}
