/*
 * Models the types and variables that a symbol configuration exports. Each type object holds its
 * name, type class, sizes and the type it is built on. It accepts a visitor through one Visit
 * overload per concrete kind, so a writer can handle every kind without type tests. Member classes
 * tie a language-model variable to its parent signature, its position there and its exported type.
 * Top-level signatures place programs and global variable lists into a namespace path. The data
 * model creates all of these objects; their fields are readonly, and only the member lists change
 * after construction.
 */
using System.Collections.Generic;
using System.Diagnostics;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
{
	/// <summary>One Visit overload per kind of exported type.</summary>
	internal interface IExportedTypeSignatureVisitor
	{
		void Visit(ExportedInterfaceUnionSignature exportSignature);
		void Visit(ExportedPointerSignature exportSignature);
		void Visit(ExportedSubrangeSignature exportSignature);
		void Visit(ExportedSimpleSignature exportSignature);
		void Visit(ExportedEnumSignature exportSignature);
		void Visit(ExportedReferenceSignature exportSignature);
		void Visit(ExportedAliasTypeSignature exportSignature);
		void Visit(ExportedUserDefTypeSignature exportSignature);
		void Visit(ExportedUnionTypeSignature exportSignature);
		void Visit(ExportedBitFieldSignature exportSignature);
		void Visit(ExportedArraySignature exportSignature);
		void Visit(ExportedByteAddressedIOArraySignature exportSignature);
		void Visit(ExportedPropertySignature exportSignature);
		void Visit(ExportedExecutableSignature exportSignature);
	}

	/// <summary>A type of the type list; its members (structures, function blocks) are exported type members.</summary>
	internal abstract class ExportedTypesSignature : AbstractExportSignature<AbstractExportedTypeMember, AbstractExportedTypeMember, ExportedExecutableTypeMember, ExportedTypesSignature>
	{
		/// <summary>
		/// The kind of the type. An alias always has TYPE_ALIAS, while a property copies the kind
		/// of its value's type.
		/// </summary>
		internal readonly TypeClass TypeClass;

		/// <summary>The type that it is built on (element, referenced, aliased, extended type); null when none.</summary>
		internal readonly ExportedTypesSignature BaseSignature;

		protected ExportedTypesSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, TypeClass typeClass, ExportedTypesSignature baseSignature)
			: base(model, name, commentsAndAttributes)
		{
			TypeClass = typeClass;
			BaseSignature = baseSignature;
		}

		/// <summary>
		/// Double dispatch: each sealed kind passes itself to its matching overload, so a new kind
		/// also needs a new overload on the visitor interface.
		/// </summary>
		internal abstract void Visit(IExportedTypeSignatureVisitor visitor);

		/// <summary>The type that a variable of this type names in the node list.</summary>
		internal virtual ExportedTypesSignature EffectiveType => this;
	}

	/// <summary>A type with a size of its own in memory.</summary>
	internal abstract class ExportedCompiledTypeSignature : ExportedTypesSignature
	{
		/// <summary>
		/// OutputDataSize and NativeSize always hold the same value, the byte size passed to the
		/// constructor.
		/// </summary>
		internal readonly int OutputDataSize;
		internal readonly int NativeSize;
		/// <summary>
		/// The swap size from the data model: 0 for bit fields, BOOL, STRING, arrays and
		/// user-defined types, 2 for WSTRING, and the full size for other types.
		/// </summary>
		internal readonly int OutputSwapSize;

		protected ExportedCompiledTypeSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, TypeClass typeClass, ExportedTypesSignature baseSignature, int nSize, int nSwapSize)
			: base(model, name, commentsAndAttributes, typeClass, baseSignature)
		{
			OutputDataSize = nSize;
			NativeSize = nSize;
			OutputSwapSize = nSwapSize;
		}
	}

	internal sealed class ExportedSimpleSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// Used for elementary types, which have no comment and no base type.
		/// </summary>
		internal ExportedSimpleSignature(SymbolConfigDataModel model, string name, TypeClass typeClass, int nSize, int nSwapSize)
			: base(model, name, null, typeClass, null, nSize, nSwapSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedPointerSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// BaseSignature is the type pointed to, and the swap size equals the pointer's own size.
		/// </summary>
		internal ExportedPointerSignature(SymbolConfigDataModel model, string name, ExportedTypesSignature baseSignature, int nSize)
			: base(model, name, null, TypeClass.POINTER, baseSignature, nSize, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedReferenceSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// Built like a pointer: BaseSignature is the referenced type, and the swap size equals the
		/// reference's size.
		/// </summary>
		internal ExportedReferenceSignature(SymbolConfigDataModel model, string name, ExportedTypesSignature baseSignature, int nSize)
			: base(model, name, null, TypeClass.REFERENCE, baseSignature, nSize, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedSubrangeSignature : ExportedCompiledTypeSignature
	{
		internal readonly object LowerBorder;
		internal readonly object UpperBorder;

		/// <summary>
		/// Takes both sizes from its base type, so a subrange of INT has INT's sizes. The borders
		/// are boxed long values that the data model parsed from the type text.
		/// </summary>
		internal ExportedSubrangeSignature(SymbolConfigDataModel model, string name, ExportedCompiledTypeSignature baseSignature, object lowerBorder, object upperBorder)
			: base(model, name, null, TypeClass.Subrange, baseSignature, baseSignature.OutputDataSize, baseSignature.OutputSwapSize)
		{
			LowerBorder = lowerBorder;
			UpperBorder = upperBorder;
		}

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedEnumSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// The members in declaration order. InitialValues and MemberCommentsAndAttributes run
		/// parallel to this array by index.
		/// </summary>
		internal readonly IVariable[] EnumMembers;
		/// <summary>The value of each member.</summary>
		internal readonly object[] InitialValues;
		/// <summary>Null when no member has a comment or an attribute.</summary>
		internal readonly CommentAndAttributeInfo[] MemberCommentsAndAttributes;

		/// <summary>
		/// Both sizes come from the base type, which the data model sets to INT when the
		/// enumeration names none.
		/// </summary>
		internal ExportedEnumSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, ExportedCompiledTypeSignature baseSignature,
			IVariable[] members, object[] initialValues, CommentAndAttributeInfo[] memberCommentsAndAttributes)
			: base(model, name, commentsAndAttributes, TypeClass.ENUM, baseSignature, baseSignature.OutputDataSize, baseSignature.OutputSwapSize)
		{
			EnumMembers = members;
			InitialValues = initialValues;
			MemberCommentsAndAttributes = memberCommentsAndAttributes;
		}

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>Another name of a type: exported as that type under its own name.</summary>
	internal sealed class ExportedAliasTypeSignature : ExportedTypesSignature
	{
		/// <summary>
		/// Has no size fields of its own; the aliased type is kept as BaseSignature.
		/// </summary>
		internal ExportedAliasTypeSignature(SymbolConfigDataModel model, string name, CommentAndAttributeInfo commentsAndAttributes, ExportedTypesSignature baseSignature)
			: base(model, name, commentsAndAttributes, TypeClass.TYPE_ALIAS, baseSignature) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedBitFieldSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// The bit's position. Every member of this type copies it into its own BitOffset.
		/// </summary>
		internal readonly byte BitOffset;

		/// <summary>
		/// Size 1 with swap size 0, no comment and no base type.
		/// </summary>
		internal ExportedBitFieldSignature(SymbolConfigDataModel model, string name, byte bitOffset)
			: base(model, name, null, TypeClass.BIT, null, 1, 0)
		{
			BitOffset = bitOffset;
		}

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedInterfaceUnionSignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// A user-defined kind with no base type, whose given size is used as both data and swap
		/// size.
		/// </summary>
		internal ExportedInterfaceUnionSignature(SymbolConfigDataModel model, string name, int nSize)
			: base(model, name, null, TypeClass.Userdef, null, nSize, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedPropertySignature : ExportedCompiledTypeSignature
	{
		/// <summary>
		/// Takes its kind, sizes and base from the value's type, so it is laid out exactly like
		/// that type.
		/// </summary>
		internal ExportedPropertySignature(SymbolConfigDataModel model, string name, ExportedCompiledTypeSignature baseSignature)
			: base(model, name, null, baseSignature.TypeClass, baseSignature, baseSignature.OutputDataSize, baseSignature.OutputSwapSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);

		/// <summary>Where the model hides property types, a property names its value's type.</summary>
		internal override ExportedTypesSignature EffectiveType => Model.PropertyFixForSp10 ? BaseSignature : this;
	}

	internal abstract class ExportedAbstractArraySignature : ExportedCompiledTypeSignature
	{
		internal readonly int[] LowerBounds;
		internal readonly int[] UpperBounds;

		/// <summary>
		/// Every array has swap size 0. The bounds are parallel per dimension: ARRAY[1..3, 0..9]
		/// gives LowerBounds {1, 0} and UpperBounds {3, 9}.
		/// </summary>
		protected ExportedAbstractArraySignature(SymbolConfigDataModel model, string name, ExportedTypesSignature baseSignature, int[] lowerBounds, int[] upperBounds, int nSize)
			: base(model, name, null, TypeClass.Array, baseSignature, nSize, 0)
		{
			LowerBounds = lowerBounds;
			UpperBounds = upperBounds;
		}
	}

	internal sealed class ExportedArraySignature : ExportedAbstractArraySignature
	{
		internal ExportedArraySignature(SymbolConfigDataModel model, string name, ExportedTypesSignature baseSignature, int[] lowerBounds, int[] upperBounds, int nSize)
			: base(model, name, baseSignature, lowerBounds, upperBounds, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedByteAddressedIOArraySignature : ExportedAbstractArraySignature
	{
		/// <summary>
		/// Holds the same data as an ordinary array; only the visitor overload it calls differs.
		/// </summary>
		internal ExportedByteAddressedIOArraySignature(SymbolConfigDataModel model, string name, ExportedTypesSignature baseSignature, int[] lowerBounds, int[] upperBounds, int nSize)
			: base(model, name, baseSignature, lowerBounds, upperBounds, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A structure, function block or program: its members, those of the type it extends first.</summary>
	internal abstract class AbstractExportedUserDefTypeSignature : ExportedCompiledTypeSignature
	{
		internal readonly ISignature Signature;
		/// <summary>
		/// Filled by the code that builds the type; the override below returns this list to readers
		/// of the base class.
		/// </summary>
		internal readonly LList<ExportedExecutableTypeMember> Executables = new LList<ExportedExecutableTypeMember>();

		/// <summary>
		/// Named by the signature's OrgName. Every structure, function block and union gets kind
		/// Userdef and swap size 0.
		/// </summary>
		protected AbstractExportedUserDefTypeSignature(SymbolConfigDataModel model, ISignature signature, CommentAndAttributeInfo commentsAndAttributes, ExportedTypesSignature baseSignature, int nSize)
			: base(model, signature.OrgName, commentsAndAttributes, TypeClass.Userdef, baseSignature, nSize, 0)
		{
			Signature = signature;
		}

		/// <summary>
		/// Exposes the list above through the base class's property, so readers see this type's
		/// callables.
		/// </summary>
		internal override IList<ExportedExecutableTypeMember> ExportedExecutables => Executables;
	}

	internal sealed class ExportedUserDefTypeSignature : AbstractExportedUserDefTypeSignature
	{
		internal ExportedUserDefTypeSignature(SymbolConfigDataModel model, ISignature signature, CommentAndAttributeInfo commentsAndAttributes, ExportedTypesSignature baseSignature, int nSize)
			: base(model, signature, commentsAndAttributes, baseSignature, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	internal sealed class ExportedUnionTypeSignature : AbstractExportedUserDefTypeSignature
	{
		/// <summary>
		/// A union never extends another type, so its base signature is always null.
		/// </summary>
		internal ExportedUnionTypeSignature(SymbolConfigDataModel model, ISignature signature, CommentAndAttributeInfo commentsAndAttributes, int nSize)
			: base(model, signature, commentsAndAttributes, null, nSize) { }

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A method or other callable of a type: its parameters are its members.</summary>
	internal sealed class ExportedExecutableSignature : ExportedCompiledTypeSignature
	{
		internal readonly ISignature Signature;
		internal readonly ExportedTypesSignature ContainingSignature;

		/// <summary>
		/// Named by its own signature. Keeps both that signature and the type the callable belongs
		/// to.
		/// </summary>
		internal ExportedExecutableSignature(SymbolConfigDataModel model, ISignature signature, ExportedTypesSignature containingSignature, ExportedTypesSignature baseSignature, int nSize)
			: base(model, signature.OrgName, null, TypeClass.Userdef, baseSignature, nSize, 0)
		{
			Signature = signature;
			ContainingSignature = containingSignature;
		}

		internal override void Visit(IExportedTypeSignatureVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A variable of a signature with symbolic access: its type, made present in the model's type list.</summary>
	internal abstract class AbstractExportMember<TVariable, TPropertyVariable, TExecutableMember, TSignature> : ExportElement
		where TVariable : AbstractExportMember<TVariable, TPropertyVariable, TExecutableMember, TSignature>
		where TPropertyVariable : TVariable
		where TExecutableMember : TVariable
		where TSignature : AbstractExportSignature<TVariable, TPropertyVariable, TExecutableMember, TSignature>
	{
		internal readonly IVariable Variable;
		internal readonly TSignature Parent;
		/// <summary>
		/// The position in the parent's member list. Callers pass the list's current Count, so
		/// members are numbered 0, 1, 2 in the order they are added.
		/// </summary>
		internal readonly int IndexInParent;
		/// <summary>
		/// Comes from the model's GetAccess: Read for constants, ReadWrite for everything else.
		/// </summary>
		internal readonly SymbolAccess EffectiveAccess;
		/// <summary>
		/// Set only when the member's type is a bit field; null for every other type.
		/// </summary>
		internal readonly byte? BitOffset;
		internal readonly ExportedTypesSignature ExportedTypesSignature;

		/// <summary>
		/// The base element gets a fourth name built as "V_", the parent's name, two underscores
		/// and the variable's name. For example, parent Main and variable x give V_Main__x.
		/// </summary>
		protected AbstractExportMember(TSignature parent, IVariable variable, int index, SymbolAccess effectiveAccess, ExportedTypesSignature exportedType)
			: base(parent.Model, variable.OrgName, CommentAndAttributeInfo.Create(variable.Comment, variable.Attributes, variable.GetAttributeValue), "V_" + parent.Name + "__" + variable.OrgName)
		{
			// Every member needs a type; a null type fails this assertion here rather than
			// surfacing later.
			Trace.Assert(exportedType != null);
			Variable = variable;
			Parent = parent;
			IndexInParent = index;
			EffectiveAccess = effectiveAccess;
			ExportedTypesSignature = exportedType;
			if (exportedType is ExportedBitFieldSignature)
				BitOffset = ((ExportedBitFieldSignature)exportedType).BitOffset;
		}
	}

	internal abstract class AbstractExportedTypeMember : AbstractExportMember<AbstractExportedTypeMember, AbstractExportedTypeMember, ExportedExecutableTypeMember, ExportedTypesSignature>
	{
		/// <summary>The offset in the type's data, as a client and as the compiler lay it out (without alignment here, both the same).</summary>
		internal readonly int ClientOffset;
		internal readonly int CompilerOffset;
		/// <summary>The type that declares the member (a base type for an inherited one).</summary>
		internal readonly ExportedTypesSignature OriginatingSignature;

		/// <summary>
		/// Access is worked out from the variable through the model rather than passed in by the
		/// caller.
		/// </summary>
		protected AbstractExportedTypeMember(ExportedTypesSignature parent, ExportedTypesSignature originatingSignature, IVariable variable, int index, int nOffset, ExportedTypesSignature exportedType)
			: base(parent, variable, index, parent.Model.GetAccess(variable), exportedType)
		{
			ClientOffset = nOffset;
			// Both offsets receive the same value: the running offset computed by the data model.
			CompilerOffset = nOffset;
			OriginatingSignature = originatingSignature;
		}
	}

	internal sealed class ExportedTypeMember : AbstractExportedTypeMember
	{
		internal ExportedTypeMember(ExportedTypesSignature parent, ExportedTypesSignature originatingSignature, IVariable variable, int index, int nOffset, ExportedTypesSignature exportedType)
			: base(parent, originatingSignature, variable, index, nOffset, exportedType) { }
	}

	internal sealed class ExportedExecutableTypeMember : AbstractExportedTypeMember
	{
		/// <summary>
		/// A callable's member always sits at offset 0, and the parent is passed both as its
		/// container and as its declaring type.
		/// </summary>
		internal ExportedExecutableTypeMember(ExportedTypesSignature parent, IVariable variable, int index, ExportedTypesSignature exportedType)
			: base(parent, parent, variable, index, 0, exportedType) { }
	}

	/// <summary>A program or global variable list with variables of symbolic access; its namespace in the node list.</summary>
	internal class TopLevelSignature : AbstractExportSignature<ExportedVariable, ExportedVariable, ExportedExecutableVariable, TopLevelSignature>
	{
		internal readonly ISignature Signature;

		/// <summary>The path of its branch below the application (library namespace, then its own); empty: its variables stand there directly.</summary>
		internal readonly string[] ModifiedNamespace;

		/// <summary>
		/// The comment is read only when the signature implements ISignature3; otherwise null is
		/// passed.
		/// </summary>
		internal TopLevelSignature(SymbolConfigDataModel model, ISignature signature, string[] libraryNamespace)
			: base(model, signature.OrgName, CommentAndAttributeInfo.Create((signature as ISignature3)?.Comment, null, null))
		{
			Signature = signature;
			string nameSpace = signature is ISignature6 ? GetNamespaceForSignature(model, (ISignature6)signature) : null;
			List<string> path = new List<string>(libraryNamespace);
			// The path starts with the library's parts. With no namespace value, the signature's
			// own name is added. An empty value adds nothing, so the variables stand at the
			// library's level. Any other value is split at dots. Example: library path {Lib} with
			// namespace "A.B" gives {Lib, A, B}, and with no namespace gives {Lib, Name}.
			if (nameSpace == null)
				path.Add(signature.OrgName);
			else if (nameSpace.Length > 0)
				path.AddRange(nameSpace.Split('.'));
			ModifiedNamespace = path.ToArray();
			// The whole path is checked, including the library parts.
			VerifyNameSpaceComponents(ModifiedNamespace, signature);
		}
	}

	/// <summary>The static variables of a function block or function.</summary>
	internal sealed class StaticVariableSignature : TopLevelSignature
	{
		internal StaticVariableSignature(SymbolConfigDataModel model, ISignature signature, string[] libraryNamespace)
			: base(model, signature, libraryNamespace) { }
	}

	internal class ExportedVariable : AbstractExportMember<ExportedVariable, ExportedVariable, ExportedExecutableVariable, TopLevelSignature>
	{
		/// <summary>Its name in the node list: its namespace attribute, else its name.</summary>
		internal readonly string NodeName;

		internal ExportedVariable(TopLevelSignature parent, IVariable variable, int index, ExportedTypesSignature exportedType)
			: base(parent, variable, index, parent.Model.GetAccess(variable), exportedType)
		{
			// Only a variable that implements IVariable4 can carry a namespace name. When none is
			// found, OrgName is used, and only a name that differs from OrgName is checked.
			NodeName = (variable is IVariable4 ? GetNamespaceForVariable(Model, (IVariable4)variable) : null) ?? variable.OrgName;
			if (NodeName != variable.OrgName)
				VerifyNameSpaceComponents(new[] { NodeName }, parent.Signature, variable);
		}

		/// <summary>
		/// Read from the variable on every access rather than stored.
		/// </summary>
		internal IDataLocation DataLocation => Variable.DataLocation;
	}

	internal sealed class ExportedExecutableVariable : ExportedVariable
	{
		internal ExportedExecutableVariable(TopLevelSignature parent, IVariable variable, int index, ExportedTypesSignature exportedType)
			: base(parent, variable, index, exportedType) { }
	}
}
