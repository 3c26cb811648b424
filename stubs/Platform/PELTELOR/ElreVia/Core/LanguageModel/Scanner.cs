// Stand-in for the IDE platform: the scanner of IEC text. It splits lines into identifiers, numbers,
// strings, direct addresses (%IX0.0), operators, pragmas ({...}) and comments ((* *), //).
using System.Collections.Generic;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Scanner : IScanner
    {
        private static readonly string[] s_operators = { ":=", "=>", "..", "<=", ">=", "<>", "**", "^" };

        public Scanner(string stText)
        {
            Document = new PELTELOR.ElreVia.TextDocument.TextDocument(new Objects.UniqueIdGenerator(), stText);
        }

        public Scanner(ITextDocument document)
        {
            Document = document;
        }

        public ITextDocument Document { get; }

        public string GetOperatorText(Operator op) => op == Operator.FB_SEPARATOR ? "." : op.ToString();

        /// <summary>All tokens of the text; comments are kept only when asked.</summary>
        public List<LexToken> Scan(bool bKeepComments)
        {
            List<LexToken> tokens = new List<LexToken>();
            bool bInComment = false;
            LexToken comment = null;
            for (int nLine = 0; nLine < Document.LineCount; nLine++)
            {
                string st = Document.GetLineText(nLine);
                long nId = Document.GetLineId(nLine);
                int i = 0;
                while (i < st.Length)
                {
                    if (bInComment)
                    {
                        int nEnd = st.IndexOf("*)", i, System.StringComparison.Ordinal);
                        comment.Text += (comment.Text.Length > 0 ? " " : "") + (nEnd < 0 ? st.Substring(i) : st.Substring(i, nEnd - i)).Trim();
                        if (nEnd < 0)
                            break;
                        i = nEnd + 2;
                        bInComment = false;
                        if (bKeepComments)
                            tokens.Add(comment);
                        continue;
                    }
                    char c = st[i];
                    LexToken t = new LexToken { Line = nLine, Column = i, LineId = nId };
                    if (char.IsWhiteSpace(c))
                    {
                        i++;
                        continue;
                    }
                    if (c == '(' && i + 1 < st.Length && st[i + 1] == '*')
                    {
                        comment = t;
                        t.Kind = LexTokenKind.Comment;
                        t.Text = string.Empty;
                        bInComment = true;
                        i += 2;
                        continue;
                    }
                    if (c == '/' && i + 1 < st.Length && st[i + 1] == '/')
                    {
                        t.Kind = LexTokenKind.Comment;
                        t.Text = st.Substring(i + 2).Trim();
                        i = st.Length;
                    }
                    else if (char.IsLetter(c) || c == '_')
                    {
                        int j = i;
                        while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '_'))
                            j++;
                        // typed literals such as T#5s or INT#3 are one token
                        if (j < st.Length && st[j] == '#')
                        {
                            j++;
                            while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '_' || st[j] == '.' || st[j] == ':' || st[j] == '-'))
                                j++;
                            t.Kind = LexTokenKind.Number;
                        }
                        else
                            t.Kind = LexTokenKind.Identifier;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else if (char.IsDigit(c))
                    {
                        int j = i;
                        while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '_' || st[j] == '#'
                            || (st[j] == '.' && j + 1 < st.Length && char.IsDigit(st[j + 1]))))
                            j++;
                        t.Kind = LexTokenKind.Number;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else if (c == '\'' || c == '"')
                    {
                        int j = st.IndexOf(c, i + 1);
                        j = j < 0 ? st.Length : j + 1;
                        t.Kind = LexTokenKind.String;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else if (c == '%')
                    {
                        int j = i + 1;
                        while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '.' || st[j] == '*'))
                            j++;
                        t.Kind = LexTokenKind.Address;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else if (c == '{')
                    {
                        int j = st.IndexOf('}', i);
                        j = j < 0 ? st.Length : j + 1;
                        t.Kind = LexTokenKind.Pragma;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else
                    {
                        t.Kind = LexTokenKind.Operator;
                        t.Text = c.ToString();
                        foreach (string op in s_operators)
                            if (string.CompareOrdinal(st, i, op, 0, op.Length) == 0)
                            {
                                t.Text = op;
                                break;
                            }
                        i += t.Text.Length;
                    }
                    if (t.Kind != LexTokenKind.Comment || bKeepComments)
                        tokens.Add(t);
                }
            }
            return tokens;
        }
    }
}
