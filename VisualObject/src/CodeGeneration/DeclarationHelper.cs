using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration.Utils
{
    /// <summary>
    /// The variable declarations of a generated function block or method: each run of variables of
    /// one kind (VAR, VAR_INPUT, ..., constant or not) becomes one block.
    /// </summary>
    public class DeclarationHelper : IStGeneratorElement
    {
        private readonly List<VarInfo> _variables = new List<VarInfo>();

        public void AddVariable(VarInfo var)
        {
            _variables.Add(var);
        }

        public void AddVariables(IEnumerable<VarInfo> vars)
        {
            if (vars != null)
                _variables.AddRange(vars);
        }

        public void AddVariable(string stType, string stName, VisualSourcePosition sourcePosition = null)
        {
            AddVariable(Operator.VAR, stType, stName, sourcePosition);
        }

        public void AddVariable(Operator kind, string stType, string stName, VisualSourcePosition sourcePosition = null)
        {
            _variables.Add(new VarInfo { vartype = kind, type = stType, name = stName, sourceposition = sourcePosition });
        }

        public void AddVariable(Operator kind, string stType, string stName, string stInitValue)
        {
            _variables.Add(new VarInfo { vartype = kind, type = stType, name = stName, initvalue = stInitValue });
        }

        /// <summary>Declarations written as they stand after the variable blocks (an interface's references, VAR_STAT blocks).</summary>
        public string AdditionalDeclarations { get; set; } = string.Empty;

        public int GetVarCount(Operator kind)
        {
            int nCount = 0;
            foreach (VarInfo var in _variables)
                if (var.vartype == kind)
                    nCount++;
            return nCount;
        }

        /// <summary>The nIndex-th variable of the kind, in the order of declaration.</summary>
        public VarInfo GetVar(Operator kind, int nIndex)
        {
            foreach (VarInfo var in _variables)
                if (var.vartype == kind && nIndex-- == 0)
                    return var;
            throw new System.ArgumentOutOfRangeException("nIndex");
        }

        /// <summary>Drops the variables whose names the given ones have (they are declared elsewhere).</summary>
        public void InvalidateVarNames(VarInfo[] vars)
        {
            foreach (VarInfo var in vars)
                _variables.RemoveAll(v => string.Equals(v.name, var.name, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Drops the variables whose names begin with the prefix.</summary>
        public void InvalidatePrefix(string stPrefix)
        {
            _variables.RemoveAll(v => v.name != null && v.name.StartsWith(stPrefix, System.StringComparison.OrdinalIgnoreCase));
        }

        public void Generate(IStGeneratorVisitor visitor)
        {
            visitor.visit(this);
        }

        public string GenerateST()
        {
            StringBuilder sb = new StringBuilder();
            VarInfo last = null;
            foreach (VarInfo var in _variables)
            {
                if (last == null || last.vartype != var.vartype || last.constant != var.constant)
                {
                    if (last != null)
                        sb.Append("END_VAR\r\n");
                    sb.AppendFormat("{0}\r\n", VarInfo.GetVarTypeString(var.vartype, var.constant));
                }
                sb.AppendFormat("{0}\r\n", var.GetDeclaration());
                last = var;
            }
            if (last != null)
                sb.Append("END_VAR\r\n");
            sb.Append(AdditionalDeclarations);
            return sb.ToString();
        }
    }
}
