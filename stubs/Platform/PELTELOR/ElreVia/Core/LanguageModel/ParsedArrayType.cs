// Stand-in for the IDE platform: an array type as the builder parses it (ARRAY[l..u, ...] OF T).
namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ParsedArrayType : ParsedType, IArrayType
    {
        internal ParsedArrayType(string stText, IArrayDimension[] dimensions, IType baseType) : base(stText)
        {
            Dimensions = dimensions;
            Base = baseType;
        }

        public IType Base { get; }

        public override TypeClass Class => TypeClass.Array;

        public IArrayDimension[] Dimensions { get; }

        internal class Dimension : IArrayDimension
        {
            private readonly string _stRange;

            internal Dimension(string stRange)
            {
                _stRange = stRange.Trim();
            }

            public IExpression LowerBorder => ExpressionParser.Parse(_stRange.Split(new[] { ".." }, System.StringSplitOptions.None)[0]);

            public IExpression UpperBorder
            {
                get
                {
                    string[] bounds = _stRange.Split(new[] { ".." }, System.StringSplitOptions.None);
                    return bounds.Length == 2 ? ExpressionParser.Parse(bounds[1]) : null;
                }
            }

            public int Range(ref bool bError, IScope scope)
            {
                string[] bounds = _stRange.Split(new[] { ".." }, System.StringSplitOptions.None);
                int nLower, nUpper;
                if (bounds.Length != 2 || !int.TryParse(bounds[0].Trim(), out nLower) || !int.TryParse(bounds[1].Trim(), out nUpper))
                {
                    bError = true;
                    return 0;
                }
                return nUpper - nLower + 1;
            }
        }
    }
}
