/*
 * Resolves an access path such as "fbOne.as2[0].struct1.i1" to the text of its initial value.
 * Determine scans the path and finds its first variable through EvaluationContext2. It then walks
 * the member and index steps while keeping a list of candidate initializers, outermost first. At
 * each member step every candidate is narrowed to that member's part, or dropped, and the member's
 * own declared initializer is appended. At each index step every candidate is flattened and cut
 * down to the addressed element. The first candidate left is returned, with a context for the
 * scope it came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>
    /// The initial value of a variable, a member or an array element, as the declarations give it.
    /// Along the access path, the outermost initializer that names the element wins: the one of the
    /// variable's declaration (a structure or instance initializer "(a := 1, b := (c := 2))", an array
    /// initializer "[1, 2, 3(0), [4, 5]]" in row-major order), then the one of the member's
    /// declaration in its structure or function block (or one that the block extends).
    /// </summary>
    public static class InitialValue
    {
        /// <summary>An initializer and the scope whose names it uses.</summary>
        private sealed class Init
        {
            public Init(List<LexToken> tokens, Signature scope)
            {
                Tokens = tokens;
                Scope = scope;
            }

            public readonly List<LexToken> Tokens;
            public readonly Signature Scope;
        }

        /// <summary>
        /// Same as the overload below, with the root variable discarded.
        /// </summary>
        public static InitialValueResult Determine(IEvaluationContext context, string stAccessPath, out IExpression exp, out IEvaluationContext2 outCtx)
        {
            Variable root;
            return Determine(context, stAccessPath, out exp, out outCtx, out root);
        }

        /// <summary>As above; root is the variable that the path begins with.</summary>
        internal static InitialValueResult Determine(IEvaluationContext context, string stAccessPath, out IExpression exp, out IEvaluationContext2 outCtx, out Variable root)
        {
            exp = null;
            outCtx = null;
            // Only EvaluationContext2 provides the lookups used below; any other implementation
            // leaves ctx null, so the path is reported as NotFound.
            EvaluationContext2 ctx = context as EvaluationContext2;
            List<LexToken> path = new Scanner(stAccessPath ?? string.Empty).Scan(false);
            Signature declaring = null;
            // FindVariable sets i to the first token after the variable, which lies further in for
            // a qualified global such as "GVL.x" or one after a library namespace.
            int i = 0;
            root = ctx?.FindVariable(path, out declaring, out i);
            if (root == null)
                return InitialValueResult.NotFound;
            DeclaredType type = root.DeclaredType;
            List<Init> inits = new List<Init>();
            // The root's initializer goes first, so it takes precedence over every initializer
            // added for later members.
            AddInitial(inits, root, declaring);
            while (i < path.Count)
            {
                if (path[i].Is(".") && i + 1 < path.Count && path[i + 1].Kind == LexTokenKind.Identifier)
                {
                    Signature typeSig = ctx.FindType(type);
                    if (typeSig == null)
                        return type.Class == TypeClass.Userdef ? InitialValueResult.TypeFoundNotDeclared : InitialValueResult.NotFound;
                    Variable member = ctx.FindMember(typeSig, path[i + 1].Text, out declaring);
                    if (member == null)
                        return InitialValueResult.NotFound;
                    // For example, a root initializer "(s := (a := 1))" becomes "(a := 1)" at
                    // member s and "1" at member a. A candidate that does not name the member is
                    // dropped, so a deeper declaration can win.
                    inits = inits.Select(init => new Init(MemberInitializer(init.Tokens, member.OrgName), init.Scope)).Where(init => init.Tokens != null).ToList();
                    AddInitial(inits, member, declaring);
                    type = member.DeclaredType;
                    i += 2;
                }
                else if (path[i].Is("[") && type.Class == TypeClass.Array)
                {
                    // The comma-separated indices must match the array's dimension count, as in
                    // [0,2,0,-1] for four dimensions.
                    int nClose = Close(path, i);
                    List<List<LexToken>> indices = Split(path.GetRange(i + 1, nClose - i - 1));
                    if (indices.Count != type.Dimensions.Count)
                        return InitialValueResult.NotFound;
                    long nOffset = 0;
                    for (int d = 0; d < indices.Count; d++)
                    {
                        ConstantEvaluator evaluator = new ConstantEvaluator(ctx);
                        ILiteralValue index = evaluator.Evaluate(indices[d]);
                        long nLower, nUpper;
                        if (index == null || !Bounds(evaluator, type.Dimensions[d], out nLower, out nUpper) || index.SignedLong < nLower || index.SignedLong > nUpper)
                            return InitialValueResult.NotFound;
                        // Row-major offset: for ARRAY[1..2, 0..2] and index [2,1], the first
                        // dimension gives 0*2 + (2-1) = 1 and the second 1*3 + (1-0) = 4, so the
                        // fifth flattened element is picked.
                        nOffset = nOffset * (nUpper - nLower + 1) + index.SignedLong - nLower;
                    }
                    // Each element of an array of arrays takes nCount flattened entries, which are
                    // joined back into one bracketed initializer for the next index step.
                    long nCount = Count(ctx, type.BaseType);
                    List<Init> elements = new List<Init>();
                    foreach (Init init in inits)
                    {
                        List<List<LexToken>> flat = Flatten(init.Tokens);
                        // A candidate that is not an array literal, or is too short to reach the
                        // element, is skipped instead of failing the lookup.
                        if (flat == null || flat.Count <= nOffset * nCount)
                            continue;
                        List<LexToken> element = nCount == 1 ? flat[(int)nOffset]
                            : Join(flat.Skip((int)(nOffset * nCount)).Take((int)nCount).ToList());
                        elements.Add(new Init(element, init.Scope));
                    }
                    inits = elements;
                    type = type.BaseType;
                    i = nClose + 1;
                }
                else
                    return InitialValueResult.NotFound;
            }
            // Even when an initializer is found, a final user type with no declaration is reported
            // as TypeFoundNotDeclared.
            if (type.Class == TypeClass.Userdef && ctx.FindType(type) == null)
                return InitialValueResult.TypeFoundNotDeclared;
            if (inits.Count == 0)
                return InitialValueResult.NoInitialValue;
            exp = new TextExpression(inits[0].Tokens);
            // The result keeps the precompile context but takes the scope of the winning
            // initializer, so the names inside it resolve where it was declared.
            outCtx = new EvaluationContext2(ctx.Context, inits[0].Scope);
            return InitialValueResult.OK;
        }

        private static void AddInitial(List<Init> inits, Variable variable, Signature declaring)
        {
            // Only text initializers with at least one token become candidates.
            TextExpression initial = variable.Initial as TextExpression;
            if (initial != null && initial.Tokens.Count > 0)
                inits.Add(new Init(initial.Tokens, declaring));
        }

        private static bool Bounds(ConstantEvaluator evaluator, string[] bounds, out long nLower, out long nUpper)
        {
            ILiteralValue lower = evaluator.Evaluate(bounds[0]);
            ILiteralValue upper = evaluator.Evaluate(bounds[1]);
            // Bounds that are not constant yield 0 and -1. Count turns these into a size of zero,
            // and Determine rejects them through the false result.
            nLower = lower?.SignedLong ?? 0;
            nUpper = upper?.SignedLong ?? -1;
            return lower != null && upper != null;
        }

        /// <summary>How many elements of an array initializer a value of the type takes: an array all of its elements, else one.</summary>
        private static long Count(EvaluationContext2 ctx, DeclaredType type)
        {
            // For example, ARRAY[0..1, 1..3] OF ARRAY[0..1] OF INT takes 2 for the inner array,
            // then 2*2 = 4 and 4*3 = 12 entries.
            if (type.Class != TypeClass.Array)
                return 1;
            ConstantEvaluator evaluator = new ConstantEvaluator(ctx);
            long nCount = Count(ctx, type.BaseType);
            foreach (string[] bounds in type.Dimensions)
            {
                long nLower, nUpper;
                Bounds(evaluator, bounds, out nLower, out nUpper);
                nCount *= Math.Max(0, nUpper - nLower + 1);
            }
            return nCount;
        }

        /// <summary>The index of the bracket that closes the one at nOpen.</summary>
        internal static int Close(List<LexToken> tokens, int nOpen)
        {
            // Parentheses and square brackets share one depth counter; with no matching close
            // bracket, the token count is returned.
            int nDepth = 0;
            for (int i = nOpen; i < tokens.Count; i++)
            {
                if (tokens[i].Is("(") || tokens[i].Is("["))
                    nDepth++;
                else if ((tokens[i].Is(")") || tokens[i].Is("]")) && --nDepth == 0)
                    return i;
            }
            return tokens.Count;
        }

        /// <summary>The tokens split at the commas outside brackets.</summary>
        private static List<List<LexToken>> Split(List<LexToken> tokens)
        {
            List<List<LexToken>> parts = new List<List<LexToken>> { new List<LexToken>() };
            int nDepth = 0;
            foreach (LexToken t in tokens)
            {
                if (t.Is("(") || t.Is("["))
                    nDepth++;
                else if (t.Is(")") || t.Is("]"))
                    nDepth--;
                // Commas inside nested brackets stay within their part; empty input yields one
                // empty part.
                if (nDepth == 0 && t.Is(","))
                    parts.Add(new List<LexToken>());
                else
                    parts[parts.Count - 1].Add(t);
            }
            return parts;
        }

        /// <summary>Whether the tokens are one bracketed group from first to last.</summary>
        private static bool Enclosed(List<LexToken> tokens, string stOpen)
        {
            // The matching close must be the last token, so "(a) + (b)" is not one group.
            return tokens.Count >= 2 && tokens[0].Is(stOpen) && Close(tokens, 0) == tokens.Count - 1;
        }

        /// <summary>The initializer of a member in "(a := 1, b := 2)"; null when it names none.</summary>
        private static List<LexToken> MemberInitializer(List<LexToken> tokens, string stMember)
        {
            if (!Enclosed(tokens, "("))
                return null;
            // A part must read "member := value" with at least one value token; only the value
            // tokens are returned.
            foreach (List<LexToken> part in Split(tokens.GetRange(1, tokens.Count - 2)))
                if (part.Count > 2 && part[0].Is(stMember) && part[1].Is(":="))
                    return part.GetRange(2, part.Count - 2);
            return null;
        }

        /// <summary>
        /// The elements of an array initializer in row-major order: inner brackets are opened, and
        /// "n(x)" stands for n times x. Null when the tokens are no array initializer.
        /// </summary>
        private static List<List<LexToken>> Flatten(List<LexToken> tokens)
        {
            if (!Enclosed(tokens, "["))
                return null;
            List<List<LexToken>> elements = new List<List<LexToken>>();
            foreach (List<LexToken> part in Split(tokens.GetRange(1, tokens.Count - 2)))
            {
                long nRepeat = 1;
                List<LexToken> element = part;
                // A number followed by a parenthesized group is a repetition, so "3(0)" gives
                // three elements 0.
                if (part.Count > 2 && part[0].Kind == LexTokenKind.Number && Enclosed(part.GetRange(1, part.Count - 1), "(") && long.TryParse(part[0].Text, out nRepeat))
                    element = part.GetRange(2, part.Count - 3);
                for (long n = 0; n < nRepeat; n++)
                    elements.AddRange(Flatten(element) ?? new List<List<LexToken>> { element });
            }
            return elements;
        }

        /// <summary>Elements joined into one array initializer.</summary>
        private static List<LexToken> Join(List<List<LexToken>> elements)
        {
            // The brackets and commas are rebuilt as operator tokens, so the result is again an
            // array initializer that Flatten can open at the next index step.
            List<LexToken> tokens = new List<LexToken> { new LexToken { Kind = LexTokenKind.Operator, Text = "[" } };
            for (int i = 0; i < elements.Count; i++)
            {
                if (i > 0)
                    tokens.Add(new LexToken { Kind = LexTokenKind.Operator, Text = "," });
                tokens.AddRange(elements[i]);
            }
            tokens.Add(new LexToken { Kind = LexTokenKind.Operator, Text = "]" });
            return tokens;
        }
    }
}
