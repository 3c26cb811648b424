// Stand-in for the IDE platform: a data type as declared: elementary, STRING(n), ARRAY [..] OF,
// POINTER TO / REFERENCE TO, or the name of a user-defined type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class DeclaredType : IType
    {
        private readonly string _stText;

        public DeclaredType(List<LexToken> tokens)
        {
            _stText = Join(tokens);
            string stFirst = tokens.Count > 0 ? tokens[0].Text.ToUpperInvariant() : string.Empty;
            TypeClass tc;
            if (stFirst == "ARRAY")
            {
                Class = TypeClass.Array;
                int nOf = tokens.FindIndex(t => t.Is("OF"));
                int nDepth = 0;
                List<LexToken> bound = new List<LexToken>();
                foreach (LexToken t in tokens.Skip(1).Take(nOf - 1))
                {
                    if (t.Is("[")) { if (nDepth++ == 0) continue; }
                    else if (t.Is("]")) { if (--nDepth == 0) { Dimensions.Add(Split(bound)); bound = new List<LexToken>(); continue; } }
                    else if (t.Is(",") && nDepth == 1) { Dimensions.Add(Split(bound)); bound = new List<LexToken>(); continue; }
                    bound.Add(t);
                }
                BaseType = new DeclaredType(tokens.Skip(nOf + 1).ToList());
            }
            else if ((stFirst == "POINTER" || stFirst == "REFERENCE") && tokens.Count > 2)
            {
                Class = stFirst == "POINTER" ? TypeClass.POINTER : TypeClass.REFERENCE;
                BaseType = new DeclaredType(tokens.Skip(2).ToList());
            }
            else if (tokens.Count == 0)
                Class = TypeClass.NONE;
            else if ((stFirst == "STRING" || stFirst == "WSTRING") && Enum.TryParse(stFirst, out tc))
            {
                Class = tc;
                int n;
                StringLength = tokens.Count >= 4 && int.TryParse(tokens[2].Text, out n) ? n : 80;
            }
            else if (tokens.Count == 1 && Enum.TryParse(stFirst, out tc) && tc <= TypeClass.LTIME && tc != TypeClass.NONE)
                Class = tc;
            else
                Class = TypeClass.Userdef;
        }

        private static string[] Split(List<LexToken> bound)
        {
            int n = bound.FindIndex(t => t.Is(".."));
            return new[] { Join(bound.Take(n).ToList()), Join(bound.Skip(n + 1).ToList()) };
        }

        public TypeClass Class { get; }

        public IType DeRefType => BaseType;

        /// <summary>The element type of an array, the type that a pointer or reference points to.</summary>
        public DeclaredType BaseType { get; }

        /// <summary>The bounds of an array, lower and upper, as declared.</summary>
        public List<string[]> Dimensions { get; } = new List<string[]>();

        public int StringLength { get; }

        /// <summary>The name of a user-defined type.</summary>
        public string Name => _stText;

        public override string ToString() => _stText;

        /// <summary>The tokens as one text: "ARRAY [1..2, 0..3] OF INT", "STRING(80)", "a + b".</summary>
        public static string Join(IList<LexToken> tokens)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < tokens.Count; i++)
            {
                string st = tokens[i].Text;
                if (i > 0)
                {
                    string stPrev = tokens[i - 1].Text;
                    bool bGlue = st == "]" || st == ")" || st == "," || st == ".." || st == "." || stPrev == "[" || stPrev == "(" || stPrev == ".." || stPrev == "."
                        || (st == "(" && tokens[i - 1].Kind == LexTokenKind.Identifier) || (st == "[" && tokens[i - 1].Kind == LexTokenKind.Identifier && !tokens[i - 1].Is("ARRAY"))
                        || (stPrev == "-" && (i == 1 || tokens[i - 2].Kind == LexTokenKind.Operator));
                    if (!bGlue)
                        sb.Append(' ');
                }
                sb.Append(st);
            }
            return sb.ToString();
        }

        IType IType.BaseType => BaseType;

        ICompiledType ICompiledType.DeRefType => DeRefType;
        ICompiledType ICompiledType.BaseType => BaseType;
        bool ICompiledType.IsInteger => false;
        /// <summary>The size of an elementary type, a string or an array of them, as the parser gives it; 0 for others.</summary>
        int ICompiledType.Size(IScope scope)
        {
            if (Class == TypeClass.Userdef || Class == TypeClass.POINTER || Class == TypeClass.REFERENCE || Class == TypeClass.NONE)
                return 0;
            try
            {
                return CompiledType.Parse(_stText).Size(scope);
            }
            catch (FormatException)
            {
                return 0;
            }
        }
    }
}
