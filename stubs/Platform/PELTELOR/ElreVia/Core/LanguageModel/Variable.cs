// Stand-in for the IDE platform: a variable as the declaration parser read it.
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Variable : IVariable4
    {
        internal readonly Dictionary<string, string> AttributeValues = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

        public Variable(string stOrgName, DeclaredType type, VarFlag flags)
        {
            OrgName = stOrgName;
            DeclaredType = type;
            Flags = flags;
        }

        public string Name => OrgName.ToUpperInvariant();

        public string OrgName { get; }

        public DeclaredType DeclaredType { get; }

        public IType Type => DeclaredType;

        public IExpression Initial { get; set; }

        public IDirectVariable Address { get; set; }

        public VarFlag Flags { get; }

        public string[] Attributes => AttributeValues.Keys.ToArray();

        public string GetAttributeValue(string stAttribute)
        {
            string st;
            return AttributeValues.TryGetValue(stAttribute, out st) ? st : null;
        }

        public bool HasAttribute(string stAttribute) => AttributeValues.ContainsKey(stAttribute);

        public string Comment { get; set; }

        public ISourcePosition SourcePosition { get; set; }

        public bool GetFlag(VarFlag flag) => (Flags & flag) != 0;

        public override string ToString() => OrgName;

        /// <summary>The type as declared, before any alias is resolved.</summary>
        public IType OriginalType => DeclaredType;

        ICompiledType IVariable.CompiledType => Type;
        IDataLocation IVariable.DataLocation => null;
    }
}
