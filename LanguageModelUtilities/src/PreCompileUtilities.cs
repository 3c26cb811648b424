/*
 * Helpers over precompiled declarations. They build evaluation contexts for an application and a
 * scope, hand out constant evaluators, and report an expression's variables to a visitor. Library
 * lookups are answered from the projects alone, with empty library information.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>Helpers over the precompiled declarations.</summary>
    public partial class PreCompileUtilities : IPreCompileUtilities6, IPreCompileUtilities4, IPreCompileUtilities3
    {
        public void VisitAllVariables(IVariableVisitor visitor, ISignature4 signature, IPreCompileContext9 context, IExpression expression)
        {
            ParsedExpression parsed = expression as ParsedExpression;
            // Only a ParsedExpression lists its variables. Every one is reported as read, and all
            // visits share one scope.
            if (parsed == null)
                return;
            IPrecompileScope5 scope = new PrecompileScope(context, signature);
            foreach (VariableExpression variable in parsed.Variables)
                visitor.visit(variable, AccessFlag.Read, scope);
        }

        /// <summary>The evaluation context of the application, seen from the scope object (Guid.Empty: the globals only).</summary>
        public IEvaluationContext2 CreateContext(Guid applicationGuid, Guid scopeGuid)
        {
            // The project is the first open one that holds the application object; without one,
            // the context gets handle -1.
            IProject project = SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => SystemInstances.ObjectMgr.ExistsObject(p.Handle, applicationGuid));
            return new EvaluationContext2(project?.Handle ?? -1, applicationGuid, scopeGuid);
        }

        /// <summary>
        /// Carries no members; CreateLibInfo and CreateBufferLibInfo each return a new instance.
        /// </summary>
        private class BufferLibInfo : IGetLibInformation
        {
        }

        public IConstantEvaluator CreateConstantEvaluator(IEvaluationContext context) => new ConstantEvaluator(context);

        public IEvaluationContext2 CreateContext3(int nProj, int nProjScope, Guid gdScope, IGetLibInformation libInfo)
        {
            Guid gdApp = gdScope;
            // Walks up the parents of the scope object until an application object is reached. If
            // none is found the walk ends at Guid.Empty, which means the globals only. Lookups use
            // nProjScope, while the context is built with nProj.
            while (gdApp != Guid.Empty && !(SystemInstances.ObjectMgr.GetObjectToRead(nProjScope, gdApp).Object is ApplicationObject.IApplicationObject))
                gdApp = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjScope, gdApp).ParentObjectGuid;
            return new EvaluationContext2(nProj, gdApp, gdScope);
        }

        public IGetLibInformation CreateLibInfo() => new BufferLibInfo();

        /// <summary>The library that a managed item of the library manager resolves to (null for other items).</summary>
        public IManagedLibrary GetManagedLib(ILibManItem item) => (item as IManagedLibManItem)?.ManagedLibrary;

        public IGetLibInformation CreateBufferLibInfo()
        {
            return new BufferLibInfo();
        }

        /// <summary>The projects are looked up only among each other: a project holds no library references here.</summary>
        public bool GetItemPathFromProjectRec(Stack<ILibManItem> itemPath, IProject proToLookIn, Guid gdApp, IProject proToLookFor, IGetLibInformation libInfo)
        {
            // The projects are compared by reference, and itemPath is left as it is.
            return proToLookIn != null && proToLookIn == proToLookFor;
        }

        public IVariable FindVar(ISignature2 signature, string stName, out ISignature2 foundIn)
        {
            IVariable variable = signature[stName];
            // foundIn is the signature that was asked when the name is found in it, otherwise
            // null.
            foundIn = variable != null ? signature : null;
            return variable;
        }
    }
}
