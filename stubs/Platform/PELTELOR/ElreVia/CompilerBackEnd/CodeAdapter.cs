// Stand-in for the IDE platform: the compiler's help for a code generator: sizes and kinds of the
// type classes, unique labels, and the errors of the POU being compiled.
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.CompilerBackEnd
{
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
    }
}
