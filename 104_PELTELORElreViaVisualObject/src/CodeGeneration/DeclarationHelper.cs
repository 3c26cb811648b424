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
        private readonly VarInfoList _variables = new VarInfoList();

        public void AddVariable(VarInfo var)
        {
            _variables.AddVarInfo(var);
        }

        public void AddVariables(IEnumerable<VarInfo> vars)
        {
            _variables.AddVarInfos(vars);
        }

        public void AddVariable(string stType, string stName, VisualSourcePosition sourcePosition = null)
        {
            AddVariable(Operator.VAR, stType, stName, sourcePosition);
        }

        public void AddVariable(Operator kind, string stType, string stName, VisualSourcePosition sourcePosition = null)
        {
            _variables.AddVarInfo(new VarInfo { vartype = kind, type = stType, name = stName, sourceposition = sourcePosition });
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
            return sb.ToString();
        }
    }
}
