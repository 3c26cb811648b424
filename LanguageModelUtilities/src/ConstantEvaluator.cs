/*
 * Tokenizes a constant expression and evaluates it by recursive descent. Sum handles + and -,
 * Product handles *, / and MOD, and Unary handles signs, parentheses, literals, TRUE/FALSE and
 * names. A name resolves through InitialValue to a constant's initial expression, or to an
 * enumeration value. That expression is then evaluated by a fresh evaluator one level deeper, so
 * each evaluator keeps its own token list and cursor. Any failure gives null, which passes up to
 * Evaluate.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>
    /// Evaluates constant integer expressions of a context: literals (decimal, 2#, 8#, 16#, typed
    /// such as INT#5, TRUE/FALSE), + - * / MOD, parentheses, unary minus, constants (VAR CONSTANT or
    /// VAR_GLOBAL CONSTANT, also qualified with their list's name), their members and array
    /// elements by their initial values (see InitialValue), and enumeration values.
    /// </summary>
    public class ConstantEvaluator : IConstantEvaluator
    {
        /// <summary>
        /// Holds the result of a successful evaluation as one 64-bit integer. Every other view
        /// derives from it; for example, 0 reads as FALSE and 3 as 3.0.
        /// </summary>
        private sealed class LiteralValue : ILiteralValue
        {
            public LiteralValue(long nValue)
            {
                SignedLong = nValue;
            }

            public long SignedLong { get; }

            // An evaluated constant is an integer: its other views for the code generators.
            public KindOfLiteral KindOf => KindOfLiteral.SignedLong;
            public bool Bool => SignedLong != 0;
            public ulong UnsignedLong => (ulong)SignedLong;
            public string String => ToString();
            public double Float => SignedLong;

            public override string ToString() => SignedLong.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>How deep constants may refer to other constants; deeper is taken for a cycle.</summary>
        private const int MAX_DEPTH = 64;

        private readonly IEvaluationContext _context;
        private readonly int _nDepth;
        private List<LexToken> _tokens;
        private int _i;

        public ConstantEvaluator(IEvaluationContext context)
            : this(context, 0)
        {
        }

        private ConstantEvaluator(IEvaluationContext context, int nDepth)
        {
            _context = context;
            _nDepth = nDepth;
        }

        public ILiteralValue Evaluate(string stExpression)
        {
            // A null expression scans as empty, and an empty token list evaluates to null because
            // Unary finds no token.
            return Evaluate(new Scanner(stExpression ?? string.Empty).Scan(false));
        }

        internal ILiteralValue Evaluate(List<LexToken> tokens)
        {
            _tokens = tokens;
            _i = 0;
            // Past MAX_DEPTH nothing is parsed. The whole token list must be consumed, so "1 2"
            // yields null after reading 1.
            long? value = _nDepth > MAX_DEPTH ? null : Sum();
            return value.HasValue && _i == _tokens.Count ? new LiteralValue(value.Value) : null;
        }

        private LexToken Peek => _i < _tokens.Count ? _tokens[_i] : null;

        private bool Take(string st)
        {
            if (Peek?.Is(st) != true)
                return false;
            _i++;
            return true;
        }

        private long? Sum()
        {
            // Operators group from the left: "7 - 2 + 1" reads 7, then 7 - 2 = 5, then 5 + 1 = 6.
            // A null right operand makes the sum null and ends the loop.
            long? value = Product();
            while (value.HasValue && (Peek?.Is("+") == true || Peek?.Is("-") == true))
            {
                bool bPlus = Take("+");
                if (!bPlus)
                    Take("-");
                long? right = Product();
                value = right.HasValue ? (bPlus ? value + right : value - right) : null;
            }
            return value;
        }

        private long? Product()
        {
            long? value = Unary();
            while (value.HasValue && (Peek?.Is("*") == true || Peek?.Is("/") == true || Peek?.Is("MOD") == true))
            {
                string stOp = _tokens[_i++].Text.ToUpperInvariant();
                long? right = Unary();
                // Division and MOD by zero give null, while multiplying by zero is allowed.
                // Division truncates toward zero, so -7 / 2 is -3 and -7 MOD 2 is -1.
                if (!right.HasValue || (right == 0 && stOp != "*"))
                    return null;
                value = stOp == "*" ? value * right : stOp == "/" ? value / right : value % right;
            }
            return value;
        }

        private long? Unary()
        {
            if (Take("-"))
                return -Unary();
            if (Take("+"))
                return Unary();
            if (Take("("))
            {
                long? value = Sum();
                return Take(")") ? value : null;
            }
            LexToken t = Peek;
            if (t == null)
                return null;
            if (t.Kind == LexTokenKind.Number)
            {
                _i++;
                return Literal(t.Text);
            }
            if (t.Kind != LexTokenKind.Identifier)
                return null;
            if (t.Is("TRUE") || t.Is("FALSE"))
            {
                _i++;
                return t.Is("TRUE") ? 1 : 0;
            }
            return Name();
        }

        /// <summary>A literal such as 17, 1_000, 16#FF, 2#1010, INT#5, INT#16#7F, 2.0 (truncated); null if it is none.</summary>
        internal static long? Literal(string stText)
        {
            // Underscores are dropped and the text is split at '#'. The last part holds the
            // digits; the part before it, if numeric, is the base, and a non-numeric prefix such
            // as INT is skipped. Only 2, 8 and 16 are accepted as an explicit base, so any other
            // number there, 10 included, yields null.
            string[] parts = stText.Replace("_", string.Empty).Split('#');
            string stDigits = parts[parts.Length - 1];
            int nBase = 10;
            if (parts.Length > 1 && int.TryParse(parts[parts.Length - 2], out nBase) && nBase != 2 && nBase != 8 && nBase != 16)
                return null;
            // "INT#16#7F" splits into INT, 16 and 7F, takes base 16 and gives 127; "INT#5" keeps
            // base 10 and gives 5. Digits invalid for the base, such as 2#102, give null.
            if (parts.Length == 1 || !int.TryParse(parts[parts.Length - 2], out nBase))
                nBase = 10;
            if (nBase != 10)
            {
                try { return Convert.ToInt64(stDigits, nBase); }
                catch (FormatException) { return null; }
            }
            long n;
            double d;
            // Decimal text is tried first as an integer, then as a floating number truncated
            // toward zero (2.9 gives 2, -2.9 gives -2), then as a typed boolean such as BOOL#TRUE.
            if (long.TryParse(stDigits, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out n))
                return n;
            if (double.TryParse(stDigits, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return (long)d;
            if (stDigits.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || stDigits.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return stDigits.Equals("TRUE", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
            return null;
        }

        /// <summary>A constant with its members and indices, or an enumeration value (E.a or a).</summary>
        private long? Name()
        {
            // Collects the longest name path from the current identifier: dotted member names, and
            // bracketed indices skipped to just past the closing bracket that InitialValue.Close
            // finds.
            int nStart = _i++;
            while (_i < _tokens.Count)
            {
                if (Take(".") && Peek?.Kind == LexTokenKind.Identifier)
                    _i++;
                else if (Peek?.Is("[") == true)
                    _i = InitialValue.Close(_tokens, _i) + 1;
                else
                    break;
            }
            // Math.Min keeps the range inside the list. The tokens are joined with spaces, e.g.
            // "GVL . c [ 2 ]", for InitialValue.Determine.
            List<LexToken> path = _tokens.GetRange(nStart, Math.Min(_i, _tokens.Count) - nStart);
            IExpression exp;
            IEvaluationContext2 outCtx;
            Variable root;
            string stPath = string.Join(" ", path.Select(t => t.Text));
            if (InitialValue.Determine(_context, stPath, out exp, out outCtx, out root) == InitialValueResult.OK)
                return root.GetFlag(VarFlag.Constant) ? Value(outCtx, ((TextExpression)exp).Tokens) : null;
            // Only a name that resolves to no variable at all is tried as an enumeration value; a
            // variable that fails to resolve gives null.
            return root == null ? EnumValue(path) : null;
        }

        private long? EnumValue(List<LexToken> path)
        {
            EvaluationContext2 ctx = _context as EvaluationContext2;
            if (ctx?.Context == null || (path.Count != 1 && path.Count != 3))
                return null;
            // A qualified path (E . a) keeps only the enumeration named E, ignoring case. A single
            // name takes the first enumeration, in signature order, that has that value.
            IEnumerable<Signature> enums = ctx.Context.Signatures.Where(s => s.GetFlag(SignatureFlag.SIG_FLAGS_ENUM));
            if (path.Count == 3)
                enums = enums.Where(s => s.OrgName.Equals(path[0].Text, StringComparison.OrdinalIgnoreCase));
            foreach (Signature sig in enums)
            {
                // Only a member with a text initial value is found. It is evaluated in its
                // enumeration's own context, so it may refer to sibling values.
                TextExpression value = sig[path[path.Count - 1].Text]?.Initial as TextExpression;
                if (value != null)
                    return Value(new EvaluationContext2(ctx.Context, sig), value.Tokens);
            }
            return null;
        }

        private long? Value(IEvaluationContext context, List<LexToken> tokens)
        {
            // A fresh evaluator leaves this one's tokens and cursor intact and counts one more
            // level. A cycle such as A referring to B and B to A therefore ends in null after
            // MAX_DEPTH levels.
            return new ConstantEvaluator(context, _nDepth + 1).Evaluate(tokens)?.SignedLong;
        }
    }
}
