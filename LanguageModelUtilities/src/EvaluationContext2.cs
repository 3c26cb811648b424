using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LanguageModelUtilities
{
    /// <summary>
    /// The declarations of an application seen from a scope object. The application is the scope's
    /// (or, without a scope, the first application of the project); the declarations are read when
    /// the context is created.
    /// </summary>
    public class EvaluationContext2 : IEvaluationContext2
    {
        /// <summary>The scope object lies in the second project; its application in the first.</summary>
        public EvaluationContext2(int nProjectHandle, int nScopeProjectHandle, Guid scopeGuid)
            : this(nProjectHandle, FindApplication(nProjectHandle, nScopeProjectHandle, scopeGuid), scopeGuid)
        {
        }

        internal EvaluationContext2(int nProjectHandle, Guid applicationGuid, Guid scopeGuid)
        {
            if (applicationGuid == Guid.Empty || !SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, applicationGuid))
                return;
            Context = new PreCompileContext(nProjectHandle, applicationGuid);
            Signature = scopeGuid == Guid.Empty ? null : Context.GetSignature(scopeGuid) as Signature;
        }

        internal EvaluationContext2(PreCompileContext context, Signature scope)
        {
            Context = context;
            Signature = scope;
        }

        private static Guid FindApplication(int nProjectHandle, int nScopeProjectHandle, Guid scopeGuid)
        {
            IObjectManager om = SystemInstances.ObjectMgr;
            if (scopeGuid != Guid.Empty && nProjectHandle == nScopeProjectHandle && om.ExistsObject(nProjectHandle, scopeGuid))
                return LanguageModelManager.GetApplicationGuid(nProjectHandle, scopeGuid);
            return om.GetAllObjects(nProjectHandle).FirstOrDefault(g => LanguageModelManager.IsApplication(om.GetMetaObjectStub(nProjectHandle, g)));
        }

        internal PreCompileContext Context { get; }

        internal Signature Signature { get; }

        public IPreCompileContext9 PreCompileContext => Context;

        public ISignature Scope => Signature;

        /// <summary>The declaration of a structure, function block or other user type; null for an elementary type or one declared nowhere.</summary>
        internal Signature FindType(DeclaredType type)
        {
            if (Context == null || type == null || type.Class != TypeClass.Userdef)
                return null;
            return Context.Signatures.FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL && s.POUType != Operator.PROGRAM
                && string.Equals(s.OrgName, type.Name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A member of the signature or of the ones it extends; declaring is where it stands.</summary>
        internal Variable FindMember(Signature signature, string stName, out Signature declaring)
        {
            HashSet<Signature> seen = new HashSet<Signature>();
            for (declaring = signature; declaring != null && seen.Add(declaring);
                 declaring = declaring.Extends == null ? null : Context.FindSignature(declaring.Extends).OfType<Signature>().FirstOrDefault())
            {
                Variable v = declaring.Variables.FirstOrDefault(x => string.Equals(x.OrgName, stName, StringComparison.OrdinalIgnoreCase));
                if (v != null)
                    return v;
            }
            return null;
        }

        /// <summary>
        /// The variable that the path begins with, seen from the scope: a variable of the scope, a
        /// variable of a global list qualified with its name, or a global variable, each also after
        /// the namespace of the library that declares it. nNext is the token after it.
        /// </summary>
        internal Variable FindVariable(List<LexToken> path, out Signature declaring, out int nNext)
        {
            declaring = null;
            nNext = 1;
            if (Context == null || path.Count == 0 || path[0].Kind != LexTokenKind.Identifier)
                return null;
            Variable v = Signature == null ? null : FindMember(Signature, path[0].Text, out declaring);
            if (v != null)
                return v;
            // A library's namespace before the name (LIB.SUBLIB.NAME) keeps to the globals of that library.
            int nFirst = 0;
            string stNamespace = null;
            while (nFirst + 2 < path.Count && path[nFirst + 1].Is(".") && path[nFirst + 2].Kind == LexTokenKind.Identifier
                && Context.Signatures.Any(s => s.Namespace != null && string.Equals(s.Namespace, (stNamespace == null ? string.Empty : stNamespace + ".") + path[nFirst].Text, StringComparison.OrdinalIgnoreCase)))
            {
                stNamespace = (stNamespace == null ? string.Empty : stNamespace + ".") + path[nFirst].Text;
                nFirst += 2;
            }
            string stName = path[nFirst].Text;
            nNext = nFirst + 1;
            List<Signature> lists = Context.Signatures.Where(s => s.POUType == Operator.VAR_GLOBAL
                && (stNamespace == null || string.Equals(s.Namespace, stNamespace, StringComparison.OrdinalIgnoreCase))).ToList();
            Signature list = lists.FirstOrDefault(s => string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase));
            if (list != null && path.Count > nFirst + 2 && path[nFirst + 1].Is(".") && path[nFirst + 2].Kind == LexTokenKind.Identifier)
            {
                v = list[path[nFirst + 2].Text] as Variable;
                if (v != null)
                {
                    declaring = list;
                    nNext = nFirst + 3;
                    return v;
                }
            }
            foreach (Signature sig in lists)
            {
                v = sig[stName] as Variable;
                if (v != null)
                {
                    declaring = sig;
                    return v;
                }
            }
            return null;
        }
    }
}
