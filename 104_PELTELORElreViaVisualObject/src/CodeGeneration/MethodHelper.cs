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

        public IStStatement Statements { get; set; } = new Statement();

        public string Prototype => string.Format("METHOD {0} : {1}\r\n", Name, _stReturnType);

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
