/*
 * Gathers what a symbol configuration exports from an application's last build. Build walks the
 * build's programs and global variable lists, keeps the variables named in the configuration's
 * selection, and hangs each one under its namespace branch below the application node. EnsureType
 * and EnsureUserType resolve each variable's type into one cache keyed by the type's text,
 * ignoring case, and recurse into element, target, base and member types. Problems are added to
 * the build messages through the handler base class instead of stopping the export. The type
 * cache, the set of names handed out and the set of reported libraries last for the model's
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	/// <summary>Reports messages of a symbol configuration in the build's messages, at the configuration or at a signature.</summary>
	internal abstract class SymbolConfigMessageHandler
	{
		protected readonly SymbolConfigObject _instance;

		protected SymbolConfigMessageHandler(SymbolConfigObject instance)
		{
			_instance = instance;
		}

		/// <summary>The signatures that the handler looks for symbols in.</summary>
		protected abstract IList<ISignature> GetAllSignatures();

		/// <summary>
		/// Messages without a signature are attached to the configuration object itself.
		/// </summary>
		internal void AddMessage(string stText, Severity severity)
		{
			Add(stText, severity, _instance.MetaObject.ObjectGuid);
		}

		/// <summary>
		/// Prefixes the signature's name and attaches the message to that signature's object, for
		/// example "Main: text".
		/// </summary>
		internal void AddMessage(string stText, ISignature signature, Severity severity)
		{
			Add(signature.OrgName + ": " + stText, severity, signature.ObjectGuid);
		}

		/// <summary>
		/// Prefixes signature and variable names, for example "Main.x: text", and still attaches
		/// the message to the signature's object.
		/// </summary>
		internal void AddMessage(string stText, ISignature signature, IVariable variable, Severity severity)
		{
			Add(signature.OrgName + "." + variable.OrgName + ": " + stText, severity, signature.ObjectGuid);
		}

		/// <summary>
		/// Every message goes to the build category and carries the configuration's project handle.
		/// </summary>
		private void Add(string stText, Severity severity, Guid objectGuid)
		{
			SystemInstances.MessageStorage.AddMessage(BuildMessageCategory.Instance,
				new Message(stText, severity) { ProjectHandle = _instance.MetaObject.ProjectHandle, ObjectGuid = objectGuid });
		}
	}

	/// <summary>The symbol sets of a configuration: each set is one bit of a mask.</summary>
	internal sealed class SymbolSetHelper
	{
		private readonly IList<string> _names;

		internal SymbolSetHelper(IList<string> names)
		{
			_names = names;
		}

		internal bool SymbolSetsConfigured => _names.Count > 0;

		/// <summary>
		/// A set's index in the list selects its bit, so the third name (index 2) gives 1 &lt;&lt;
		/// 2 = 4. An unknown name gives 0, which matches no access mask.
		/// </summary>
		internal uint GetSymbolSetMaskForSet(string stName)
		{
			int i = _names.IndexOf(stName);
			return i < 0 ? 0 : 1u << i;
		}
	}

	/// <summary>The device that the application runs on.</summary>
	internal sealed class PlcLogicInfo
	{
		internal string DeviceName;
	}

	/// <summary>
	/// What the export, the symbol counter and the statistics read: the chosen variables of the
	/// programs and global variable lists of the application's last build with their namespace
	/// tree, and every type that they need, once each.
	/// </summary>
	internal sealed class SymbolConfigDataModel : SymbolConfigMessageHandler
	{
		private readonly ICompileContext _compileContext;
		/// <summary>
		/// One entry per type text. Keys are compared ignoring case, so "int" and "INT" share an
		/// entry.
		/// </summary>
		private readonly Dictionary<string, ExportedTypesSignature> _types = new Dictionary<string, ExportedTypesSignature>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Every name handed out by GetUniqueVariableName, compared ignoring case, so "A" and "a"
		/// collide.
		/// </summary>
		private readonly HashSet<string> _names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Libraries already reported as missing, so each one gets a single message per model.
		/// </summary>
		private readonly HashSet<string> _missingLibraries = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal readonly SymbolConfigObject Instance;
		internal readonly NameSpaceRootNode NameSpaceRoot;
		internal readonly SymbolSetHelper SymbolSetHelper;
		/// <summary>
		/// Appended in build order once a signature has a chosen variable and a resolvable library
		/// namespace. A signature stays in the list even when its branch then fails or none of its
		/// variables is exported.
		/// </summary>
		internal readonly LList<TopLevelSignature> TopLevelSignatures = new LList<TopLevelSignature>();

		/// <summary>The declarations of the build, which lay out the types and give their sizes.</summary>
		internal readonly PreCompileContext Calculator;

		/// <summary>
		/// The compile context must be a CompileContext; otherwise the cast throws.
		/// </summary>
		internal SymbolConfigDataModel(SymbolConfigObject instance, ICompileContext compileContext) : base(instance)
		{
			Instance = instance;
			_compileContext = compileContext;
			Calculator = ((CompileContext)compileContext).Declarations;
			NameSpaceRoot = new NameSpaceRootNode(this);
			SymbolSetHelper = new SymbolSetHelper(instance.SymbolSetNames);
		}

		/// <summary>
		/// First throws when no project in the engine has the configuration's handle.
		/// </summary>
		internal string ProjectName => SystemInstances.Engine.Projects.Projects.First(p => p.Handle == Instance.MetaObject.ProjectHandle).Name;

		internal string AppName => SystemInstances.ObjectMgr.GetObjectToRead(Instance.MetaObject.ProjectHandle, _compileContext.ApplicationGuid).Name;

		/// <summary>The device above the application; no name where it stands in no device.</summary>
		internal PlcLogicInfo PlcLogic
		{
			get
			{
				// Walks upward from the application through parent ids until the empty id and
				// returns the first object on the way that is a device. The walk starts at the
				// application itself.
				IObjectManager om = SystemInstances.ObjectMgr;
				for (Guid guid = _compileContext.ApplicationGuid; guid != Guid.Empty; guid = om.GetMetaObjectStub(Instance.MetaObject.ProjectHandle, guid).ParentObjectGuid)
				{
					IMetaObject mo = om.GetObjectToRead(Instance.MetaObject.ProjectHandle, guid);
					if (mo.Object is IDeviceObject)
						return new PlcLogicInfo { DeviceName = mo.Name };
				}
				return new PlcLogicInfo { DeviceName = string.Empty };
			}
		}

		/// <summary>The version of the symbol access library: none, as the library manager that would know it is not there.</summary>
		internal Version LibVersion => new Version(0, 0);

		internal bool GenerateAddressInfo => false;

		internal string DataGuid => _compileContext.ApplicationGuid.ToString();

		internal string CodeGuid => ((CompileContext)_compileContext).CodeId;

		/// <summary>
		/// Read from the compiler version manager on every access; exported properties consult it
		/// through EffectiveType.
		/// </summary>
		internal bool PropertyFixForSp10 => APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 10, 0);

		internal bool GenerateSubrangeType => true;

		internal bool EmptyNamespaceByDefault => false;

		internal SymbolCommentFilterType EffectiveCommentFilterSelection => Instance.SymbolCommentFilterType;

		/// <summary>
		/// Distinct keeps each object once even if several keys point to it. The ordinal sort puts
		/// upper case before lower case, for example "Z_" before "a_".
		/// </summary>
		internal IEnumerable<ExportedTypesSignature> AllExportedTypesSorted => _types.Values.Distinct().OrderBy(t => t.InstanceBaseName, StringComparer.Ordinal);

		protected override IList<ISignature> GetAllSignatures() => _compileContext.AllSignatures;

		/// <summary>The name as an identifier (each other character an underscore), made unique with a number.</summary>
		internal string GetUniqueVariableName(string stName)
		{
			// Every character that is not a letter, digit or underscore becomes an underscore.
			// Example: "Main.x[1]" becomes "Main_x_1_"; asked again, the method returns
			// "Main_x_1__2", and then "Main_x_1__3".
			string stBase = Regex.Replace(stName, "[^A-Za-z0-9_]", "_");
			string st = stBase;
			// Add tests the name and reserves it in one step, so every name returned is unique for
			// this model, ignoring case.
			for (int i = 2; !_names.Add(st); i++)
				st = stBase + "_" + i;
			return st;
		}

		/// <summary>A constant can only be read; any other chosen variable read and written.</summary>
		internal SymbolAccess GetAccess(IVariable variable) => variable.GetFlag(VarFlag.Constant) ? SymbolAccess.Read : SymbolAccess.ReadWrite;

		/// <summary>
		/// Each mask is ANDed with the set's bit, and any overlap grants that right. With set mask
		/// 4, readMask 5 and writeMask 2 the access is Read only; a set mask of 0 gives None.
		/// </summary>
		internal void GetSymbolSetEffectiveAccess(uint symbolSetMask, uint readMask, uint writeMask, uint executeMask, out SymbolAccess access)
		{
			access = ((symbolSetMask & readMask) != 0 ? SymbolAccess.Read : SymbolAccess.None)
				| ((symbolSetMask & writeMask) != 0 ? SymbolAccess.Write : SymbolAccess.None)
				| ((symbolSetMask & executeMask) != 0 ? SymbolAccess.ExecutionControl : SymbolAccess.None);
		}

		/// <summary>
		/// Takes in the chosen variables (SIGNATURE.VARIABLE), signature by signature in the order of
		/// the build, under the application's node. A variable that the build no longer has, and one
		/// of a type that it does not know, is reported and left out; a missing library once.
		/// </summary>
		internal void Build()
		{
			// The application node is created first, so every namespace branch hangs below it.
			NameSpaceBranchNode appNode = NameSpaceRoot.GetOrAddBranch(AppName, NamespaceNodeFlags.BranchNodeApplicationName);
			// Selections not yet matched. Each match is removed, so the entries left at the end
			// are the ones the build no longer has.
			HashSet<string> pending = new HashSet<string>(Instance.SelectedSymbols, StringComparer.OrdinalIgnoreCase);
			// Only programs and global variable lists supply top-level variables; other
			// declarations enter only as types through EnsureType.
			foreach (ISignature signature in GetAllSignatures().Where(s => s.POUType == Operator.PROGRAM || s.POUType == Operator.VAR_GLOBAL))
			{
				// Remove both tests the path and consumes it, so a path is matched at most once
				// even if a later signature has the same name. The chosen variables keep the
				// signature's declaration order.
				IVariable[] chosen = signature.All.Where(v => pending.Remove(signature.OrgName + "." + v.OrgName)).ToArray();
				if (chosen.Length == 0)
					continue;
				// A signature without a library path gets no prefix. A library path the
				// configuration cannot resolve gives null.
				string[] libraryNamespace = signature.LibraryPath == null ? new string[0] : Instance.CalculateNamespace(signature.LibraryPath);
				if (libraryNamespace == null)
				{
					// Add returns false for a library already seen, so it is reported once while
					// all of its signatures are still skipped.
					if (_missingLibraries.Add(signature.LibraryPath))
						AddMessage(string.Format("The library '{0}' is missing; the namespace of its variables cannot be worked out and they are not exported.", signature.LibraryPath), Severity.Error);
					continue;
				}
				TopLevelSignature top = new TopLevelSignature(this, signature, libraryNamespace);
				TopLevelSignatures.Add(top);
				// Descends one part at a time. GetOrAddBranch gives null where a part cannot
				// become a branch, and ?. then carries that null through to the end of the loop.
				AbstractNameSpaceContainerNode branch = appNode;
				foreach (string stPart in top.ModifiedNamespace)
				{
					branch = branch?.GetOrAddBranch(stPart, NamespaceNodeFlags.Normal);
				}
				if (branch == null)
				{
					AddMessage("Its namespace names a variable.", signature, Severity.Error);
					continue;
				}
				// The signature's comment goes to its own branch, but never to the application
				// node, which is where an empty path leaves it.
				if (top.CommentsAndAttributes?.NormalComment != null && branch != appNode)
					branch.NormalComments = new[] { top.CommentsAndAttributes.NormalComment.Value };
				foreach (IVariable variable in chosen)
				{
					// Types are resolved variable by variable, so an unknown type skips only that
					// variable.
					ExportedTypesSignature type = EnsureTypesPresent(variable);
					if (type == null)
					{
						AddMessage(string.Format("The type '{0}' is not known; the variable is not exported.", variable.Type), signature, variable, Severity.Error);
						continue;
					}
					// The index is the number of variables exported so far, so indices have no
					// gaps after skipped variables.
					ExportedVariable exported = new ExportedVariable(top, variable, top.ExportedVars.Count, type);
					// A variable with an address gets the direct-address node kind.
					NameSpaceLeafNode leaf = variable.Address != null ? new NameSpaceDirectAddressVariableNode(exported) : new NameSpaceVariableNode(exported);
					// Add rejects a second leaf with the same name in the branch, and that
					// variable is then left out of ExportedVars.
					if (!branch.Add(leaf))
						AddMessage(string.Format("The name '{0}' stands twice in one namespace; the variable is not exported.", leaf.Name), signature, variable, Severity.Error);
					else
						top.ExportedVars.Add(exported);
				}
			}
			// Leftover selections are reported in sorted order, each as a warning, so the messages
			// do not depend on the set's internal order.
			foreach (string stPath in pending.OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
				AddMessage(string.Format("The symbol '{0}' is not in the application's last build; it is not exported.", stPath), Severity.Warning);
		}

		/// <summary>The exported type of the variable, with the types it is made of; null when a type is not known.</summary>
		internal ExportedTypesSignature EnsureTypesPresent(IVariable variable)
		{
			// A type that is not a DeclaredType gives null, the same result as an unknown type.
			return EnsureType(variable.Type as DeclaredType);
		}

		private ExportedTypesSignature EnsureType(DeclaredType type)
		{
			if (type == null || type.Class == TypeClass.NONE)
				return null;
			// The type's text is the cache key, so variables declared with the same text share one
			// object.
			string stKey = type.ToString();
			ExportedTypesSignature exported;
			if (_types.TryGetValue(stKey, out exported))
				return exported;
			int nSize = Calculator.GetSize(type);
			switch (type.Class)
			{
				// The element type is resolved first. If it is unknown, the array is unknown too
				// and nothing is cached. Each dimension's bounds are evaluated and cast to int.
				case TypeClass.Array:
					ExportedTypesSignature element = EnsureType(type.BaseType);
					exported = element == null ? null : new ExportedArraySignature(this, stKey, element,
						type.Dimensions.Select(d => (int)Calculator.EvaluateBound(d[0])).ToArray(), type.Dimensions.Select(d => (int)Calculator.EvaluateBound(d[1])).ToArray(), nSize);
					break;
				case TypeClass.POINTER:
				case TypeClass.REFERENCE:
					ExportedTypesSignature target = EnsureType(type.BaseType);
					exported = target == null ? null : type.Class == TypeClass.POINTER ? new ExportedPointerSignature(this, stKey, target, nSize) : new ExportedReferenceSignature(this, stKey, target, nSize);
					break;
				case TypeClass.Userdef:
					// User-defined types store themselves in the cache, so this case returns
					// directly.
					return EnsureUserType(type, stKey, nSize);
				default:
					// Swap size is 0 for BOOL and STRING, 2 for WSTRING, and the full size
					// otherwise, so a 4-byte DINT gets 4.
					exported = new ExportedSimpleSignature(this, stKey, type.Class, nSize,
						type.Class == TypeClass.BOOL || type.Class == TypeClass.STRING ? 0 : type.Class == TypeClass.WSTRING ? 2 : nSize);
					break;
			}
			// Failures are not cached, so an unknown type is looked up again each time it is used.
			if (exported != null)
				_types[stKey] = exported;
			return exported;
		}

		/// <summary>A subrange, an enumeration, an alias, or a structure or function block with its members (those it extends first).</summary>
		private ExportedTypesSignature EnsureUserType(DeclaredType type, string stKey, int nSize)
		{
			// Matches text of the form BASE(LOW..HIGH). "INT(0..100)" gives base INT with borders
			// 0 and 100, and negative borders such as "DINT(-5..5)" also match.
			Match subrange = Regex.Match(stKey, @"^(\w+)\s*\(\s*(-?\d+)\s*\.\.\s*(-?\d+)\s*\)$");
			if (subrange.Success)
			{
				// The base is scanned again from its name and must resolve to a compiled type;
				// otherwise the subrange is unknown.
				ExportedCompiledTypeSignature baseType = EnsureType(new DeclaredType(new Scanner(subrange.Groups[1].Value).Scan(false))) as ExportedCompiledTypeSignature;
				return baseType == null ? null : _types[stKey] = new ExportedSubrangeSignature(this, stKey, baseType, long.Parse(subrange.Groups[2].Value), long.Parse(subrange.Groups[3].Value));
			}
			// Takes the first declaration whose name equals the key, ignoring case, and that is a
			// type, function block or program. Any other name counts as unknown.
			Signature signature = Calculator.Signatures.FirstOrDefault(s => string.Equals(s.OrgName, stKey, StringComparison.OrdinalIgnoreCase)
				&& (s.POUType == Operator.TYPE || s.POUType == Operator.FUNCTION_BLOCK || s.POUType == Operator.PROGRAM));
			if (signature == null)
				return null;
			CommentAndAttributeInfo info = CommentAndAttributeInfo.Create(signature.Comment, null, null);
			if (signature.GetFlag(SignatureFlag.SIG_FLAGS_ENUM))
			{
				// An enumeration with no usable base type is laid out as INT.
				DeclaredType baseDeclared = signature.ReturnType != null && signature.ReturnType.Class != TypeClass.NONE ? signature.ReturnType : new DeclaredType(new Scanner("INT").Scan(false));
				ExportedCompiledTypeSignature baseType = EnsureType(baseDeclared) as ExportedCompiledTypeSignature;
				if (baseType == null)
					return null;
				IVariable[] members = signature.All;
				CommentAndAttributeInfo[] memberInfos = members.Select(v => CommentAndAttributeInfo.Create(v.Comment, v.Attributes, v.GetAttributeValue)).ToArray();
				long n;
				// Initial values whose text parses as a long are stored as longs, so a member
				// initialised to 3 gets 3L; all others get null. The member info array becomes
				// null when no member has any.
				return _types[stKey] = new ExportedEnumSignature(this, signature.OrgName, info, baseType, members,
					members.Select(v => v.Initial != null && long.TryParse(v.Initial.ToString(), out n) ? (object)n : null).ToArray(),
					memberInfos.All(i => i == null) ? null : memberInfos);
			}
			// A TYPE that is neither an enumeration nor a structure is treated as an alias of its
			// ReturnType.
			if (signature.POUType == Operator.TYPE && !signature.GetFlag(SignatureFlag.SIG_FLAGS_STRUCT))
			{
				ExportedTypesSignature aliased = EnsureType(signature.ReturnType);
				return aliased == null ? null : _types[stKey] = new ExportedAliasTypeSignature(this, signature.OrgName, info, aliased);
			}
			AbstractExportedUserDefTypeSignature extended = null;
			// The extended type must resolve to a structure or block; if it does not, this type is
			// unknown as well.
			if (signature.Extends != null)
			{
				extended = EnsureType(new DeclaredType(new Scanner(signature.Extends).Scan(false))) as AbstractExportedUserDefTypeSignature;
				if (extended == null)
					return null;
			}
			ExportedUserDefTypeSignature userType = new ExportedUserDefTypeSignature(this, signature, info, extended, nSize);
			// present before its members, so that a member that points back at it finds it
			_types[stKey] = userType;
			// Offsets are running sums of member sizes with no alignment. An inherited INT of 2
			// bytes followed by a DINT puts the DINT at offset 2.
			int nOffset = 0;
			if (extended != null)
			{
				// Inherited members come first. They keep their declaring type and exported type
				// but are renumbered within this type.
				foreach (AbstractExportedTypeMember inherited in extended.ExportedVars)
				{
					userType.ExportedVars.Add(new ExportedTypeMember(userType, inherited.OriginatingSignature, inherited.Variable, userType.ExportedVars.Count, nOffset, inherited.ExportedTypesSignature));
					nOffset += Calculator.GetSize(inherited.Variable.Type);
				}
			}
			// Temp variables are left out. A member of unknown type is reported and skipped, and
			// its size is not added.
			foreach (IVariable variable in signature.All.Where(v => !v.GetFlag(VarFlag.Temp)))
			{
				ExportedTypesSignature memberType = EnsureType(variable.Type as DeclaredType);
				if (memberType == null)
				{
					AddMessage(string.Format("The type '{0}' is not known; the member is not exported.", variable.Type), signature, variable, Severity.Error);
					continue;
				}
				userType.ExportedVars.Add(new ExportedTypeMember(userType, userType, variable, userType.ExportedVars.Count, nOffset, memberType));
				nOffset += Calculator.GetSize(variable.Type);
			}
			return userType;
		}
	}
}
