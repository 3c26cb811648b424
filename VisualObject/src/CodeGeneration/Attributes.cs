/*
 * Collects the attribute names that code generation looks for on the type nodes of visualisation
 * function blocks, grouped in nested classes by purpose. The generators in this namespace pass
 * these constants to attribute checks. For example, the filters of
 * ComplexElementInitializationGenerator and InputTypeNodeInitialisationGenerator pass
 * ComplexElementInitProvider and Input to Utilities.NodeHasOldAttribute, each next to its
 * CommonAttributes counterpart. Two helper methods build attribute names that end in a number.
 */
namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
	/// <summary>
	/// Sammlung der Strings fuer ueblichen Attribute in Visu FBs
	/// </summary>
	internal static class Attributes
	{
		/// <summary>
		/// Checked by the filter of InputTypeNodeInitialisationGenerator, together with
		/// CommonAttributes.Input.
		/// </summary>
		public const string Input = "Input";
		public const string MultipleUsage = "MultipleUsage";
		public const string InputEvent = "InputEvent";

		/// <summary>
		/// The two event sink names are distinct strings, so comparing a name against one of them
		/// never matches the other.
		/// </summary>
		public const string EventTargetMethodObsolete = "EventSink";
		public const string EventTargetMethod = "EventSink2";
        public const string OwningElement = "OwningElement";		
        
		public const string BitOffsetNode = "BitOffsetNode";		
		
		/// <summary>
		/// Checked by the filter of ComplexElementInitializationGenerator, together with
		/// CommonAttributes.ComplexElementInitProvider.
		/// </summary>
		public const string ComplexElementInitProvider = "ComplexElementInitProvider";		
		public const string OmitAssign = "OmitAssign";
		public const string AddressAssign = "AddressAssign";
		public const string OptionalPropertyAssign = "OptionalPropertyAssign";
		public const string OnlyVarAccess = "OnlyVarAccess";		
		public const string ExactType = "ExactType";
		public const string StringAllowAnyType = "StringAllowAnyType";
		public const string AllocateText = "AllocateText";
		public const string IgnoreOffline = "IgnoreOffline";
		public const string DataServerInstance = "DataServerInstance";
		public const string DataServerImage = "DataServerImage";

        /// <summary>
        /// Attribute <val>editable</val> for access rights, see CR 32749 (Editable Attribute by AR)
        /// </summary>
        public const string Editable = "Editable";

        /// <summary>
        /// Attribute <val>editable_childs</val> for access rights, see CR 40479 (Bitpattern objects should have only ONE output connection point)
        /// </summary>
        public const string EditableChilds = "EditableChildren";

        /// <summary>
        /// Attribute <val>visible</val> for access rights
        /// </summary>
        public const string Visible = "Visible";

        /// <summary>
        /// Attribute <val>visible_childs</val> for visibility inheritance by parents, see CR 40479 (Bitpattern objects should have only ONE output connection point)
        /// </summary>
        public const string VisibleChilds = "VisibleChildren";

		public const string VisuBlobInit = "VisuBlobInit";
		public const string PreventBlobInitRec = "PreventBlobInitRec";

        public const string ParameterStringOf = "ParameterStringOf";
		
		public const string NestedElementsList = "ChildElementsList";
		
		public const string EditorType = "EditorType";
		/// <summary>
		/// Value strings kept next to EditorType; Font is the only one defined.
		/// </summary>
		public static class EditorTypeValues
		{
			public const string Font = "Font";
		}

		public const string ReferencedImageScaleType = "ReferencedImageScaleType";
		
		/// <summary>
		/// Four attribute names, each prefixed with "Flag".
		/// </summary>
		public static class FlagHandling
		{
			public const string Value = "FlagValue";
			public const string Base = "FlagBase";
			public const string Variable = "FlagVariable";
			public const string Offset = "FlagOffset";
		}

		# region Unit conversion related
		
		public static class SizeAssignment
		{
			public const string Source = "SizeAssignSource";
			public const string Destination = "SizeAssignDest";
		}
		
		public const string AssignConversionSource = "AssignConversionSource";
		public const string AssignConversionDest = "AssignConversionDest";
		public const string UnitConversionReadOnly = "UnitConversionReadOnly";
		
		#endregion

		public const string TapAwarenessDerivation = "tapawarenessderivation";
		
		/// <summary>
		/// TypeAssignment is abstract rather than static, but it holds only constants, and these
		/// are reached through the class name either way.
		/// </summary>
		public abstract class TypeAssignment
		{
			public const string Source = "TypeAssignSource";
			public const string Destination = "TypeAssignDest";
			public const string UseSystemTypeClass = "TypeAssignUseSystemTypeClass";
		}

		/// <summary>
		/// These names are lower case with underscores, unlike most names above.
		/// </summary>
		public static class Compiler
		{
			public const string InitNamespace = "init_namespace";
			public const string NoCopy = "no_copy";
		}

		/// <summary>
		/// Value strings kept next to AllocateText, for single-byte and wide strings.
		/// </summary>
		public static class AllocateTextValues
		{
			public const string AllocateString = "String";
			public const string AllocateWString = "WString";
		}
		
		/// <summary>
		/// Names of attributes the generator itself produces; the two helpers append a number to a
		/// fixed prefix.
		/// </summary>
		public static class GeneratedVisuAttributes
		{
			public const string HasInterfaceChecksum = "visuattr_hasinterfacechecksum";
			public const string EmptyInterface = "visuattr_emptyinterface";
			public const string InterfaceChecksum_Prefix = "visuattr_interfacechecksum_";

			/// <summary>
			/// Appends the absolute value of the checksum to the prefix; for example, -1234 and
			/// 1234 both give "visuattr_interfacechecksum_1234". Math.Abs throws OverflowException
			/// for long.MinValue.
			/// </summary>
			public static string GetInterfaceChecksumAttribute (long lChecksum)
			{
				return string.Format ("{0}{1}", Attributes.GeneratedVisuAttributes.InterfaceChecksum_Prefix, System.Math.Abs (lChecksum));
			}

			public const string HasProfileCompatibilityAttribute = "visuattr_hasprofilecompatibility";
			
			/// <summary>
			/// Here the prefix is the HasProfileCompatibilityAttribute name itself, with no
			/// separator, so id 7 gives "visuattr_hasprofilecompatibility7".
			/// </summary>
			public static string GetProfileCompatibilityAttribute (long lProfileCompatibilityId)
			{
				return string.Format ("{0}{1}", Attributes.GeneratedVisuAttributes.HasProfileCompatibilityAttribute, System.Math.Abs (lProfileCompatibilityId));
			}
		}
	}
}
