// Stand-in for the IDE platform: a reference to a variable that the compiler declares by itself for
// an application: "__TASK.wTaskStatus", the status word (WORD) of each task of the application. The
// stand-in's compiler resolves no other expression to watch.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class ImplicitVarRef : IVarRef, IExpression
    {
        private ImplicitVarRef(Guid applicationGuid, string stExpression, string stType)
        {
            ApplicationGuid = applicationGuid;
            Expression = stExpression;
            Type = new DeclaredType(new Scanner(stType).Scan(false));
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
            return bTask ? new ImplicitVarRef(applicationGuid, stExpression, "WORD") : null;
        }

        /// <summary>The expression as written, without the application.</summary>
        public string Expression { get; }

        public IExpression WatchExpression => this;

        public Guid ApplicationGuid { get; }

        public IAddressInfo AddressInfo => null;

        public object ConstantValue => null;

        public bool GetFlag(VarRefFlag flag) => false;

        public IType Type { get; }

        public override string ToString() => Expression;

        ICodeGeneratorAttributes IExprement.CGAttributes { get; set; }
        void IExprement.AddError(string stError) { }
        bool IExpression.IsLiteral => false;
        ILiteralValue IExpression.Literal(IScope scope) => null;
        IDataLocation IExpression.DataLocation(IScope scope) => null;
    }
}
