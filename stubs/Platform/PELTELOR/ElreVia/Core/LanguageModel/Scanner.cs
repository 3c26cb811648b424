// Stand-in for the IDE platform: the scanner of IEC text. It splits lines into identifiers, numbers,
// strings, direct addresses (%IX0.0), operators, pragmas ({...}) and comments ((* *), //). One by one
// (GetNext) it hands out literals as integer, real, boolean (TRUE, FALSE, BOOL#...) or string literals.
using System;
using System.Collections.Generic;
using System.Globalization;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Scanner : IScanner
    {
        private static readonly string[] s_operators = { ":=", "=>", "..", "<=", ">=", "<>", "**", "^" };

        /// <summary>Scans a text of its own; its lines have the ids 1, 2, ... so the same text gives the same positions.</summary>
        public Scanner(string stText)
        {
            string[] lines = stText.Replace("\r\n", "\n").Split('\n');
            long[] ids = new long[lines.Length];
            for (int i = 0; i < ids.Length; i++)
                ids[i] = i + 1;
            Document = new PELTELOR.ElreVia.TextDocument.TextDocument(ids, lines);
        }

        public Scanner(ITextDocument document)
        {
            Document = document;
        }

        public ITextDocument Document { get; }

        public string GetOperatorText(Operator op) => op == Operator.FB_SEPARATOR ? "." : op.IecName();

        public string GetOperatorText(Operator op, bool bUpper) => bUpper ? GetOperatorText(op).ToUpperInvariant() : GetOperatorText(op);

        private static readonly HashSet<string> s_standardFunctions = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
        {
            "ABS", "SQRT", "LN", "LOG", "EXP", "SIN", "COS", "TAN", "ASIN", "ACOS", "ATAN", "EXPT", "MOVE", "SHL", "SHR",
            "ROL", "ROR", "SEL", "MAX", "MIN", "LIMIT", "MUX", "LEN", "LEFT", "RIGHT", "MID", "CONCAT", "INSERT",
            "DELETE", "REPLACE", "FIND", "TRUNC", "ADD", "SUB", "MUL", "DIV", "GT", "GE", "EQ", "NE", "LE", "LT",
        };

        /// <summary>The keywords that begin a POU: operators, as the compiler scans them.</summary>
        private static readonly HashSet<string> s_pouKeywords = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase) { "PROGRAM", "FUNCTION_BLOCK", "FUNCTION" };

        private Queue<LexToken> _pending;

        public void Initialize(string stText)
        {
            _pending = new Queue<LexToken>(new Scanner(stText ?? "").Scan(false));
        }

        /// <summary>The tokens that GetNext has not handed out yet (the parser reads operands from them).</summary>
        internal Queue<LexToken> Pending => _pending ?? (_pending = new Queue<LexToken>(Scan(false)));

        public TokenType GetNext(out IToken token)
        {
            if (Pending.Count == 0)
            {
                token = new ScannerToken(TokenType.EOF, "");
                return TokenType.EOF;
            }
            LexToken t = _pending.Dequeue();
            TokenType type;
            switch (t.Kind)
            {
                case LexTokenKind.Identifier when t.Text.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || t.Text.Equals("FALSE", StringComparison.OrdinalIgnoreCase):
                    type = TokenType.BooleanLiteral;
                    break;
                case LexTokenKind.Identifier:
                    type = s_standardFunctions.Contains(t.Text) ? TokenType.FUNC_FUNCS_AND_ACTIONS : s_pouKeywords.Contains(t.Text) ? TokenType.Operator : TokenType.Identifier;
                    break;
                case LexTokenKind.Number: type = LiteralType(t.Text); break;
                case LexTokenKind.String: type = TokenType.StringLiteral; break;
                case LexTokenKind.Address: type = TokenType.Address; break;
                default: type = t.Text == ":" ? TokenType.Colon : TokenType.Operator; break;
            }
            int nOffset = Document.GetLineStartOffset(t.Line) + t.Column;
            token = new ScannerToken(type, t.Text, nOffset);
            return type;
        }

        private static TokenType LiteralType(string stText)
        {
            string stPrefix = TypePrefix(stText, out string stValue);
            if (stPrefix == "BOOL" || stValue.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || stValue.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return TokenType.BooleanLiteral;
            if (stPrefix != null && !Enum.TryParse(stPrefix, out TypeClass _))
                return TokenType.Number;
            if (stValue.IndexOf('#') < 0 && (stValue.IndexOf('.') >= 0 || stValue.IndexOf('E') >= 0 || stValue.IndexOf('e') >= 0))
                return TokenType.RealLiteral;
            return TokenType.IntegerLiteral;
        }

        /// <summary>The type prefix of a typed literal (INT#5 gives INT), null without one.</summary>
        private static string TypePrefix(string stText, out string stValue)
        {
            int nHash = stText.IndexOf('#');
            stValue = stText;
            if (nHash <= 0 || !char.IsLetter(stText[0]))
                return null;
            stValue = stText.Substring(nHash + 1);
            return stText.Substring(0, nHash).ToUpperInvariant();
        }

        public void GetInteger(IToken token, out ulong nValue, out bool bNarrowing, out Operator op, out bool bOverflow)
        {
            object value = null;
            TypeClass typeClass = TypeClass.NONE;
            new ConverterFromIEC().GetInteger(token.Text, ref value, ref typeClass);
            string stPrefix = TypePrefix(token.Text, out string _);
            op = Operator.NOP;
            if (stPrefix != null)
                Enum.TryParse(stPrefix, out op);
            bNarrowing = false;
            decimal number = value is ulong ? (ulong)value : (long)value;
            nValue = value is ulong ? (ulong)value : unchecked((ulong)(long)value);
            decimal min, max;
            switch (typeClass)
            {
                case TypeClass.SINT: min = sbyte.MinValue; max = sbyte.MaxValue; break;
                case TypeClass.USINT: case TypeClass.BYTE: min = 0; max = byte.MaxValue; break;
                case TypeClass.INT: min = short.MinValue; max = short.MaxValue; break;
                case TypeClass.UINT: case TypeClass.WORD: min = 0; max = ushort.MaxValue; break;
                case TypeClass.DINT: min = int.MinValue; max = int.MaxValue; break;
                case TypeClass.UDINT: case TypeClass.DWORD: min = 0; max = uint.MaxValue; break;
                case TypeClass.LINT: min = long.MinValue; max = long.MaxValue; break;
                default: min = 0; max = ulong.MaxValue; break;
            }
            bOverflow = number < min || number > max;
        }

        public bool GetBoolean(IToken token) => new ConverterFromIEC().GetBoolean(token.Text);

        public void GetReal(IToken token, out double dValue, out Operator op, out bool bOverflow)
        {
            string stPrefix = TypePrefix(token.Text, out string stValue);
            op = Operator.NOP;
            if (stPrefix != null)
                Enum.TryParse(stPrefix, out op);
            dValue = double.Parse(stValue.Replace("_", string.Empty), NumberStyles.Float, CultureInfo.InvariantCulture);
            bOverflow = double.IsInfinity(dValue) || (stPrefix == "REAL" && Math.Abs(dValue) > float.MaxValue);
        }

        public int Match(TokenType type, bool bWhole, out IToken token)
        {
            List<LexToken> tokens = Scan(false);
            token = null;
            if (tokens.Count == 0 || tokens[0].Kind != LexTokenKind.Identifier || (bWhole && tokens.Count != 1))
                return 0;
            token = new ScannerToken(TokenType.Identifier, tokens[0].Text);
            return tokens[0].Text.Length;
        }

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
                            while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '_' || st[j] == '.' || st[j] == ':' || st[j] == '-' || st[j] == '#'))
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
                        // A sign after the exponent letter ends the number here, so 1.5E-3 scans
                        // as the three tokens 1.5E, - and 3. In IEC 61131-3 a real literal may
                        // carry a signed exponent and is one token.
                        while (j < st.Length && (char.IsLetterOrDigit(st[j]) || st[j] == '_' || st[j] == '#'
                            || (st[j] == '.' && j + 1 < st.Length && char.IsDigit(st[j + 1]))))
                            j++;
                        t.Kind = LexTokenKind.Number;
                        t.Text = st.Substring(i, j - i);
                        i = j;
                    }
                    else if (c == '\'' || c == '"')
                    {
                        // The string ends at the very next quote of the same kind, with no escape
                        // handling. IEC 61131-3 treats $' (and $" in a double-quoted string) as an
                        // escaped quote inside the string. So 'it$'s' ends early in this stub: it
                        // gives the string 'it$', the identifier s and an unterminated string '
                        // that runs to the end of the line.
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

        /// <summary>The operator of an operator token: "." is the member access, "(" a call, a keyword
        /// its own operator (PROGRAM is KwPROGRAM); NOP for others.</summary>
        public Operator GetOperator(IToken token)
        {
            Operator op;
            switch (token.Text)
            {
                case ".": return Operator.FB_SEPARATOR;
                case "(": return Operator.Call;
                default: return s_pouKeywords.Contains(token.Text) && System.Enum.TryParse(token.Text.ToUpperInvariant(), out op) ? op : Operator.NOP;
            }
        }
    }
}
