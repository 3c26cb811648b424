// Stand-in for the IDE platform: the compiler's help for a code generator: sizes and kinds of the
// type classes, unique labels, and the errors of the POU being compiled.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
    /// <summary>
    /// Answers a code generator's questions from fixed tables: byte sizes per type class (1, 2 or 8
    /// for the listed classes, 4 otherwise), which operators commute, how a comparison negates, and
    /// which classes count as real, signed or string. It also collects errors, numbers labels from
    /// one per instance (prefix "L" gives L_1, L_2), hands statement walks to Walker, throwing when
    /// unset, looks up signatures by index with null outside range, and reports a single variable
    /// area 0.
    /// </summary>
    public class CodeAdapter : ICodeAdapter4
    {
        private int _nLabel;

        public List<string> Errors { get; } = new List<string>();

        public ICompiledPOU CurrentPOU { get; set; }

        public bool AddError(string stError)
        {
            Errors.Add(stError);
            return true;
        }

        public string MakeUniqueLabel(string stPrefix)
        {
            return stPrefix + "_" + (++_nLabel);
        }

        public int GetTypeSize(TypeClass tc)
        {
            switch (tc)
            {
                case TypeClass.BOOL: case TypeClass.BIT: case TypeClass.VBIT: case TypeClass.BYTE: case TypeClass.SINT: case TypeClass.USINT:
                    return 1;
                case TypeClass.WORD: case TypeClass.INT: case TypeClass.UINT:
                    return 2;
                case TypeClass.LWORD: case TypeClass.LINT: case TypeClass.ULINT: case TypeClass.LREAL: case TypeClass.LTIME:
                case TypeClass.POINTER: case TypeClass.REFERENCE:
                    return 8;
                default:
                    return 4;
            }
        }

        public bool IsCommutative(Operator op)
        {
            switch (op)
            {
                case Operator.PLUS: case Operator.MUL: case Operator.AND: case Operator.OR: case Operator.XOR:
                case Operator.EQ: case Operator.NE: case Operator.MAX: case Operator.MIN:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsLInteger(TypeClass tc)
        {
            return tc == TypeClass.LINT || tc == TypeClass.ULINT || tc == TypeClass.LWORD;
        }

        public bool IsLType(TypeClass tc)
        {
            return GetTypeSize(tc) == 8 && !IsReal(tc);
        }

        public bool IsReal(TypeClass tc)
        {
            return tc == TypeClass.REAL || tc == TypeClass.LREAL;
        }

        public bool IsScalar(TypeClass tc)
        {
            return !IsString(tc) && tc != TypeClass.NONE;
        }

        public bool IsSigned(TypeClass tc)
        {
            switch (tc)
            {
                case TypeClass.SINT: case TypeClass.INT: case TypeClass.DINT: case TypeClass.LINT:
                case TypeClass.REAL: case TypeClass.LREAL: case TypeClass.TIME: case TypeClass.LTIME:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsString(TypeClass tc)
        {
            return tc == TypeClass.STRING || tc == TypeClass.WSTRING;
        }

        /// <summary>The compiler's walk of the statements and expressions, which calls the code generator for each.</summary>
        public System.Action<IExprement> Walker { get; set; }

        /// <summary>The signatures of the build by their id (the index).</summary>
        public List<ISignature> Signatures { get; } = new List<ISignature>();

        public void Generate(IExprement expr)
        {
            if (Walker == null)
                throw new CompileException("No code generator walks the statements");
            Walker(expr);
        }

        private static readonly Dictionary<Operator, string> s_operatorTexts = new Dictionary<Operator, string>
        {
            { Operator.EndWhile, "END_WHILE" }, { Operator.EndRepeat, "END_REPEAT" }, { Operator.EndFor, "END_FOR" },
            { Operator.EndCase, "END_CASE" }, { Operator.CaseOf, "OF" }, { Operator.IfThen, "IF" },
        };

        public string GetOperatorText(Operator op)
        {
            string st;
            return s_operatorTexts.TryGetValue(op, out st) ? st : op.IecName().ToUpperInvariant();
        }

        public Operator NegateCondition(Operator op)
        {
            switch (op)
            {
                case Operator.EQ: return Operator.NE;
                case Operator.NE: return Operator.EQ;
                case Operator.LT: return Operator.GE;
                case Operator.GE: return Operator.LT;
                case Operator.LE: return Operator.GT;
                case Operator.GT: return Operator.LE;
                case Operator.EQ2: return Operator.NE2;
                case Operator.NE2: return Operator.EQ2;
                case Operator.LT2: return Operator.GE2;
                case Operator.GE2: return Operator.LT2;
                case Operator.LE2: return Operator.GT2;
                case Operator.GT2: return Operator.LE2;
                default: throw new CompileException(op + " is no comparison");
            }
        }

        public bool IsLikeScalar(ICompiledType type)
        {
            return type.Size(null) <= 8;
        }

        public IJumpTable[] MakeJumpTables(ICaseStatement casest, int nMinCount)
        {
            return CaseJumpTable.Make(casest, nMinCount);
        }

        public ICodeGeneratorAttributes GetCGAttributes(IExprement expr)
        {
            return expr.CGAttributes;
        }

        public void SetCGAttributes(IExprement expr, ICodeGeneratorAttributes attributes)
        {
            expr.CGAttributes = attributes;
        }

        /// <summary>One area, 0, which holds the variables.</summary>
        public IArea[] GetAreasRecursive()
        {
            return new IArea[] { new DataArea(0, AreaFlags.Variables) };
        }

        public ISignature FindSignature(int nSignatureId)
        {
            return nSignatureId >= 0 && nSignatureId < Signatures.Count ? Signatures[nSignatureId] : null;
        }
    }
}
