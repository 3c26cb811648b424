// Stand-in for the IDE platform: a signature as the declaration parser read it: a POU, a global
// variable list, or a data type (structure, enumeration, alias).
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class Signature : ISignature6
    {
        internal readonly Dictionary<string, string> AttributeValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Signature(string stOrgName, Operator pouType, Guid objectGuid)
        {
            OrgName = stOrgName;
            POUType = pouType;
            ObjectGuid = objectGuid;
        }

        public string Name => OrgName.ToUpperInvariant();

        public IDataLocation FPDataLocation => null;

        public string OrgName { get; }

        public Guid ObjectGuid { get; set; }

        public Guid MessageGuid => ObjectGuid;

        public Guid ParentObjectGuid { get; set; }

        public Operator POUType { get; }

        public List<Variable> Variables { get; } = new List<Variable>();

        public IVariable[] All => Variables.ToArray();

        public string LibraryPath { get; set; }

        /// <summary>The namespace of the library that declares the signature, as qualified names give it ("LIB.SUBLIB"); null in the application.</summary>
        public string Namespace { get; set; }

        public SignatureFlag Flags { get; set; }

        /// <summary>The type that a FUNCTION, METHOD or alias type has; the base of an EXTENDS.</summary>
        public DeclaredType ReturnType { get; set; }

        public string Extends { get; set; }

        public IExpression BaseExpression => Extends == null ? null : ExpressionParser.Parse(Extends);

        /// <summary>The parser keeps no IMPLEMENTS list.</summary>
        public IExpression[] InterfaceExpressions => null;

        /// <summary>Where the name of the signature stands.</summary>
        public ISourcePosition Position { get; set; }

        public string Comment { get; set; }

        public string[] Attributes => AttributeValues.Keys.ToArray();

        public bool HasAttribute(string stAttribute) => AttributeValues.ContainsKey(stAttribute);

        public string GetAttributeValue(string stAttribute)
        {
            string st;
            return AttributeValues.TryGetValue(stAttribute, out st) ? st : null;
        }

        public bool GetFlag(SignatureFlag flag) => (Flags & flag) != 0;

        public IVariable this[string stName] => Variables.FirstOrDefault(v => string.Equals(v.OrgName, stName, StringComparison.OrdinalIgnoreCase));

        public override string ToString() => OrgName;

        public IVariable[] Inputs => Variables.Where(v => v.GetFlag(VarFlag.Input)).ToArray<IVariable>();

        public IVariable[] Outputs => Variables.Where(v => v.GetFlag(VarFlag.Output)).ToArray<IVariable>();

        public IVariable[] InOuts => Variables.Where(v => v.GetFlag(VarFlag.InOut)).ToArray<IVariable>();

        /// <summary>What a call passes in: the inputs and the in-outs, in declaration order.</summary>
        public IVariable[] AllInputs => Variables.Where(v => v.GetFlag(VarFlag.Input) || v.GetFlag(VarFlag.InOut)).ToArray<IVariable>();

        /// <summary>The signatures of the actions and methods of a POU.</summary>
        public List<Signature> SubSignatureList { get; } = new List<Signature>();

        public ISignature[] SubSignatures => SubSignatureList.ToArray<ISignature>();

        int ISignature.Size => 0;
        int ISignature.CalleeSize => 0;
    }
}
