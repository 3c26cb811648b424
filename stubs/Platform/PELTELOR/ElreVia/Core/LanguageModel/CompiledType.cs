// Stand-in for the IDE platform: a type as the parser resolved it: the elementary types,
// STRING(n)/WSTRING(n) and the subranges T(a..b); an array or another type is no type known here.
using System;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    internal class CompiledType : ICompiledType
    {
        private readonly int _nStringLength = 80;

        private CompiledType(TypeClass typeClass)
        {
            Class = typeClass;
        }

        private CompiledType(TypeClass typeClass, int nStringLength) : this(typeClass)
        {
            _nStringLength = nStringLength;
        }

        public int Size(IScope scope)
        {
            switch (Class)
            {
                case TypeClass.BOOL: case TypeClass.BIT: case TypeClass.SINT: case TypeClass.USINT: case TypeClass.BYTE:
                    return 1;
                case TypeClass.INT: case TypeClass.UINT: case TypeClass.WORD:
                    return 2;
                case TypeClass.DINT: case TypeClass.UDINT: case TypeClass.DWORD: case TypeClass.REAL:
                case TypeClass.TIME: case TypeClass.DATE: case TypeClass.TIME_OF_DAY: case TypeClass.DATE_AND_TIME:
                    return 4;
                case TypeClass.LINT: case TypeClass.ULINT: case TypeClass.LWORD: case TypeClass.LREAL: case TypeClass.LTIME:
                    return 8;
                case TypeClass.STRING:
                    return _nStringLength + 1;
                case TypeClass.WSTRING:
                    return 2 * (_nStringLength + 1);
                default:
                    return 0;
            }
        }

        public TypeClass Class { get; }

        public bool IsInteger
        {
            get
            {
                switch (Class)
                {
                    case TypeClass.SINT: case TypeClass.USINT: case TypeClass.BYTE:
                    case TypeClass.INT: case TypeClass.UINT: case TypeClass.WORD:
                    case TypeClass.DINT: case TypeClass.UDINT: case TypeClass.DWORD:
                    case TypeClass.LINT: case TypeClass.ULINT: case TypeClass.LWORD:
                        return true;
                    default:
                        return false;
                }
            }
        }

        internal static CompiledType Parse(string stText)
        {
            string stType = stText.Trim();
            if (Regex.IsMatch(stType, @"^ARRAY\s*\[.*\]\s*OF\s+\S", RegexOptions.IgnoreCase))
                throw new FormatException("An array has no elementary type class: " + stType);
            Match m = Regex.Match(stType, @"^(W?STRING)\s*(\(\s*\d+\s*\))?$", RegexOptions.IgnoreCase);
            if (m.Success)
                return new CompiledType(m.Groups[1].Value.Length == 7 ? TypeClass.WSTRING : TypeClass.STRING,
                    m.Groups[2].Success ? int.Parse(m.Groups[2].Value.Trim('(', ')', ' ')) : 80);
            m = Regex.Match(stType, @"^(\w+)\s*(\(\s*-?\d+\s*\.\.\s*-?\d+\s*\))?$");
            string stName = m.Success ? m.Groups[1].Value.ToUpperInvariant() : null;
            if (stName != null && Enum.IsDefined(typeof(TypeClass), stName) && stName != "NONE" && stName != "ANY")
                return new CompiledType((TypeClass)Enum.Parse(typeof(TypeClass), stName));
            throw new FormatException("Not an IEC type known here: " + stType);
        }
    }
}
