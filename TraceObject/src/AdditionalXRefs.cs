/*
 * Supplies extra cross-reference nodes for the trace objects in the primary project whose parent
 * is an application object. For each such trace it takes the trigger expression, the condition and
 * each variable entry, parses the text and visits its variable references against the
 * application's precompile context. Each reference that resolves to a variable or method becomes a
 * node. The node's source position packs the entry index, the input kind and the character offset
 * through TraceObject.EncodePosition. The cross-reference service is created lazily once and
 * shared by all of these calls.
 */
using System;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Linq;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

using TOU=PELTELOR.ElreVia.Core.LanguageModel.TextObjectUtils;

namespace PELTELOR.ElreVia.TraceObject
{
    [TypeGuid("{CEADC03F-6056-4226-BC9B-E2D2838DA992}")]
    public class AdditionalXRefs : ISimpleAdditionalCrossReferenceProvider
    {
        /// <summary>
        /// Yields nothing when no primary project is open. Objects are checked through their stubs,
        /// so only traces are read in full.
        /// </summary>
        public IEnumerable<ICrossReferenceNode> ProvideAdditionalCrossReferences()
        {
            var pr = SystemInstances.Engine.Projects.PrimaryProject;
            if (pr != null)
            {
                var om = SystemInstances.ObjectMgr;
                var gds = om.GetAllObjects(pr.Handle);
                foreach (var gd in gds)
                {
                    var mos = om.GetMetaObjectStub(pr.Handle, gd);
                    if (typeof(TraceObject) == mos.ObjectType)
                    {
                        foreach (var item in GetAdditionalXRefsForTrace(mos))
                            yield return item;
                    }
                }
            }
        }

        /// <summary>
        /// Lazy defers creating the service until Service is first read and, in its default
        /// thread-safe mode, creates it at most once.
        /// </summary>
        private static readonly Lazy<ICrossReferenceService2> s_Service = new Lazy<ICrossReferenceService2>(CreateCrossRefService);

        private static ICrossReferenceService2 CreateCrossRefService()
        {
            var inst_fact = ComponentManager.Singleton.InstanceFactory;
            return (ICrossReferenceService2)inst_fact.CreateInstance(GUID_XREF_SERVICE, null);
        }

        internal static ICrossReferenceService2 Service { get { return s_Service.Value; } }
        private static readonly Guid GUID_XREF_SERVICE = new Guid("46B78F02-D871-41DF-A993-382AFF8FC20C");

        private static IEnumerable<ICrossReferenceNode> GetAdditionalXRefsForTrace(IMetaObjectStub mos)
        {
            var om = SystemInstances.ObjectMgr;

            // A trace whose parent is not an application object yields no nodes, because the
            // application's guid is needed to find the precompile context.
            var parentStub = om.GetMetaObjectStub(mos.ProjectHandle, mos.ParentObjectGuid);
            if (!typeof(IApplicationObject).IsAssignableFrom(parentStub.ObjectType))
                return new ICrossReferenceNode[0];
            var gdApplication = parentStub.ObjectGuid;

            var trace = (TraceObject) om.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object;
            var tr = trace.Record;

            IEnumerable<ICrossReferenceNode> res = new ICrossReferenceNode[0];
            // Trigger and condition are passed -1 as entry index, while variable entries pass
            // their list index, so a decoded position identifies which text the reference lies in.
            res = Fun.Join(res, CreateXRefNodes(mos, gdApplication, tr.stTriggerVariable,
                -1, InputPosition.Trigger));
            res = Fun.Join(res, CreateXRefNodes(mos, gdApplication, tr.stCondition,
                -1, InputPosition.Condition));
            int n = tr.VariableList.Count;
            for (int i = 0; i < n; i++)
            {
                var v = tr.VariableList[i];
                res = Fun.Join(res, CreateXRefNodes(mos, gdApplication, v.stVariableName,
                    i, InputPosition.Variable));
            }
            return res;
        }

        private static IEnumerable<ICrossReferenceNode> CreateXRefNodes(
            IMetaObjectStub mosTrace, Guid gdApp,
            string stExp, int nVar, InputPosition ip)
        {
            // Whitespace-only text yields no nodes without parsing.
            if (string.IsNullOrEmpty(stExp.Trim()))
                yield break;

            foreach (var vri in Lookup(gdApp, Guid.Empty, stExp))
            {
                // References that resolved to neither a variable nor a signature are dropped,
                // since a node needs one of them to point at.
                if (vri.variable == null && vri.sig == null)
                    continue;

                var nOffset = vri.varExp.Position.PositionOffset;
                var stName = vri.varExp.ToString();
                // The node's length is the length of the reference's text form, stored as a short
                // in the source position.
                short nLength = (short) stName.Length;
                // Example: trigger text "a.bTrig AND x" with a reference at offset 0 encodes entry
                // -1, Trigger and offset 0, with length 7.
                var nPos = TraceObject.EncodePosition(nVar, ip, nOffset);
                // When both a variable and a signature are resolved, the node is typed as a
                // variable reference.
                var type = (vri.variable != null ? CrossRefSearchType.Variable : CrossRefSearchType.Method);
                yield return CreateXRefNode(mosTrace, stName, vri.variable, vri.sig,
                    CreateSourcePos(mosTrace, nPos, nLength),
                    type,
                    CrossReferenceMatchType.ExactMatch,
                    vri.access);
            }
        }

        private static ISourcePosition CreateSourcePos(
            IMetaObjectStub mosTrace,
            long nPos,
            short nLength)
        {
            return ((ICrossReferenceService)Service).CreateSourcePosition(mosTrace.ProjectHandle, mosTrace.ObjectGuid,
                nPos, null, nLength);
        }

        private static ICrossReferenceNode CreateXRefNode(IMetaObjectStub mos,
            string stName, IVariable variable, ISignature signature,
            ISourcePosition pos,
            CrossRefSearchType searchType,
            CrossReferenceMatchType matchType,
            AccessFlag access)
        {
            // The access info ties the position to the trace and its parent application, and every
            // node is created as a local occurrence.
            var ai = ((ICrossReferenceService)Service).CreateAccessInfo(pos, access, mos.ParentObjectGuid, mos.ObjectGuid);
            return Service.CreateNode(stName, ai, variable, signature, searchType,
                    CrossRefOccurence.Local, matchType);
        }

        /// <summary>
        /// Collects each visited variable expression together with the variable and signature it
        /// resolves to in the visit's scope, in visit order.
        /// </summary>
        class VarVisitor : IVariableVisitor
        {
            List<VarRefInfo> m_refs;
            public VarVisitor()
            {
                m_refs = new List<VarRefInfo>();
            }
            public void visit(IVariableExpression varExp, AccessFlag access, IPrecompileScope5 scope)
            {
                // A failing cast or lookup here throws out of VisitAllVariables and is caught in
                // Lookup, which then returns no references for the whole expression.
                var varExp2 = (IVariableExpression2) varExp;
                var var = varExp2.GetVariable(scope);
                var sig = varExp2.GetSignature(scope);
                m_refs.Add(new VarRefInfo(varExp, access, sig, var));
            }
            public IEnumerable<VarRefInfo> Refs { get { return m_refs; } }
        }

        struct VarRefInfo
        {
            public VarRefInfo(IVariableExpression varExp_, AccessFlag access_, ISignature sig_, IVariable variable_)
            {
                this.varExp = varExp_;
                this.access = access_;
                this.sig = sig_;
                this.variable = variable_;
            }
            public readonly IVariableExpression varExp;
            public readonly AccessFlag access;
            public readonly ISignature sig;
            public readonly IVariable variable;
        }

        /// <summary>
        /// Returns an empty sequence when there is no precompile context, no precompile utilities,
        /// the text does not parse, or any step throws.
        /// </summary>
        private static IEnumerable<VarRefInfo> Lookup(Guid gdApp, Guid gdSig, String stExp)
        {
            var pm = SystemInstances.LanguageModelMgr.GetPrecompileContext(gdApp) as IPreCompileContext9;
            if (pm == default(IPreCompileContext9))
                return new VarRefInfo[0];

            var pu = PreCompUtils;
            if (pu == null)
                return new VarRefInfo[0];

            try
            {
                var exp = TOU.ParseExpression(stExp);
                if (exp == null)
                    return new VarRefInfo[0];

                var sig = pm.GetSignature(gdSig) as ISignature4;


                var vv = new VarVisitor();
                
                pu.VisitAllVariables(vv, sig, pm, exp);

                // Hands out the visitor's list itself rather than a copy.
                return vv.Refs;
            }
            catch (Exception)
            {
            }
            return new VarRefInfo[0];
        }

        /// <summary>
        /// Resolved again on every access, not cached; null when the utilities are absent or do not
        /// implement IPreCompileUtilities6.
        /// </summary>
        private static IPreCompileUtilities6 PreCompUtils
        {
            get
            {
                var lmu = LMMUtils;
                return lmu != default(ILanguageModelUtilities) ?
                        lmu.PreCompileUtils as IPreCompileUtilities6 : default(IPreCompileUtilities6);
            }
        }

        private static ILanguageModelUtilities LMMUtils
        {
            get
            {
                InstanceFactory inst_fact = ComponentManager.Singleton.InstanceFactory;
                // The utilities are looked up as a system instance keyed by the interface's full
                // type name.
                return inst_fact.GetSystemInstance(typeof(ILanguageModelUtilities).FullName) as ILanguageModelUtilities;
            }
        }
    }
}
