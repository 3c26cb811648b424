// Stand-in for the IDE platform: a type as the parser resolved it: the elementary types,
// STRING(n)/WSTRING(n), the subranges T(a..b) and ARRAY[a..b] OF such a type; another type is no
// type known here. It prints as its name (the element type's name for BaseType).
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

        private CompiledType(CompiledType elementType, int nCount, string stText) : this(TypeClass.Array)
        {
            _elementType = elementType;
            _nCount = nCount;
            _stText = stText;
        }

        private readonly CompiledType _elementType;
        private readonly int _nCount;
        private string _stText;

        public ICompiledType BaseType => _elementType ?? this;

        public override string ToString() => _stText;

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
                case TypeClass.Array:
                    return _nCount * _elementType.Size(scope);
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
            Match m = Regex.Match(stType, @"^ARRAY\s*\[\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\]\s*OF\s+(.+)$", RegexOptions.IgnoreCase);
            if (m.Success && int.Parse(m.Groups[2].Value) >= int.Parse(m.Groups[1].Value))
                return new CompiledType(Parse(m.Groups[3].Value), int.Parse(m.Groups[2].Value) - int.Parse(m.Groups[1].Value) + 1, stType);
            if (Regex.IsMatch(stType, @"^ARRAY\s*\[.*\]\s*OF\s+\S", RegexOptions.IgnoreCase))
                throw new FormatException("An array has no elementary type class: " + stType);
            m = Regex.Match(stType, @"^(W?STRING)\s*(\(\s*\d+\s*\))?$", RegexOptions.IgnoreCase);
            if (m.Success)
                return new CompiledType(m.Groups[1].Value.Length == 7 ? TypeClass.WSTRING : TypeClass.STRING,
                    m.Groups[2].Success ? int.Parse(m.Groups[2].Value.Trim('(', ')', ' ')) : 80) { _stText = m.Groups[1].Value.ToUpperInvariant() };
            m = Regex.Match(stType, @"^(\w+)\s*(\(\s*-?\d+\s*\.\.\s*-?\d+\s*\))?$");
            string stName = m.Success ? m.Groups[1].Value.ToUpperInvariant() : null;
            if (stName != null && Enum.IsDefined(typeof(TypeClass), stName) && stName != "NONE" && stName != "ANY")
                return new CompiledType((TypeClass)Enum.Parse(typeof(TypeClass), stName)) { _stText = stName };
            // the safety types (SAFEBOOL, SAFEINT, ...) are of their elementary type's class
            if (stName != null && stName.StartsWith("SAFE") && Enum.IsDefined(typeof(TypeClass), stName.Substring(4)) && stName != "SAFENONE" && stName != "SAFEANY")
                return new CompiledType((TypeClass)Enum.Parse(typeof(TypeClass), stName.Substring(4))) { _stText = stName };
            throw new FormatException("Not an IEC type known here: " + stType);
        }

        public ICompiledType DeRefType => this;
    }
}
