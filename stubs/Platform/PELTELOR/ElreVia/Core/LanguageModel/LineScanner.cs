// Stand-in for the IDE platform: the line scanner. Each character of a line belongs to one token:
// keywords come as OPERATOR (as the editor colours them), literals by their kind, comments (also
// one that goes on over lines), pragmas, whitespace; what the scanner cannot read is UNKNOWN.
using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class LineScanner : ILineScanner
    {
        private sealed class Context : ILineScannerContext
        {
            public bool InComment { get; set; }
        }

        private sealed class LineToken : ILineScannerToken
        {
            public LineToken(TokenType type, int nOffset, int nLength)
            {
                Type = type;
                LineOffset = nOffset;
                Length = nLength;
            }

            public TokenType Type { get; }

            public int LineOffset { get; }

            public int Length { get; }
        }

        private static readonly HashSet<string> s_keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "PROGRAM", "END_PROGRAM", "FUNCTION", "END_FUNCTION", "FUNCTION_BLOCK", "END_FUNCTION_BLOCK", "METHOD", "END_METHOD", "ACTION", "END_ACTION",
            "PROPERTY", "END_PROPERTY", "INTERFACE", "END_INTERFACE", "EXTENDS", "IMPLEMENTS", "VAR", "VAR_INPUT", "VAR_OUTPUT", "VAR_IN_OUT", "VAR_GLOBAL",
            "VAR_TEMP", "VAR_STAT", "VAR_CONFIG", "VAR_ACCESS", "VAR_EXTERNAL", "END_VAR", "CONSTANT", "RETAIN", "PERSISTENT", "AT", "TYPE", "END_TYPE",
            "STRUCT", "END_STRUCT", "ARRAY", "OF", "POINTER", "REFERENCE", "TO", "IF", "THEN", "ELSIF", "ELSE", "END_IF", "CASE", "END_CASE", "FOR", "BY",
            "DO", "END_FOR", "WHILE", "END_WHILE", "REPEAT", "UNTIL", "END_REPEAT", "RETURN", "EXIT", "CONTINUE", "AND", "OR", "XOR", "NOT", "MOD",
        };

        public ILineScannerContext ScanLine(IScanner scanner, string stLine, ILineScannerContext context, bool bWithWhitespace, out ILineScannerToken[] tokens)
        {
            List<ILineScannerToken> list = new List<ILineScannerToken>();
            int nStart = 0;
            if (context != null && context.InComment)
            {
                int nEnd = stLine.IndexOf("*)", StringComparison.Ordinal);
                nStart = nEnd < 0 ? stLine.Length : nEnd + 2;
                list.Add(new LineToken(TokenType.COMMENT, 0, nStart));
                if (nEnd < 0)
                {
                    tokens = list.ToArray();
                    return new Context { InComment = true };
                }
            }
            int nDone = nStart;
            foreach (LexToken t in new Scanner(stLine.Substring(nStart)).Scan(true))
            {
                int nOffset = nStart + t.Column;
                int nLength = t.Kind == LexTokenKind.Comment ? CommentLength(stLine, nOffset) : t.Text.Length;
                Gap(list, stLine, nDone, nOffset);
                list.Add(new LineToken(TypeOf(t), nOffset, nLength));
                nDone = nOffset + nLength;
            }
            int nOpen = stLine.IndexOf("(*", nDone, StringComparison.Ordinal);
            bool bInComment = nOpen >= 0;
            Gap(list, stLine, nDone, bInComment ? nOpen : stLine.Length);
            if (bInComment)
                list.Add(new LineToken(TokenType.COMMENT, nOpen, stLine.Length - nOpen));
            tokens = list.ToArray();
            return new Context { InComment = bInComment };
        }

        /// <summary>The length of the comment at the offset: to its "*)" or to the end of the line.</summary>
        private static int CommentLength(string stLine, int nOffset)
        {
            if (stLine.Substring(nOffset).StartsWith("//", StringComparison.Ordinal))
                return stLine.Length - nOffset;
            int nEnd = stLine.IndexOf("*)", nOffset + 2, StringComparison.Ordinal);
            return (nEnd < 0 ? stLine.Length : nEnd + 2) - nOffset;
        }

        /// <summary>What lies between two tokens: whitespace, or UNKNOWN for what the scanner skipped.</summary>
        private static void Gap(List<ILineScannerToken> list, string stLine, int nFrom, int nTo)
        {
            if (nTo > nFrom)
                list.Add(new LineToken(stLine.Substring(nFrom, nTo - nFrom).Trim().Length == 0 ? TokenType.WHITESPACE : TokenType.UNKNOWN, nFrom, nTo - nFrom));
        }

        private static TokenType TypeOf(LexToken t)
        {
            switch (t.Kind)
            {
                case LexTokenKind.Identifier:
                    TypeClass tc;
                    if (t.Is("TRUE") || t.Is("FALSE"))
                        return TokenType.BOOLEAN;
                    return s_keywords.Contains(t.Text) || (Enum.TryParse(t.Text.ToUpperInvariant(), out tc) && tc != TypeClass.NONE && tc <= TypeClass.LTIME) ? TokenType.OPERATOR : TokenType.IDENTIFIER;
                case LexTokenKind.Number:
                    string stPrefix = t.Text.Contains("#") ? t.Text.Substring(0, t.Text.IndexOf('#')).ToUpperInvariant() : string.Empty;
                    switch (stPrefix)
                    {
                        case "T": case "TIME": return TokenType.TIME;
                        case "LTIME": return TokenType.LTIME;
                        case "D": case "DATE": return TokenType.DATE;
                        case "DT": case "DATE_AND_TIME": return TokenType.DATE_AND_TIME;
                        case "TOD": case "TIME_OF_DAY": return TokenType.TIME_OF_DAY;
                    }
                    return t.Text.Contains(".") ? TokenType.REAL : TokenType.INTEGER;
                case LexTokenKind.String: return t.Text.StartsWith("\"") ? TokenType.DOUBLE_BYTE_STRING : TokenType.SINGLE_BYTE_STRING;
                case LexTokenKind.Comment: return t.Text.StartsWith("/") ? TokenType.DOCUMENT_COMMENT : TokenType.COMMENT;
                case LexTokenKind.Pragma: return TokenType.PRAGMA;
                case LexTokenKind.Address: return TokenType.DIRECT_VARIABLE;
                default: return TokenType.OPERATOR;
            }
        }
    }
}
