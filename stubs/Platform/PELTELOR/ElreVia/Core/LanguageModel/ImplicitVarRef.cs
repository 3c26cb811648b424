// Stand-in for the IDE platform: a reference to a variable of an application. The compiler declares
// "__TASK.wTaskStatus", the status word (WORD) of each task of the application, by itself; other
// paths are a global variable (or a program's or list's variable, OWNER.VAR) and its members through
// the function blocks and structures that declare them. A path that names no such variable gives a
// reference flagged IllegalPath and Error, without a type.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ImplicitVarRef : IVarRef, IExpression
    {
        private ImplicitVarRef(Guid applicationGuid, string stExpression, IType type)
        {
            ApplicationGuid = applicationGuid;
            Expression = stExpression;
            Type = type;
        }

        /// <summary>The reference of the path in the application, see above; never null.</summary>
        public static ImplicitVarRef Resolve(Guid applicationGuid, string stExpression)
        {
            ImplicitVarRef implicitRef = Find(applicationGuid, stExpression);
            if (implicitRef != null)
                return implicitRef;
            int nProject = LanguageModelManager.FindProject(applicationGuid);
            PreCompileContext context = nProject < 0 ? null : new PreCompileContext(nProject, applicationGuid);
            return new ImplicitVarRef(applicationGuid, stExpression, context == null ? null : TypeOf(context, stExpression.Split('.')));
        }

        private static IType TypeOf(PreCompileContext context, string[] parts)
        {
            Func<string, Signature> named = stName => context.Signatures.FirstOrDefault(s => string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase));
            Signature owner = named(parts[0]);
            int i = owner != null && (owner.POUType == Operator.PROGRAM || owner.POUType == Operator.VAR_GLOBAL) ? 1 : 0;
            IVariable variable = i == 1 ? owner[parts.Length > 1 ? parts[1] : string.Empty]
                : context.Signatures.Where(s => s.POUType == Operator.VAR_GLOBAL).Select(s => s[parts[0]]).FirstOrDefault(v => v != null);
            for (i++; variable != null && i < parts.Length; i++)
                variable = named(variable.Type.ToString())?[parts[i]];
            return variable?.Type;
        }

        /// <summary>The reference of the expression in the application; null when the application declares no such variable.</summary>
        public static ImplicitVarRef Find(Guid applicationGuid, string stExpression)
        {
            string[] parts = stExpression.Split('.');
            if (parts.Length != 2 || !parts[0].StartsWith("__") || !string.Equals(parts[1], "wTaskStatus", StringComparison.OrdinalIgnoreCase))
                return null;
            IProject project = SystemInstances.Engine?.Projects?.PrimaryProject;
            if (project == null || !SystemInstances.ObjectMgr.ExistsObject(project.Handle, applicationGuid))
                return null;
            bool bTask = SystemInstances.ObjectMgr.GetAllObjects(project.Handle)
                .Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g))
                .Any(stub => string.Equals(stub.Name, parts[0].Substring(2), StringComparison.OrdinalIgnoreCase)
                    && stub.ObjectType.GetInterfaces().Any(i => i.FullName == "PELTELOR.ElreVia.TaskConfig.ITaskObject")
                    && LanguageModelManager.GetApplicationGuid(project.Handle, stub.ObjectGuid) == applicationGuid);
            return bTask ? new ImplicitVarRef(applicationGuid, stExpression, new DeclaredType(new Scanner("WORD").Scan(false))) : null;
        }

        /// <summary>The expression as written, without the application.</summary>
        public string Expression { get; }

        public IExpression WatchExpression => this;

        public Guid ApplicationGuid { get; }

        public IAddressInfo AddressInfo => null;

        public object ConstantValue => null;

        public bool GetFlag(VarRefFlag flag) => Type == null && (flag == VarRefFlag.IllegalPath || flag == VarRefFlag.Error);

        public IType Type { get; }

        public override string ToString() => Expression;

        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
    }
}
