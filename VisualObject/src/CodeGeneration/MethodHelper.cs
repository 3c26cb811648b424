using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
    /// <summary>
    /// A method of a generated function block (or a POU of its own when it has no parent): its
    /// declaration, with the local variables that its statements ask for, and its statements.
    /// </summary>
    public class MethodHelper : IStGeneratorElement
    {
        private readonly string _stReturnType;

        public MethodHelper(string stName, string stReturnType)
        {
            Name = stName;
            _stReturnType = stReturnType;
            Guid = Guid.NewGuid();
        }

        public string Name { get; set; }

        public Guid Guid { get; set; }

        /// <summary>The function block that owns the method; empty for a POU of its own.</summary>
        public Guid ParentGuid { get; set; }

        public DeclarationHelper Declaration { get; } = new DeclarationHelper();

        /// <summary>The attributes of the method: name and value (null: an attribute without value).</summary>
        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();

        public IStStatement Statements { get; set; } = new Statement();

        public string Prototype
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (KeyValuePair<string, string> attribute in Attributes)
                    sb.Append(string.IsNullOrEmpty(attribute.Value)
                        ? string.Format("{{attribute '{0}'}}\r\n", attribute.Key)
                        : string.Format("{{attribute '{0}' := '{1}'}}\r\n", attribute.Key, attribute.Value));
                sb.AppendFormat("METHOD {0} : {1}\r\n", Name, _stReturnType);
                return sb.ToString();
            }
        }

        /// <summary>Declares the local variables of the statements once, then visits the method.</summary>
        public void Generate(IStGeneratorVisitor visitor)
        {
            if (!_bLocalsDeclared)
            {
                Declaration.AddVariables(new List<VarInfo>(Statements.GetLocalVars()));
                _bLocalsDeclared = true;
            }
            visitor.visit(this);
        }

        private bool _bLocalsDeclared;
    }
}
