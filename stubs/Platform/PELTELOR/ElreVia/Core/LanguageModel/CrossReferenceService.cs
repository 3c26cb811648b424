// Stand-in for the IDE platform: the cross-reference database. It scans the texts of the
// application's language-model objects and resolves each identifier plainly: a declaration where
// one stands; after "X." a variable of the global list X, a member of the type of the variable X
// or a value of the enumeration X; else a variable of the object's own POU, a global variable of a
// list that is not qualified_only, a signature, a value of an enumeration.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.TextDocument;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    [TypeGuid("{46B78F02-D871-41DF-A993-382AFF8FC20C}")]
    public class CrossReferenceService : ICrossReferenceService2
    {
        public ISourcePosition CreateSourcePosition(int nProjectHandle, Guid objectGuid, long nPosition, string stText, short nLength)
            => new SourcePosition(nProjectHandle, objectGuid, nPosition, nLength);

        public IAccessInfo CreateAccessInfo(ISourcePosition position, AccessFlag access, Guid parentObjectGuid, Guid objectGuid)
            => new AccessInfo(position, access, parentObjectGuid, objectGuid);

        public ICrossReferenceNode CreateNode(string stName, IAccessInfo accessInfo, IVariable variable, ISignature signature,
            CrossRefSearchType searchType, CrossRefOccurence occurence, CrossReferenceMatchType matchType)
            => new CrossReferenceNode(stName, accessInfo, variable, signature, searchType, occurence, matchType);

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private static bool SameSignature(ISignature a, ISignature b) => a != null && b != null && a.ObjectGuid == b.ObjectGuid && Same(a.OrgName, b.OrgName);

        private static bool Matches(ISignature sig, IVariable var, ISignature foundSig, IVariable foundVar)
        {
            if (!SameSignature(sig, foundSig))
                return false;
            return var == null ? foundVar == null : foundVar != null && Same(var.OrgName, foundVar.OrgName);
        }

        public IList<ICrossReferenceNode> FindReferences(IPreCompileContext context, ISignature signature, IVariable variable)
        {
            PreCompileContext ctx = (PreCompileContext)context;
            List<ICrossReferenceNode> result = new List<ICrossReferenceNode>();
            IObjects.ForEach(ctx, (objectGuid, parentGuid, document, tokens) =>
            {
                for (int k = 0; k < tokens.Count; k++)
                {
                    if (tokens[k].Kind != LexTokenKind.Identifier)
                        continue;
                    Signature foundSig;
                    Variable foundVar;
                    bool bDeclaration;
                    if (!Resolve(ctx, objectGuid, tokens, k, out foundSig, out foundVar, out bDeclaration) || !Matches(signature, variable, foundSig, foundVar))
                        continue;
                    LexToken next = k + 1 < tokens.Count ? tokens[k + 1] : null;
                    AccessFlag access = bDeclaration ? AccessFlag.Declaration
                        : next != null && next.Is(":=") ? AccessFlag.Write
                        : next != null && next.Is("(") ? AccessFlag.Call : AccessFlag.Read;
                    ISourcePosition pos = new SourcePosition(ctx.ProjectHandle, objectGuid, PositionHelper.CombinePosition(tokens[k].LineId, (short)tokens[k].Column), (short)tokens[k].Text.Length);
                    result.Add(new CrossReferenceNode(tokens[k].Text, new AccessInfo(pos, access, parentGuid, objectGuid), foundVar, foundSig,
                        foundVar != null ? CrossRefSearchType.Variable : CrossRefSearchType.Signature,
                        objectGuid == signature.ObjectGuid ? CrossRefOccurence.Local : CrossRefOccurence.Global, CrossReferenceMatchType.ExactMatch | CrossReferenceMatchType.Reference));
                }
            });
            ComponentManager cm = ComponentManager.Singleton;
            foreach (Guid guid in cm.GetTypeGuids(typeof(ISimpleAdditionalCrossReferenceProvider)))
                foreach (ICrossReferenceNode node in cm.CreateInstance<ISimpleAdditionalCrossReferenceProvider>(guid).ProvideAdditionalCrossReferences())
                    if (Matches(signature, variable, node.Signature, node.Variable))
                        result.Add(node);
            return result.OrderBy(n => n.AccessInfo.Access == AccessFlag.Declaration ? 0 : 1).ToList();
        }

        public IList<ISignature> FindCalledSignatures(IPreCompileContext context, ISignature signature)
        {
            PreCompileContext ctx = (PreCompileContext)context;
            List<ISignature> result = new List<ISignature>();
            ITextDocument[] documents;
            if (!ctx.Documents.TryGetValue(signature.ObjectGuid, out documents))
                return result;
            foreach (ITextDocument document in documents.Skip(1))
            {
                List<LexToken> tokens = new Scanner(document).Scan(false);
                for (int k = 0; k < tokens.Count; k++)
                {
                    Signature foundSig;
                    Variable foundVar;
                    bool bDeclaration;
                    if (tokens[k].Kind != LexTokenKind.Identifier || k + 1 >= tokens.Count || !tokens[k + 1].Is("(")
                        || !Resolve(ctx, signature.ObjectGuid, tokens, k, out foundSig, out foundVar, out bDeclaration))
                        continue;
                    Signature called = foundVar == null ? foundSig : ctx.Signatures.FirstOrDefault(s => s.POUType == Operator.FUNCTION_BLOCK && Same(s.OrgName, foundVar.DeclaredType.Name));
                    if (called != null && called.POUType != Operator.TYPE && called.POUType != Operator.VAR_GLOBAL && !result.Any(s => SameSignature(s, called)))
                        result.Add(called);
                }
            }
            return result;
        }

        /// <summary>The signature and variable (null: the signature itself) that the identifier at k names.</summary>
        public static bool Resolve(PreCompileContext ctx, Guid objectGuid, List<LexToken> tokens, int k, out Signature sig, out Variable var, out bool bDeclaration)
        {
            LexToken t = tokens[k];
            sig = null;
            var = null;
            bDeclaration = false;
            long nPos = PositionHelper.CombinePosition(t.LineId, (short)t.Column);
            foreach (Signature own in ctx.Signatures.Where(s => s.ObjectGuid == objectGuid))
            {
                if (own.Position != null && own.Position.Position == nPos)
                {
                    sig = own;
                    bDeclaration = true;
                    return true;
                }
                Variable declared = own.Variables.FirstOrDefault(v => v.SourcePosition != null && v.SourcePosition.Position == nPos);
                if (declared != null)
                {
                    sig = own;
                    var = declared;
                    bDeclaration = true;
                    return true;
                }
            }
            Signature pou = ctx.GetSignature(objectGuid) as Signature;
            if (k + 1 < tokens.Count && tokens[k + 1].Is(".") && (k == 0 || !tokens[k - 1].Is(".")))
            {
                sig = ctx.Signatures.FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL && Same(s.OrgName, t.Text));
                if (sig != null && pou?[t.Text] == null)
                    return true;
            }
            if (k >= 2 && tokens[k - 1].Is(".") && tokens[k - 2].Kind == LexTokenKind.Identifier)
            {
                string stQualifier = tokens[k - 2].Text;
                if (k >= 3 && tokens[k - 3].Is("."))
                    return false;
                Signature list = ctx.Signatures.FirstOrDefault(s => (s.POUType == Operator.VAR_GLOBAL || s.GetFlag(SignatureFlag.SIG_FLAGS_ENUM)) && Same(s.OrgName, stQualifier));
                if (list != null)
                {
                    sig = list;
                    var = (Variable)list[t.Text];
                    return var != null;
                }
                Variable instance = (pou?[stQualifier] as Variable) ?? GlobalVariable(ctx, stQualifier, out list);
                Signature type = instance == null ? null : ctx.Signatures.FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL && Same(s.OrgName, instance.DeclaredType.Name));
                sig = type;
                var = (Variable)type?[t.Text];
                return var != null;
            }
            if (pou?[t.Text] is Variable local && !Same(local.OrgName, pou.OrgName))
            {
                sig = pou;
                var = local;
                return true;
            }
            Signature global;
            var = GlobalVariable(ctx, t.Text, out global);
            if (var != null)
            {
                sig = global;
                return true;
            }
            sig = ctx.Signatures.FirstOrDefault(s => s.POUType != Operator.VAR_GLOBAL && Same(s.OrgName, t.Text));
            if (sig != null)
                return true;
            sig = ctx.Signatures.FirstOrDefault(s => s.GetFlag(SignatureFlag.SIG_FLAGS_ENUM) && s[t.Text] != null);
            var = (Variable)sig?[t.Text];
            return var != null;
        }

        private static Variable GlobalVariable(PreCompileContext ctx, string stName, out Signature list)
        {
            list = ctx.Signatures.FirstOrDefault(s => s.POUType == Operator.VAR_GLOBAL && !s.HasAttribute("qualified_only") && s[stName] != null);
            return (Variable)list?[stName];
        }

        /// <summary>
        /// Walks the texts of the objects of a context (a generated text with position marks, such as
        /// a visualisation's, by its marks); then the language models of its objects that give their
        /// code as one (IStructuredLanguageModelProvider, for example unit conversions), each token
        /// placed at the position mark before it.
        /// </summary>
        private static class IObjects
        {
            internal static void ForEach(PreCompileContext ctx, Action<Guid, Guid, ITextDocument, List<LexToken>> action)
            {
                foreach (KeyValuePair<Guid, ITextDocument[]> kv in ctx.Documents)
                {
                    Guid parent = SystemInstances.ObjectMgr.GetMetaObjectStub(ctx.ProjectHandle, kv.Key).ParentObjectGuid;
                    foreach (ITextDocument document in kv.Value)
                    {
                        if (document.Text.Contains("{p "))
                            ForEachMarked(document.Text, tokens => action(kv.Key, parent, null, tokens));
                        else
                            action(kv.Key, parent, document, new Scanner(document).Scan(false));
                    }
                }
                foreach (Guid guid in SystemInstances.ObjectMgr.GetAllObjects(ctx.ProjectHandle))
                {
                    ITextDocument[] documents;
                    if ((ctx.Documents.TryGetValue(guid, out documents) && documents.Length > 0)
                        || LanguageModelManager.GetApplicationGuid(ctx.ProjectHandle, guid) != ctx.ApplicationGuid)
                        continue;
                    Objects.IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(ctx.ProjectHandle, guid);
                    IStructuredLanguageModelProvider structured = mo.Object as IStructuredLanguageModelProvider;
                    ILanguageModel model = structured?.GetStructuredLanguageModel(new LanguageModelBuilder(ctx.ProjectHandle, guid, true));
                    if (model == null)
                        continue;
                    ForEachMarked(model.ToString(), tokens => action(guid, mo.ParentObjectGuid, null, tokens));
                }
            }

            /// <summary>The text after each position mark, up to the next mark or the end of its line, stands at that position.</summary>
            private static void ForEachMarked(string stText, Action<List<LexToken>> action)
            {
                foreach (string stLine in stText.Split('\n'))
                {
                    MatchCollection marks = Regex.Matches(stLine, @"\{p (-?\d+)\}");
                    for (int i = 0; i < marks.Count; i++)
                    {
                        int nStart = marks[i].Index + marks[i].Length;
                        int nEnd = i + 1 < marks.Count ? marks[i + 1].Index : stLine.Length;
                        List<LexToken> tokens = new Scanner(stLine.Substring(nStart, nEnd - nStart)).Scan(false);
                        foreach (LexToken token in tokens)
                            token.LineId = long.Parse(marks[i].Groups[1].Value);
                        action(tokens);
                    }
                }
            }
        }
    }
}
