// Stand-in for the IDE platform: a type as the builder parses it from its text; an
// "ARRAY[l..u, ...] OF T" gives an array type with its dimensions.
using System.Linq;
using System.Text.RegularExpressions;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ParsedType : IType
    {
        private readonly string _stText;

        protected ParsedType(string stText)
        {
            _stText = stText;
        }

        public static IType Parse(string stType)
        {
            Match array = Regex.Match(stType, @"^\s*ARRAY\s*\[(.*)\]\s*OF\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!array.Success)
                return new ParsedType(stType.Trim());
            return new ParsedArrayType(stType.Trim(), array.Groups[1].Value.Split(',').Select(d => new ParsedArrayType.Dimension(d)).ToArray(), Parse(array.Groups[2].Value));
        }

        public virtual TypeClass Class => TypeClass.Userdef;

        public bool IsInteger => false;

        public int Size(IScope scope) => 0;

        public IType BaseType => this;

        public IType DeRefType => this;

        ICompiledType ICompiledType.BaseType => BaseType;

        ICompiledType ICompiledType.DeRefType => DeRefType;

        public override string ToString() => _stText;
    }
}
