using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Helpers over the precompiled declarations.</summary>
    public class PreCompileUtilities : IPreCompileUtilities6
    {
        public void VisitAllVariables(IVariableVisitor visitor, ISignature4 signature, IPreCompileContext9 context, IExpression expression)
        {
            ParsedExpression parsed = expression as ParsedExpression;
            if (parsed == null)
                return;
            IPrecompileScope5 scope = new PrecompileScope(context, signature);
            foreach (VariableExpression variable in parsed.Variables)
                visitor.visit(variable, AccessFlag.Read, scope);
        }

        /// <summary>The evaluation context of the application, seen from the scope object (Guid.Empty: the globals only).</summary>
        public IEvaluationContext2 CreateContext(Guid applicationGuid, Guid scopeGuid)
        {
            IProject project = SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => SystemInstances.ObjectMgr.ExistsObject(p.Handle, applicationGuid));
            return new EvaluationContext2(project?.Handle ?? -1, applicationGuid, scopeGuid);
        }
    }
}
