/*
 * Offers the value types a module definition can have; each is a DefType that wraps a function
 * reading tokens from the parser arguments. Take consumes a token only when it is accepted,
 * advancing args.Index by one, so a refused token stays in place. DefType.Parse succeeds only when
 * the function returns a non-null value and PH.ParseEOI then also returns true.
 */
using System;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>The composer's types of definition values, each a parse of the value's tokens.</summary>
    public class DefTypes : IDefTypeFactory2
    {
        private class DefType : IDefType
        {
            private readonly Func<IParserArgs, object> _parse;

            public DefType(string stName, Func<IParserArgs, object> parse)
            {
                DisplayName = stName;
                _parse = parse;
            }

            public string DisplayName { get; }

            public bool Parse(IParserArgs args, out object val)
            {
                val = _parse(args);
                // Because of the &&, PH.ParseEOI is not called when the read returned null; val
                // keeps the read value even when that check fails.
                return val != null && PH.ParseEOI(args);
            }
        }

        private class TextRef : ITextRef
        {
            public string TextlistName { get; set; }

            public string Id { get; set; }

            public override string ToString() => TextlistName + "." + Id;
        }

        private class InstanceAccess : IInstanceAccess
        {
            public string Variable { get; set; }

            public string Text { get; set; }

            public override string ToString() => Text;
        }

        private static LexToken Take(IParserArgs args, Func<LexToken, bool> accept)
        {
            LexToken t = PH.Peek(args);
            if (t == null || !accept(t))
                return null;
            // The index moves only after the token has been accepted.
            args.Index++;
            return t;
        }

        /// <summary>
        /// TRUE and FALSE are kept out of identifiers, so they can only be read as the boolean
        /// flag.
        /// </summary>
        private static bool IsId(LexToken t) => t.Kind == LexTokenKind.Identifier && !t.Is("TRUE") && !t.Is("FALSE");

        public IDefType GetDefTypeId() => new DefType("Identifier", args => Take(args, IsId)?.Text);

        public IDefType GetDefTypeTextListEntry() => new DefType("Text list entry", args =>
        {
            LexToken list = Take(args, IsId);
            // A text list entry needs three tokens, list name, "." and entry: "Msgs.12" gives
            // TextlistName "Msgs" and Id "12".
            if (list == null || Take(args, t => t.Is(".")) == null)
                return null;
            LexToken id = Take(args, t => t.Kind == LexTokenKind.Identifier || t.Kind == LexTokenKind.Number);
            return id == null ? null : new TextRef { TextlistName = list.Text, Id = id.Text };
        });

        public IDefType GetDefTypeTimeLiteral() => new DefType("Time literal", args =>
        {
            // Accepts a number token with a '#' after its first character and a T in the part
            // before it, as in "T#5s" or "TIME#5s"; "16#FF" is refused because "16" has no T.
            LexToken t = Take(args, x => x.Kind == LexTokenKind.Number && x.Text.IndexOf('#') > 0 && x.Text.Split('#')[0].ToUpperInvariant().Contains("T"));
            return t?.Text;
        });

        public IDefType GetDefTypeStringLiteral() => new DefType("String literal", args =>
        {
            LexToken t = Take(args, x => x.Kind == LexTokenKind.String && x.Text.Length >= 2);
            // Drops the first and last characters, the quotes: "'abc'" gives "abc".
            return t?.Text.Substring(1, t.Text.Length - 2);
        });

        public IDefType GetDefTypeBoolFlag() => new DefType("TRUE or FALSE", args =>
        {
            LexToken t = Take(args, x => x.Is("TRUE") || x.Is("FALSE"));
            // Returns a boxed true or false, or null when the token is neither word.
            return t == null ? (object)null : t.Is("TRUE");
        });

        public IDefType GetDefTypeLiteral() => new DefType("Literal", args =>
        {
            // An optional leading minus joins the number: "-" and "5" give "-5"; a minus with no
            // number after it gives null, with the index already past the minus.
            string stSign = Take(args, t => t.Is("-")) != null ? "-" : "";
            LexToken n = Take(args, t => t.Kind == LexTokenKind.Number);
            return n == null ? null : stSign + n.Text;
        });

        /// <summary>
        /// Reads an identifier followed by any number of ".name" and "[index]" parts, the index
        /// being a number or an identifier: "fb.arr[2].x" gives Variable "fb" and Text
        /// "fb.arr[2].x", rebuilt from the consumed tokens without spaces.
        /// </summary>
        public IDefType GetDefTypeInstancePath() => new DefType("Variable of the function block", args =>
        {
            int nStart = args.Index;
            LexToken first = Take(args, IsId);
            if (first == null)
                return null;
            while (PH.Peek(args) != null && (PH.Peek(args).Is(".") || PH.Peek(args).Is("[")))
            {
                if (Take(args, t => t.Is(".")) != null)
                {
                    if (Take(args, IsId) == null)
                        return null;
                    continue;
                }
                // The loop runs only on "." or "[", so here the token is "[", and this step passes
                // over it.
                args.Index++;
                if (Take(args, t => t.Kind == LexTokenKind.Number || IsId(t)) == null || Take(args, t => t.Is("]")) == null)
                    return null;
            }
            string stText = string.Concat(args.Tokens.Skip(nStart).Take(args.Index - nStart).Select(t => t.Text));
            return new InstanceAccess { Variable = first.Text, Text = stText };
        });
    }
}
