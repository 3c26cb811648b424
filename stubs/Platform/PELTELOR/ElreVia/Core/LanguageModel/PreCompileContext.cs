// Stand-in for the IDE platform: the precompile context of an application, built from the texts of
// the language-model objects below it: their signatures, and the sizes of types.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Core.LanguageModel
{
    public class PreCompileContext : IPreCompileContext9, ILMPreCompileSet
    {
        private static readonly Dictionary<TypeClass, int> s_sizes = new Dictionary<TypeClass, int>
        {
            { TypeClass.BOOL, 1 }, { TypeClass.BIT, 1 }, { TypeClass.BYTE, 1 }, { TypeClass.SINT, 1 }, { TypeClass.USINT, 1 },
            { TypeClass.WORD, 2 }, { TypeClass.INT, 2 }, { TypeClass.UINT, 2 },
            { TypeClass.DWORD, 4 }, { TypeClass.DINT, 4 }, { TypeClass.UDINT, 4 }, { TypeClass.REAL, 4 },
            { TypeClass.TIME, 4 }, { TypeClass.TIME_OF_DAY, 4 }, { TypeClass.DATE, 4 }, { TypeClass.DATE_AND_TIME, 4 },
            { TypeClass.LWORD, 8 }, { TypeClass.LINT, 8 }, { TypeClass.ULINT, 8 }, { TypeClass.LREAL, 8 }, { TypeClass.LTIME, 8 },
            { TypeClass.POINTER, 8 }, { TypeClass.REFERENCE, 8 }, { TypeClass.ENUM, 2 },
        };

        public PreCompileContext(int nProjectHandle, Guid applicationGuid) : this(nProjectHandle, applicationGuid, true)
        {
        }

        /// <summary>Without bLibraries, only the project's own signatures: a library's context as its user takes it in.</summary>
        private PreCompileContext(int nProjectHandle, Guid applicationGuid, bool bLibraries)
        {
            ProjectHandle = nProjectHandle;
            ApplicationGuid = applicationGuid;
            IObjectManager om = SystemInstances.ObjectMgr;
            // Guid.Empty: the whole project, from its top objects.
            Stack<Guid> pending = new Stack<Guid>(applicationGuid != Guid.Empty ? new[] { applicationGuid }
                : om.GetAllObjects(nProjectHandle).Where(g => om.GetMetaObjectStub(nProjectHandle, g).ParentObjectGuid == Guid.Empty).Reverse());
            List<LMLibraryListText> libraryLists = new List<LMLibraryListText>();
            while (pending.Count > 0)
            {
                IMetaObject mo = om.GetObjectToRead(nProjectHandle, pending.Pop());
                foreach (Guid sub in mo.SubObjectGuids.Reverse())
                    pending.Push(sub);
                LanguageModelText model = !bLibraries ? null : (mo.Object as IStructuredLanguageModelProvider)?.GetStructuredLanguageModel(new LanguageModelBuilder(nProjectHandle, mo.ObjectGuid, true)) as LanguageModelText;
                if (model != null)
                    libraryLists.AddRange((model.LMLibraryList2 ?? new[] { model.LMLibraryList }.OfType<ILMLibraryList2>()).OfType<LMLibraryListText>());
                ITextDocument[] documents = (mo.Object as ILanguageModelProvider)?.GetSourceDocuments();
                if (documents == null || documents.Length == 0)
                    continue;
                Documents[mo.ObjectGuid] = documents;
                Guid parentPou = Signatures.FirstOrDefault(s => s.ObjectGuid == mo.ParentObjectGuid)?.ObjectGuid ?? Guid.Empty;
                foreach (Signature sig in new Parser(new Scanner(documents[0])).Parse(mo.Name, mo.ObjectGuid, nProjectHandle))
                {
                    sig.ParentObjectGuid = parentPou;
                    Signatures.Add(sig);
                }
            }
            if (bLibraries)
                AddLibraries(libraryLists, string.Empty, null, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The signatures of the libraries in the list of that library (empty: the application's own list), each under its
        /// namespace below the prefix, and those of the libraries they reference in turn. A library is one of the projects open
        /// as a library, by its id. A library that references one of those it is reached through is not followed again.
        /// </summary>
        private void AddLibraries(List<LMLibraryListText> lists, string stLibraryId, string stPrefix, HashSet<string> path)
        {
            foreach (LMLibraryListText list in lists.Where(l => string.Equals(l.LibraryId, stLibraryId, StringComparison.OrdinalIgnoreCase)))
                foreach (LMLibraryInfoText info in list.Entries.OfType<LMLibraryInfoText>().Where(i => !i.UnresolvedReference))
                {
                    string stNamespace = (stPrefix == null ? string.Empty : stPrefix + ".") + (info.Namespace ?? info.DefaultNamespace);
                    IProject library = SystemInstances.Engine.Projects.Projects.FirstOrDefault(p => p.HasAttribute(ProjectAttributes.Library) && string.Equals(p.Id, info.LibraryId, StringComparison.OrdinalIgnoreCase));
                    if (library == null || !path.Add(info.LibraryId))
                        continue;
                    foreach (Signature sig in new PreCompileContext(library.Handle, Guid.Empty, false).Signatures)
                    {
                        sig.Namespace = stNamespace;
                        sig.LibraryPath = info.LibraryId;
                        Signatures.Add(sig);
                    }
                    AddLibraries(lists, info.LibraryId, stNamespace, path);
                    path.Remove(info.LibraryId);
                }
        }

        /// <summary>The signatures of the context, as a compiled library stores them: its own, not those of its libraries.</summary>
        public IEnumerable<ISignature4> AllSignaturesFlat => Signatures.Where(s => s.Namespace == null).OfType<ISignature4>();

        /// <summary>The compiled POU of the object, or null: a precompile context compiles none.</summary>
        public ICompiledPOU GetCompiledPOU(Guid objectGuid) => null;

        public int ProjectHandle { get; }

        public Guid ApplicationGuid { get; }

        public List<Signature> Signatures { get; } = new List<Signature>();

        /// <summary>The texts of each language-model object, by object.</summary>
        public Dictionary<Guid, ITextDocument[]> Documents { get; } = new Dictionary<Guid, ITextDocument[]>();

        public ISignature[] AllSignatures => Signatures.ToArray<ISignature>();

        public ISignature[] GVLSignatures => Signatures.Where(s => s.POUType == Operator.VAR_GLOBAL).ToArray<ISignature>();

        public ISignature[] FindSignature(string stName)
        {
            return Signatures.Where(s => string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase)).ToArray<ISignature>();
        }

        public IPrecompileScope5 CreatePrecompileScope(Guid signatureGuid) => new PrecompileScope(this, signatureGuid == Guid.Empty ? null : GetSignature(signatureGuid));

        /// <summary>The variables of the programs and global variable lists whose type is the signature, as OWNER.VARIABLE.</summary>
        public string[] InstancePaths(ISignature signature, ref IVariable[] variables, ref ISignature[] owners)
        {
            List<string> paths = new List<string>();
            List<IVariable> found = new List<IVariable>();
            List<ISignature> foundOwners = new List<ISignature>();
            foreach (Signature owner in Signatures.Where(s => s.POUType == Operator.PROGRAM || s.POUType == Operator.VAR_GLOBAL))
                foreach (IVariable variable in owner.All.Where(v => string.Equals(v.Type.ToString(), signature.OrgName, StringComparison.OrdinalIgnoreCase)))
                {
                    paths.Add(owner.OrgName + "." + variable.OrgName);
                    found.Add(variable);
                    foundOwners.Add(owner);
                }
            variables = found.ToArray();
            owners = foundOwners.ToArray();
            return paths.ToArray();
        }

        public ISignature[] GetSubSignatures(Guid objectGuid) => GetSignature(objectGuid)?.SubSignatures ?? new ISignature[0];

        /// <summary>The context of a library open as a project: its own signatures, under its id.</summary>
        public static PreCompileContext CreateLibraryContext(IProject library)
        {
            PreCompileContext context = new PreCompileContext(library.Handle, Guid.Empty, false) { LibraryPath = library.Id };
            foreach (Signature signature in context.Signatures)
                signature.LibraryPath = library.Id;
            return context;
        }

        public ISignature GetSignature(Guid objectGuid)
        {
            return Signatures.FirstOrDefault(s => s.ObjectGuid == objectGuid && s.POUType != Operator.TYPE)
                ?? Signatures.FirstOrDefault(s => s.ObjectGuid == objectGuid);
        }

        public IIdentifierInfo[] GetIdentifierInfo(Guid objectGuid, string stExpression)
        {
            ISignature signature = GetSignature(objectGuid);
            IVariable variable = signature == null || stExpression == null ? null : signature[stExpression.Trim()];
            if (variable != null)
                return new IIdentifierInfo[] { new IdentifierInfo(signature, variable) };
            // Not a variable of the object: the POU of that name, seen from the object.
            ISignature pou = stExpression == null ? null : AllSignatures.FirstOrDefault(s => s.POUType != Operator.TYPE && s.POUType != Operator.VAR_GLOBAL
                && string.Equals(s.OrgName, stExpression.Trim(), StringComparison.OrdinalIgnoreCase));
            return pou == null ? new IIdentifierInfo[0] : new IIdentifierInfo[] { new IdentifierInfo(pou, null) };
        }

        private static readonly HashSet<string> s_keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "IF", "THEN", "ELSIF", "ELSE", "END_IF", "CASE", "OF", "END_CASE", "FOR", "TO", "BY", "DO", "END_FOR", "WHILE", "END_WHILE",
            "REPEAT", "UNTIL", "END_REPEAT", "RETURN", "EXIT", "CONTINUE", "AND", "OR", "XOR", "NOT", "MOD", "TRUE", "FALSE", "AND_THEN", "OR_ELSE",
            "SUPER", "THIS", "ADR", "SIZEOF", "REF", "JMP",
        };

        public IDeclarationInfo[] ParseForUnknownIdentifiers(string stContent, string stPOU, string stAction)
        {
            Signature pou = Signatures.FirstOrDefault(s => s.POUType != Operator.TYPE && string.Equals(s.OrgName, stPOU, StringComparison.OrdinalIgnoreCase));
            List<LexToken> tokens = new Scanner(stContent ?? string.Empty).Scan(false);
            List<IDeclarationInfo> unknown = new List<IDeclarationInfo>();
            for (int i = 0; i < tokens.Count; i++)
            {
                LexToken t = tokens[i];
                bool bNamedArgument = i > 0 && (tokens[i - 1].Is("(") || tokens[i - 1].Is(",")) && i + 1 < tokens.Count && (tokens[i + 1].Is(":=") || tokens[i + 1].Is("=>"));
                if (t.Kind != LexTokenKind.Identifier || bNamedArgument || (i > 0 && tokens[i - 1].Is(".")) || s_keywords.Contains(t.Text)
                    || new Scanner(t.Text).GetNext(out IToken _) == TokenType.FUNC_FUNCS_AND_ACTIONS || TypeOf(pou, t.Text) != null || IsKnownName(t.Text)
                    || unknown.Any(d => string.Equals(d.Name, t.Text, StringComparison.OrdinalIgnoreCase)))
                    continue;
                unknown.Add(new DeclarationInfo(t.Text, DeriveType(pou, tokens, i)));
            }
            return unknown.ToArray();
        }

        /// <summary>The type of a variable of the POU (or of a block it extends) or of a global variable; null when none.</summary>
        private IType TypeOf(Signature pou, string stName)
        {
            for (Signature sig = pou; sig != null; sig = sig.Extends == null ? null : Signatures.FirstOrDefault(s => string.Equals(s.OrgName, sig.Extends, StringComparison.OrdinalIgnoreCase)))
                if (sig[stName] != null)
                    return sig[stName].Type;
            return Signatures.Where(s => s.POUType == Operator.VAR_GLOBAL).Select(s => s[stName]).FirstOrDefault(v => v != null)?.Type;
        }

        /// <summary>A POU, type or list name, an elementary type or an enumeration value.</summary>
        private bool IsKnownName(string stName)
        {
            TypeClass tc;
            return Signatures.Any(s => string.Equals(s.OrgName, stName, StringComparison.OrdinalIgnoreCase) || (s.GetFlag(SignatureFlag.SIG_FLAGS_ENUM) && s[stName] != null))
                || (Enum.TryParse(stName.ToUpperInvariant(), out tc) && tc <= TypeClass.LTIME && tc != TypeClass.NONE);
        }

        /// <summary>The type of the token on the other side of ":=", "=", "<", ... (a variable or a literal), else BOOL.</summary>
        private IType DeriveType(Signature pou, List<LexToken> tokens, int i)
        {
            string[] operators = { ":=", "=", "<>", "<", ">", "<=", ">=", "+", "-", "*", "/" };
            LexToken other = i + 2 < tokens.Count && operators.Any(o => tokens[i + 1].Is(o)) ? tokens[i + 2]
                : i >= 2 && operators.Any(o => tokens[i - 1].Is(o)) ? tokens[i - 2] : null;
            string stType = "BOOL";
            if (other?.Kind == LexTokenKind.Identifier && TypeOf(pou, other.Text) != null)
                return TypeOf(pou, other.Text);
            if (other?.Kind == LexTokenKind.Number)
                stType = other.Text.Contains("#") && char.IsLetter(other.Text[0]) ? other.Text.Substring(0, other.Text.IndexOf('#'))
                    : other.Text.Contains(".") ? "REAL" : "INT";
            else if (other?.Kind == LexTokenKind.String)
                stType = other.Text.StartsWith("\"") ? "WSTRING" : "STRING";
            return new DeclaredType(new Scanner(stType).Scan(false));
        }

        public IIdentifierInfo[] FindSubelements(Guid signatureGuid, string stType, FindSubelementsFlags flags, out bool bFailed)
        {
            Signature type = Signatures.FirstOrDefault(s => s.POUType == Operator.TYPE && string.Equals(s.OrgName, stType, StringComparison.OrdinalIgnoreCase));
            bFailed = type == null;
            if (type == null || !type.GetFlag(SignatureFlag.SIG_FLAGS_ENUM))
                return new IIdentifierInfo[0];
            return type.Variables.Select(v => (IIdentifierInfo)new IdentifierInfo(type, v)).ToArray();
        }

        public void CalculateVariableSizes(List<ISignature> signatures, List<IVariable> variables, ref List<int> sizes)
        {
            if (sizes == null)
                sizes = new List<int>();
            foreach (IVariable v in variables)
                sizes.Add(GetSize(v.Type));
        }

        /// <summary>The size in bytes, without alignment: arrays count their elements, structures and
        /// function blocks their members, strings one byte (WSTRING two) more than their length.</summary>
        public int GetSize(IType type)
        {
            DeclaredType dt = type as DeclaredType;
            if (dt == null)
                return 0;
            int n;
            if (s_sizes.TryGetValue(dt.Class, out n))
                return n;
            switch (dt.Class)
            {
                case TypeClass.STRING:
                    return dt.StringLength + 1;
                case TypeClass.WSTRING:
                    return 2 * (dt.StringLength + 1);
                case TypeClass.Array:
                    long nCount = 1;
                    foreach (string[] bounds in dt.Dimensions)
                        nCount *= EvaluateBound(bounds[1]) - EvaluateBound(bounds[0]) + 1;
                    return (int)(nCount * GetSize(dt.BaseType));
                case TypeClass.Userdef:
                    Signature sig = Signatures.FirstOrDefault(s => string.Equals(s.OrgName, dt.Name, StringComparison.OrdinalIgnoreCase));
                    if (sig == null)
                        return 0;
                    if (sig.GetFlag(SignatureFlag.SIG_FLAGS_ENUM))
                        return sig.ReturnType != null && sig.ReturnType.Class != TypeClass.NONE ? GetSize(sig.ReturnType) : 2;
                    if (sig.POUType == Operator.TYPE && !sig.GetFlag(SignatureFlag.SIG_FLAGS_STRUCT))
                        return GetSize(sig.ReturnType);
                    return sig.Variables.Where(v => !v.GetFlag(VarFlag.Temp)).Sum(v => GetSize(v.Type));
                default:
                    return 0;
            }
        }

        /// <summary>An array bound: a number, or a global constant of that name.</summary>
        public long EvaluateBound(string stBound)
        {
            long n;
            if (long.TryParse(stBound, out n))
                return n;
            Variable constant = Signatures.Where(s => s.POUType == Operator.VAR_GLOBAL).SelectMany(s => s.Variables)
                .FirstOrDefault(v => v.GetFlag(VarFlag.Constant) && string.Equals(v.OrgName, stBound, StringComparison.OrdinalIgnoreCase));
            return constant?.Initial != null && long.TryParse(constant.Initial.ToString(), out n) ? n : 0;
        }

        /// <summary>The library that the context belongs to; empty for the project's own application.</summary>
        public string LibraryPath { get; set; } = string.Empty;

        /// <summary>The stand-in's contexts are those of applications: in no namespace.</summary>
        public string Namespace => string.Empty;

        ISignature IScope.this[int nSignatureId] => null;
    }
}
