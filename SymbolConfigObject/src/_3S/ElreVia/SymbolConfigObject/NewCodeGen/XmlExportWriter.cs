/*
 * Writes a symbol configuration as indented UTF-8 XML: a Header with version, settings and project
 * data, then a TypeList built by visiting every exported type signature, then a NodeList built by
 * walking the namespace tree. One class acts as visitor for both type signatures and namespace
 * nodes, so each Visit overload writes exactly the element for the kind it receives. Alias
 * handling depends on shared mutable state: an alias visit stores its name, IEC name, comments and
 * extra attributes in fields, and the header of the next element written consumes and clears them.
 * Each instance serves one output file, and WriteXmlExportFile is called once because it closes
 * the writer. When a symbol set name is set, nodes outside that set are left out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen
	{
	/// <summary>
	/// One instance writes one file; the alias fields below carry state from one Visit call into
	/// the next, so an instance must not be reused for another file.
	/// </summary>
	internal sealed class XmlExportWriter : IDisposable, IExportedTypeSignatureVisitor, INameSpaceTreeVisitor
		{
		private readonly SymbolConfigDataModel _model;
		private readonly XmlWriter _writer;
		/// <summary>
		/// Name override set by an alias visit; the next WriteNameAttribute call uses it instead of
		/// the signature's own name and then resets it to null.
		/// </summary>
		private string _aliasName;
		/// <summary>
		/// IEC name override from an alias, used once by WriteIecNameAttribute and then reset to
		/// null.
		/// </summary>
		private string _aliasIecName;
		/// <summary>
		/// Comments and attributes stashed by an alias visit; the next WriteCommentsAndAttributes
		/// call writes them ahead of the element's own data and clears this field.
		/// </summary>
		private CommentAndAttributeInfo _commentsAndAttributes;
		/// <summary>
		/// All of these flags are fixed in the constructor from the instance's effective content
		/// feature flags and comment filter selection.
		/// </summary>
		private readonly bool _exportNodeFlags;
		private readonly bool _writeCommentType;
		private readonly bool _includeComments;
		private readonly bool _includeAttributes;
		private readonly bool _includeTypeNodeAttributes;
		private readonly bool _exportCallables;

		/// <summary>
		/// Same writer as _writer; every write in the class goes through this accessor.
		/// </summary>
		internal XmlWriter _xmlwriterExport => _writer;

		/// <summary>
		/// Current SymbolSet name used for filtering during export
		/// Empty string if normal export is running
		/// </summary>
		/// <since>V3.5 SP13</since>
		internal string _stCurrentSymbolsetName { get; set; }

		/// <summary>
		/// Read once when the type initializes and written into Header/Version of every file.
		/// </summary>
		internal static readonly string SCHEMA_VERSION = SymbolConfigObject.ReadSchemaVersion();

		/// <summary>
		/// When true, property signatures are not listed in the TypeList, and members typed by a
		/// property are written with the property's base type instead.
		/// </summary>
		private bool HidePropertyTypes => _model.PropertyFixForSp10;

		/// <summary>
		/// Attribute name/value pairs queued by an alias visit; WriteAdditionalAttributes emits
		/// them onto the next element header and then empties the list.
		/// </summary>
		private readonly List<Tuple<string, string>> _additionalAttributes = new List<Tuple<string, string>>();

		/// <summary>
		/// When set, enum member values are taken from the signature's InitialValues formatted as
		/// literals, when such a value exists.
		/// </summary>
		private readonly bool _fix_enum_literals = CompilerVersions.GE_V35_6_40;

		/// <summary>
		/// The stream stays owned by the caller: XmlWriterSettings leaves CloseOutput false, so
		/// closing this writer flushes it but does not close afs.
		/// </summary>
		internal XmlExportWriter(Stream afs, SymbolConfigDataModel model)
			{
			_model = model;
			var flags = model.Instance.EffectiveContentFeatureFlags;
			// Node flags are exported only when the compiler check passes and the NodeFlags
			// feature is enabled.
			_exportNodeFlags = CompilerVersions.GE_V35_8_0 && flags.HasFlag(SymbolConfigContentFeatureFlags.NodeFlags);
			_includeComments = flags.HasFlag(SymbolConfigContentFeatureFlags.Comments);
			_includeAttributes = flags.HasFlag(SymbolConfigContentFeatureFlags.Attributes);
			_includeTypeNodeAttributes = flags.HasFlag(SymbolConfigContentFeatureFlags.TypeNodeAttributes);
			// A Comment element gets a type attribute only under this filter selection, because
			// only then can normal and documentation comments appear together.
			_writeCommentType = model.EffectiveCommentFilterSelection == SymbolCommentFilterType.ExppAllBothComments;
			_writer = XmlWriter.Create(afs, new XmlWriterSettings{Indent = true, Encoding = Encoding.UTF8});
			// Callable types and callable nodes need both the executables and the
			// callable-variables features as well as the compiler check.
			_exportCallables = CompilerVersions.GE_V35_9_0 &&
			                   flags.HasFlag(SymbolConfigContentFeatureFlags.GenerateExecutables) &&
			                   flags.HasFlag(SymbolConfigContentFeatureFlags.GenerateCallableVariables);

			// An empty name means an unfiltered export; the filters in DumpContainerNode and
			// DumpCommonLeafNode compare against string.Empty.
			_stCurrentSymbolsetName = string.Empty;
			}

		/// <summary>
		/// Always writes the main file, then one filtered file per configured symbol set. A new
		/// writer is created for each file because the alias state and the closed XmlWriter cannot
		/// be reused.
		/// </summary>
		internal static void WriteXmlFile([NotNull] string stPath, [NotNull] SymbolConfigDataModel model)
			{
			using (var afs = AuthFile.OpenWrite(stPath))
				{
				using (var writer = new XmlExportWriter(afs, model))
					{
					writer.WriteXmlExportFile();
					}
				}

			// SP13: In addition to <symbol_directory.xml> also create a XML per symbol set for reference:
			// e.g. <symbol_directory_<SymbolSetName>.xml>
			// Only Export if symbol sets are really configured, otherwise just normal export is needed (OPC interface)
			if (CompilerVersions.GE_V35_13_0 && model.SymbolSetHelper.SymbolSetsConfigured)
				{
				// Every set reads the same model; only _stCurrentSymbolsetName differs, and it
				// must be assigned before WriteXmlExportFile so the node filters are active during
				// the walk.
				foreach (var symbolSetName in model.Instance.SymbolSetNames)
					{
					using (var afs = AuthFile.OpenWrite(model.Instance.GetXMLFilenameWithSymbolSet(symbolSetName)))
						{
						using (var writer = new XmlExportWriter(afs, model))
							{
							// Enable cross reference file export with symbol set filtering enabled
							writer._stCurrentSymbolsetName = symbolSetName;
							// Produces the same TypeList as the main file; only the NodeList is
							// filtered by the set.
							writer.WriteXmlExportFile();
							}
						}
					}
				}
			}


		/// <summary>
		/// Deletes the per-set files under the same condition WriteXmlFile uses to create them, so
		/// the names come from the same GetXMLFilenameWithSymbolSet call.
		/// </summary>
		internal static void SafeDeleteSymbolSetFiles(string stBasePath, SymbolConfigDataModel model)
			{
			// V3.5 SP13: Delete also the SymbolSet files
			// Only if symbol sets are really configured, otherwise just normal export is needed (OPC interface)
			if (CompilerVersions.GE_V35_13_0 && model.SymbolSetHelper.SymbolSetsConfigured)
				{
				foreach (var symbolSetName in model.Instance.SymbolSetNames)
					{
					LongPathFile.SafeDeleteFile(model.Instance.GetXMLFilenameWithSymbolSet(symbolSetName));
					}
				}
			}

		/// <summary>
		/// Element order is fixed: Header (Version, SymbolConfigObject, ProjectInfo), then
		/// TypeList, then NodeList, all inside the Symbolconfiguration root element with its
		/// namespace.
		/// </summary>
		internal void WriteXmlExportFile()
			{
			_xmlwriterExport.WriteStartElement("Symbolconfiguration",
			                                    "http://schemas.vendor.example/schemas/Symbolconfiguration.xsd");
			_xmlwriterExport.WriteStartElement("Header");
			_xmlwriterExport.WriteElementString("Version", SCHEMA_VERSION);

			_xmlwriterExport.WriteStartElement("SymbolConfigObject");
			_xmlwriterExport.WriteAttributeString("version", Common.PLUGIN_VERSION);
			// Numbers and versions are written through ToString here, while sizes and offsets
			// elsewhere use the invariant culture.
			_xmlwriterExport.WriteAttributeString("runtimeid", _model.Instance.RuntimeVersion.ToString());
			_xmlwriterExport.WriteAttributeString("libversion", _model.LibVersion.ToString());
			_xmlwriterExport.WriteAttributeString("compiler", CompilerVersions.ActiveCompilerVersionForDiagnosticsOnly);
			_xmlwriterExport.WriteAttributeString("lmm", Common.ActiveLMMVersionForDiagnosticsOnly);
			_xmlwriterExport.WriteAttributeString("profile", Common.ActiveProfileName);
			// The settings string is diagnostic text assembled by GetSettingsAsString; no part of
			// the export reads it back.
			_xmlwriterExport.WriteAttributeString("settings", GetSettingsAsString());
			// end SymbolConfigObject element
			_xmlwriterExport.WriteEndElement();


			// -- project info --

			_xmlwriterExport.WriteStartElement("ProjectInfo");
			_xmlwriterExport.WriteAttributeString("name", _model.ProjectName);
			_xmlwriterExport.WriteAttributeString("devicename", _model.PlcLogic.DeviceName);
			_xmlwriterExport.WriteAttributeString("appname", _model.AppName);
			if (_model.GenerateAddressInfo)
				{
				// The GUIDs are written only together with the offset, area and compiler offset
				// attributes, all of which depend on GenerateAddressInfo.
				_xmlwriterExport.WriteAttributeString("dataguid", _model.DataGuid);
				_xmlwriterExport.WriteAttributeString("codeguid", _model.CodeGuid);
				}
			// end ProjectInfo element
			_xmlwriterExport.WriteEndElement();


			_xmlwriterExport.WriteEndElement(); // Header

			// -- list of types --

			WriteTypeList();

			// -- tree of elements --

			WriteElementTree();

			// end Symbolconfiguration element
			_xmlwriterExport.WriteEndElement();
			// Closing flushes all buffered output to the stream; later write calls on this writer
			// would fail, so the method can run only once per instance.
			_xmlwriterExport.Close();
			}

		/// <summary>
		/// Appends one "item, " fragment for each nonzero or enabled setting and always ends with
		/// the calculator class name. For example, with no feature flags, no filters and direct IO
		/// access off, the result is only "LayoutCalculator=" followed by the calculator type name.
		/// </summary>
		private string GetSettingsAsString()
			{
			var sb = new StringBuilder();
			if (_model.Instance.ContentFeatureFlags != 0)
				{
				sb.Append(_model.Instance.ContentFeatureFlags);
				sb.Append(", ");
				}
			if (_model.Instance.SymbolAttributeFilterType != 0)
				{
				sb.Append("SymbolAttributeFilterType.");
				sb.Append(_model.Instance.SymbolAttributeFilterType);
				// The filter data is appended as "=data" only when it is non-empty, giving a
				// fragment such as SymbolAttributeFilterType.<value>=data.
				if (!string.IsNullOrEmpty(_model.Instance.SymbolAttributeFilterData))
					{
					sb.Append("=");
					sb.Append(_model.Instance.SymbolAttributeFilterData);
					}

				sb.Append(", ");
				}
			if (_model.Instance.SymbolCommentFilterType != 0)
				{
				sb.Append("SymbolCommentFilterType.");
				sb.Append(_model.Instance.SymbolCommentFilterType);
				sb.Append(", ");
				}
			if (_model.Instance.EnableDirectIoAccessSetting)
				{
				sb.Append("EnableDirectIoAccess, ");
				}
			sb.Append("LayoutCalculator=");
			sb.Append(_model.Calculator.GetType().Name);
			return sb.ToString();
			}

		private void WriteElementTree()
			{
			// The NodeList element is omitted when the root has no children; if symbol set
			// filtering skips every child, an empty NodeList is still written.
			if (_model.NameSpaceRoot.SortedChildren.Count > 0)
				{
				_xmlwriterExport.WriteStartElement("NodeList");
				// The root dispatches back into this writer's Visit overloads, which write nested
				// Node elements recursively.
				_model.NameSpaceRoot.Visit(this);
				// end NodeList element
				_xmlwriterExport.WriteEndElement();
				}
			}

		private void WriteTypeList()
			{
			_xmlwriterExport.WriteStartElement("TypeList");
			// Each signature calls its matching Visit overload. An alias signature writes no
			// element of its own and forwards to its base, so the alias and its base produce a
			// single element.
			foreach (var exportSignature in _model.AllExportedTypesSorted)
				{
				exportSignature.Visit(this);
				}
			// end TypeList element
			_xmlwriterExport.WriteEndElement();
			}
		
		/// <summary>
		/// Closes the XmlWriter, which is also closed at the end of WriteXmlExportFile; the stream
		/// is still closed by the caller.
		/// </summary>
		public void Dispose()
			{
			_writer.Close();
			}

		/// <summary>
		/// Opens the tagType element but leaves it open: callers add more attributes and children
		/// and then close it. All attributes must be written before any child element, because
		/// XmlWriter rejects attributes after element content.
		/// </summary>
		private void WriteStandardHeaderAttributes(ExportedCompiledTypeSignature exportSignature, bool bWriteNativeSize,
		                                            string tagType)
			{
			_xmlwriterExport.WriteStartElement(tagType);
			WriteNameAttribute(exportSignature);
			_xmlwriterExport.WriteAttributeString("size", exportSignature.OutputDataSize.ToString(CultureInfo.InvariantCulture));
			if (bWriteNativeSize)
				{
				_xmlwriterExport.WriteAttributeString("nativesize", exportSignature.NativeSize.ToString(CultureInfo.InvariantCulture));
				}
			// When nativesize is omitted, swapsize is always written; when nativesize is written,
			// swapsize appears only if it is above 1. For example, an enum with swap size 1 gets
			// nativesize but no swapsize, while a simple type with swap size 1 gets swapsize="1".
			if (!bWriteNativeSize || exportSignature.OutputSwapSize > 1)
				{
				_xmlwriterExport.WriteAttributeString("swapsize", exportSignature.OutputSwapSize.ToString(CultureInfo.InvariantCulture));
				}
			_xmlwriterExport.WriteAttributeString("typeclass", exportSignature.TypeClass.ToString());
			WriteIecNameAttribute(exportSignature);
			// Flushes any attributes queued by an alias visit, so they land on the element for the
			// alias's base type.
			WriteAdditionalAttributes();
			}

		public void Visit(ExportedInterfaceUnionSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		public void Visit(ExportedPointerSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Subrange bounds are attributes and must come before WriteStoredCommentsAndAttributes,
		/// which writes child elements.
		/// </summary>
		public void Visit(ExportedSubrangeSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			if (_model.GenerateSubrangeType)
				{
				_xmlwriterExport.WriteAttributeString("underlyingtype", exportSignature.BaseSignature.InstanceBaseName);
				//need to do this because the lowerborder and upperborder need to be quoted in case one is '' or ""
				_xmlwriterExport.WriteAttributeString("lowerborder", Common.StringForLiteralValue(exportSignature.LowerBorder));
				_xmlwriterExport.WriteAttributeString("upperborder", Common.StringForLiteralValue(exportSignature.UpperBorder));
				}
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		public void Visit(ExportedSimpleSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Enums are written as TypeUserDef with nativesize, and each member becomes a
		/// UserDefElement child. The signature's own comments are merged with any alias stash in
		/// one call, which also clears the stash.
		/// </summary>
		public void Visit(ExportedEnumSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, true, "TypeUserDef");
			_xmlwriterExport.WriteAttributeString("basetype", exportSignature.BaseSignature.InstanceBaseName);
			WriteCommentsAndAttributes(exportSignature.CommentsAndAttributes, true);
			// <Attributes>
			WriteStoredCommentsAndAttributes();

			// <UserDefElement>
			for (int i = 0; i < exportSignature.EnumMembers.Length; i++)
				{
				var variable = exportSignature.EnumMembers[i];
				_xmlwriterExport.WriteStartElement("UserDefElement");
				// Each member's type attribute is the enum's own name, not its base type.
				_xmlwriterExport.WriteAttributeString("type", exportSignature.InstanceBaseName);
				_xmlwriterExport.WriteAttributeString("iecname", variable.OrgName);
				string stConstValue = null;
				if (_fix_enum_literals && exportSignature.InitialValues[i] != null)
					{
					stConstValue = Common.StringForLiteralValue(exportSignature.InitialValues[i]);
					}
				// Fallback order: formatted initial value, then the member's Initial text, then
				// "0". For example, a member with no InitialValues entry and no Initial is written
				// as enumvalue="0".
				if (stConstValue == null)
					{
					stConstValue = variable.Initial != null ? variable.Initial.ToString() : "0";
					}
				_xmlwriterExport.WriteAttributeString("enumvalue", stConstValue);
				if (exportSignature.MemberCommentsAndAttributes != null)
					{
					// bTypeTree is false here, so member comments are written even when type node
					// attributes are disabled.
					WriteCommentsAndAttributes(exportSignature.MemberCommentsAndAttributes[i], false);
					}
				// end UserDefElement element
				_xmlwriterExport.WriteEndElement();
				}

			// end TypeUserDef element
			_xmlwriterExport.WriteEndElement();
			}

		public void Visit(ExportedReferenceSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			_xmlwriterExport.WriteAttributeString("basetype", exportSignature.BaseSignature.InstanceBaseName);
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes nothing itself. It stores the alias name, IEC name and comments and queues
		/// aliasedtype/aliasediecname, then visits the base signature, whose header consumes all of
		/// these. For example, an alias of INT is written as INT's element carrying the alias's
		/// name, with aliasedtype naming INT.
		/// </summary>
		public void Visit(ExportedAliasTypeSignature exportSignature)
			{
			_aliasName = exportSignature.InstanceBaseName;
			_aliasIecName = exportSignature.Name;
			_commentsAndAttributes = exportSignature.CommentsAndAttributes;
			_additionalAttributes.Add(Tuple.Create<string, string>("aliasedtype", exportSignature.BaseSignature.InstanceBaseName));
			_additionalAttributes.Add(Tuple.Create<string, string>("aliasediecname", exportSignature.BaseSignature.Name));
			exportSignature.BaseSignature.Visit(this);
			}

		/// <summary>
		/// Shared writer for structures, POUs and unions. The header attributes come first, then
		/// the comments and attributes, then the data and property members as UserDefElement
		/// children, then the callables as CallableElement children.
		/// </summary>
		private void WriteUserDefTypeSignature(AbstractExportedUserDefTypeSignature exportSignature, string pouType)
			{
			// <TypeUserDef>
			_xmlwriterExport.WriteStartElement("TypeUserDef");
			WriteNameAttribute(exportSignature);
			_xmlwriterExport.WriteAttributeString("size", exportSignature.OutputDataSize.ToString(CultureInfo.InvariantCulture));
			_xmlwriterExport.WriteAttributeString("nativesize", exportSignature.NativeSize.ToString(CultureInfo.InvariantCulture));
			if (exportSignature.OutputSwapSize > 1)
				{
				_xmlwriterExport.WriteAttributeString("swapsize", exportSignature.OutputSwapSize.ToString(CultureInfo.InvariantCulture));
				}
			_xmlwriterExport.WriteAttributeString("typeclass", exportSignature.TypeClass.ToString());
			_xmlwriterExport.WriteAttributeString("pouclass", pouType);
			WriteIecNameAttribute(exportSignature);
			WriteAdditionalAttributes();
			// basetype appears only for types that have a base signature.
			if (exportSignature.BaseSignature != null)
				{
				_xmlwriterExport.WriteAttributeString("basetype", exportSignature.BaseSignature.InstanceBaseName);
				}
			WriteCommentsAndAttributes(exportSignature.CommentsAndAttributes, true);
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// <UserDefElement>
			foreach (var variable in exportSignature.ExportedVars.Concat<AbstractExportedTypeMember>(exportSignature.ExportedProps))
				{
				WriteExportedMember(exportSignature, variable);
				}
			// <CallableElement>
			foreach (var variable in exportSignature.ExportedExecutables)
				{
				WriteExportedCallableMember(exportSignature, variable);
				}
			// end TypeUserDef element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes one UserDefElement. A reference member is written with its referenced type, and a
		/// property member is written with its base type when property types are hidden. vartype
		/// takes the first flag that matches, checking Input, Output, InOut and Local in that
		/// order; if none matches, the attribute is left out.
		/// </summary>
		private void WriteExportedMember(AbstractExportedUserDefTypeSignature exportSignature, AbstractExportedTypeMember variable)
			{
			// <UserDefElement>
			_xmlwriterExport.WriteStartElement("UserDefElement");
			_xmlwriterExport.WriteAttributeString("iecname", variable.Name);
			var eTypeSignature = variable.ExportedTypesSignature;
			var reference = eTypeSignature as ExportedReferenceSignature;
			if (reference != null)
				{
				eTypeSignature = reference.BaseSignature;
				}
			else
				{
				if (HidePropertyTypes)
					{
					var propertySig = eTypeSignature as ExportedPropertySignature;
					if (propertySig != null)
						{
						eTypeSignature = propertySig.BaseSignature;
						}
					}
				}
			_xmlwriterExport.WriteAttributeString("type", eTypeSignature.InstanceBaseName);
			// byteoffset is always written; compileroffset and bitoffset appear only with address
			// info, and bitoffset only for members that have a bit offset.
			_xmlwriterExport.WriteAttributeString("byteoffset", variable.ClientOffset.ToString(CultureInfo.InvariantCulture));
			if (_model.GenerateAddressInfo)
				{
				_xmlwriterExport.WriteAttributeString("compileroffset", variable.CompilerOffset.ToString(CultureInfo.InvariantCulture));
				if (variable.BitOffset != null)
					{
					_xmlwriterExport.WriteAttributeString("bitoffset", variable.BitOffset.Value.ToString(CultureInfo.InvariantCulture));
					}
				}

			if (variable.Variable.GetFlag(VarFlag.Input))
				{
				_xmlwriterExport.WriteAttributeString("vartype", "VAR_INPUT");
				}
			else if (variable.Variable.GetFlag(VarFlag.Output))
				{
				_xmlwriterExport.WriteAttributeString("vartype", "VAR_OUTPUT");
				}
			else if (variable.Variable.GetFlag(VarFlag.InOut))
				{
				_xmlwriterExport.WriteAttributeString("vartype", "VAR_IN_OUT");
				}
			else if (variable.Variable.GetFlag(VarFlag.Local))
				{
				_xmlwriterExport.WriteAttributeString("vartype", "VAR");
				}
			// A member declared in another signature is marked with inherited_from, naming the
			// type that declared it; the check compares object references.
			if (variable.OriginatingSignature != exportSignature)
				{
				_xmlwriterExport.WriteAttributeString("inherited_from", variable.OriginatingSignature.InstanceBaseName);
				}
			if (HidePropertyTypes)
				{
				// this attribute is the means by which the monitoring component recognizes properties
				var attr = variable.Variable?.GetAttributeValue(Attributes.ATTRIBUTE_MONITORING);
				// propertytype appears only when the monitoring attribute has a non-empty value; a
				// null Variable yields null here and the attribute is skipped.
				if (!string.IsNullOrEmpty(attr))
					{
					_xmlwriterExport.WriteAttributeString("propertytype", attr);
					}
				}

			// Member comments belong to the type tree, so they are dropped when type node
			// attributes are disabled.
			WriteCommentsAndAttributes(variable.CommentsAndAttributes, true);
			// end UserDefElement element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes one CallableElement with the member's own type, without the reference or property
		/// unwrapping that data members get.
		/// </summary>
		private void WriteExportedCallableMember(AbstractExportedUserDefTypeSignature exportSignature,
			ExportedExecutableTypeMember variable)
			{
			// <CallableElement>
			_xmlwriterExport.WriteStartElement("CallableElement");
			_xmlwriterExport.WriteAttributeString("iecname", variable.Name);
			var eTypeSignature = variable.ExportedTypesSignature;
			_xmlwriterExport.WriteAttributeString("type", eTypeSignature.InstanceBaseName);

			if (variable.OriginatingSignature != exportSignature)
				{
				_xmlwriterExport.WriteAttributeString("inherited_from", variable.OriginatingSignature.InstanceBaseName);
				}

			WriteCommentsAndAttributes(variable.CommentsAndAttributes, true);
			// end CallableElement element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes only what an alias stashed, then clears the stash so it cannot attach to a later
		/// element.
		/// </summary>
		private void WriteStoredCommentsAndAttributes()
			{
			WriteCommentsAndAttributes(null, true);
			_commentsAndAttributes = null;
			}

		/// <summary>
		/// Overload for namespace container nodes. It is not gated by the type node attributes
		/// flag: comments depend only on _includeComments and attributes only on
		/// _includeAttributes.
		/// </summary>
		private void WriteCommentsAndAttributes(AbstractNameSpaceContainerNode node)
			{
			if (_includeComments)
				{
				WriteComments(node.DocuComments);
				WriteComments(node.NormalComments);
				}
			if (node.Attributes != null && _includeAttributes)
				{
				foreach (var a in node.Attributes)
					{
					WriteAttribute(a);
					}
				}
			}

		/// <summary>
		/// Returns early when there is nothing to write. For type tree data with type node
		/// attributes disabled, it drops the stash and writes nothing. Otherwise all comments come
		/// before all attributes, and within each group the stashed alias data comes before the
		/// element's own data; the stash is always cleared.
		/// </summary>
		private void WriteCommentsAndAttributes(CommentAndAttributeInfo data, bool bTypeTree)
			{
			if (data == null && _commentsAndAttributes == null)
				{
				return;
				}
			if (bTypeTree && !_includeTypeNodeAttributes)
				{
				_commentsAndAttributes = null;
				return;
				}
			if (_includeComments)
				{
				if (_commentsAndAttributes != null)
					{
					WriteComment(_commentsAndAttributes.DocuComment);
					WriteComment(_commentsAndAttributes.NormalComment);
					}
				if (data != null)
					{
					WriteComment(data.DocuComment);
					WriteComment(data.NormalComment);
					}
				}
			if (_includeAttributes)
				{
				if (_commentsAndAttributes != null)
					{
					foreach (var a in _commentsAndAttributes.AttributeList)
						{
						WriteAttribute(a);
						}
					}
				if (data != null)
					{
					foreach (var a in data.AttributeList)
						{
						WriteAttribute(a);
						}
					}
				}
			_commentsAndAttributes = null;
			}

		private void WriteComments(IEnumerable<Attribute> comments)
			{
			// A null list writes nothing, since container nodes may have no comments.
			if (comments == null)
				{
				return;
				}
			foreach (var comment in comments)
				{
				WriteComment(comment);
				}
			}

		/// <summary>
		/// Skips absent comments, so callers can pass DocuComment and NormalComment without
		/// checking them first.
		/// </summary>
		private void WriteComment(Attribute? commentNullable)
			{
			if (!commentNullable.HasValue)
				{
				return;
				}
			var comment = (Attribute) commentNullable;
			WriteComment(comment);
			}
		
		private void WriteComment(Attribute comment)
			{
			// <Comment>
			_xmlwriterExport.WriteStartElement("Comment");
			if (_writeCommentType)
				{
				// Only the plain comment attribute name counts as a normal comment; any other name
				// is labelled a documentation comment.
				string type = comment.Name == PELTELOR.ElreVia.Core.LanguageModel.CompileAttributes.ATTRIBUTE_COMMENT
					              ? "NormalComment"
					              : "DocumentationComment";
				_xmlwriterExport.WriteAttributeString("type", type);
				}
			_xmlwriterExport.WriteString(comment.Value);
			// end Comment element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes name and value as text joined by ":=". For example, name x with value 5 gives
		/// x:=5, and with an empty value gives x:=.
		/// </summary>
		private void WriteAttribute(Attribute attr)
			{
			// <Attribute>
			_xmlwriterExport.WriteStartElement("Attribute");
			_xmlwriterExport.WriteString(attr.Name);
			_xmlwriterExport.WriteString(":=");
			if (!string.IsNullOrEmpty(attr.Value))
				{
				_xmlwriterExport.WriteString(attr.Value);
				}
			// end Attribute element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Maps the POU kind to pouclass; anything that is not a function, function block or
		/// program, including plain structs, becomes STRUCTURE.
		/// </summary>
		public void Visit(ExportedUserDefTypeSignature exportSignature)
			{
			string pouType;
			if (exportSignature.Signature.POUType == Operator.FUNCTION)
				{
				pouType = "FUNCTION";
				}
			else if (exportSignature.Signature.POUType == Operator.FunctionBlock)
				{
				pouType = "FUNCTION_BLOCK";
				}
			else if (exportSignature.Signature.POUType == Operator.Program)
				{
				pouType = "PROGRAM";
				}
			else
				{
				pouType = "STRUCTURE";
				}
			WriteUserDefTypeSignature(exportSignature, pouType);
			}

		public void Visit(ExportedUnionTypeSignature exportSignature)
			{
			WriteUserDefTypeSignature(exportSignature, "UNION");
			}
        
		/// <summary>
		/// Emits the queued pairs and then clears them, so they attach only to the first element
		/// header written after an alias visit.
		/// </summary>
		private void WriteAdditionalAttributes()
			{
			foreach (var a in _additionalAttributes)
				{
				_xmlwriterExport.WriteAttributeString(a.Item1, a.Item2);
				}
			_additionalAttributes.Clear();
			}

		/// <summary>
		/// Each alias override is used once and then reset; without the reset, the alias name would
		/// stick to every later type.
		/// </summary>
		private void WriteNameAttribute(ExportedTypesSignature exportSignature)
			{
			_xmlwriterExport.WriteAttributeString("name", _aliasName ?? exportSignature.InstanceBaseName);
			_aliasName = null;
			}

		private void WriteIecNameAttribute(ExportedTypesSignature exportSignature)
			{
			_xmlwriterExport.WriteAttributeString("iecname", _aliasIecName ?? exportSignature.Name);
			_aliasIecName = null;
			}

		/// <summary>
		/// Bit fields write no comments or attributes, only the header and bitoffset.
		/// </summary>
		public void Visit(ExportedBitFieldSignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			_xmlwriterExport.WriteAttributeString("bitoffset", exportSignature.BitOffset.ToString(CultureInfo.InvariantCulture));
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		public void Visit(ExportedArraySignature exportSignature)
			{
			VisitAbstractArraySignature(exportSignature);
			}

		public void Visit(ExportedByteAddressedIOArraySignature exportSignature)
			{
			VisitAbstractArraySignature(exportSignature);
			}

		/// <summary>
		/// Writes one ArrayDim for each entry in LowerBounds, paired with the UpperBounds entry at
		/// the same index. For example, bounds [0..9, 1..3] give two ArrayDim elements, minrange
		/// 0/maxrange 9 and minrange 1/maxrange 3.
		/// </summary>
		private void VisitAbstractArraySignature(ExportedAbstractArraySignature exportSignature)
			{
			WriteStandardHeaderAttributes(exportSignature, true, "TypeArray");
			_xmlwriterExport.WriteAttributeString("basetype", exportSignature.BaseSignature.InstanceBaseName);
			// <ArrayDim>
			var ll = exportSignature.LowerBounds;
			var ul = exportSignature.UpperBounds;
			for (int i = 0; i < ll.Length; i++)
				{
				_xmlwriterExport.WriteStartElement("ArrayDim");
				_xmlwriterExport.WriteAttributeString("minrange", ll[i].ToString(CultureInfo.InvariantCulture));
				_xmlwriterExport.WriteAttributeString("maxrange", ul[i].ToString(CultureInfo.InvariantCulture));
				// end ArrayDim element
				_xmlwriterExport.WriteEndElement();
				}
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeArray element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// With property types hidden, no element is written, matching members that refer to the
		/// property's base type instead.
		/// </summary>
		public void Visit(ExportedPropertySignature exportSignature)
			{
			if (HidePropertyTypes)
				{
				return;
				}
			WriteStandardHeaderAttributes(exportSignature, false, "TypeSimple");
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// end TypeSimple element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// In a symbol set export, a branch other than the application-name branch is skipped with
		/// its whole subtree when its branch mask is nonzero and shares no bit with the set mask.
		/// For example, set mask 0b0010 with branch mask 0b0101 gives 0, so the branch is skipped.
		/// A branch mask of 0 is never filtered.
		/// </summary>
		private void DumpContainerNode(AbstractNameSpaceContainerNode node)
			{
			if (CompilerVersions.GE_V35_13_0 && _stCurrentSymbolsetName != string.Empty && (node.NamespaceNodeFlagsValue & NamespaceNodeFlags.BranchNodeApplicationName) == 0)
				{
				uint branchSetMask = node.SymbolSetBranchMask;
				if (branchSetMask != 0)
					{
					uint symbolSetMask = node.Model.SymbolSetHelper.GetSymbolSetMaskForSet(_stCurrentSymbolsetName);
					if ((symbolSetMask & branchSetMask) == 0)
						{
						//Do not dump this container any further, because current set does not contain any leaf nodes
						return;
						}
					}
				}
			// <Node>
			_xmlwriterExport.WriteStartElement("Node");
			_xmlwriterExport.WriteAttributeString("name", node.Name);
			// nodeflags appears only when the feature is on and the flags differ from Normal.
			if (_exportNodeFlags && node.NamespaceNodeFlagsValue != NamespaceNodeFlags.Normal)
				{
				string stNodeFlags = NamespaceFlagFormatter.GetXmlRepresentation(node.NamespaceNodeFlagsValue);
				_xmlwriterExport.WriteAttributeString("nodeflags", stNodeFlags);
				}
			WriteCommentsAndAttributes(node);

			// Only visible children are written here, while the root iterates SortedChildren.
			foreach (var child in node.VisibleChildren)
				{
				child.Visit(this);
				}

			// end Node element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// Writes one leaf Node. In a symbol set export, the node is kept only if the set mask
		/// shares a bit with at least one of the read, write or execute masks. Its access attribute
		/// is then the effective access computed for that set rather than the variable's overall
		/// access.
		/// </summary>
		private void DumpCommonLeafNode(NameSpaceLeafNode node, string extraAttribute = null, string extraValue = null)
			{
			// <Node>
			//V3.5 SP13: Check Symbol permission here, we are in export mode
			SymbolAccess symbolAccess = node.Variable.EffectiveAccess;
			if (CompilerVersions.GE_V35_13_0 && _stCurrentSymbolsetName != string.Empty)
				{
				//Quick check if for this variable at least read or write permission is granted in Symbol assignments for this set.
				//So the variable will only be written to xml file and be visible in monitoring and datatype  selection in visu.
				//Also calculate the effective variable access for monitoring. 
				var symbolSetMask = node.Model.SymbolSetHelper.GetSymbolSetMaskForSet(_stCurrentSymbolsetName);
				// For example, set mask 0b0100 with ReadMask 0b0100 and WriteMask 0 keeps the
				// node, and its access comes from GetSymbolSetEffectiveAccess.
				var bHasReadAssignment = (symbolSetMask & node.ReadMask) != 0;
				var bHasWriteAssignment = (symbolSetMask & node.WriteMask) != 0;
				var bHasExecuteAssignment = (symbolSetMask & node.ExecuteMask) != 0;
				node.Model.GetSymbolSetEffectiveAccess(symbolSetMask, node.ReadMask, node.WriteMask, node.ExecuteMask,
					out symbolAccess);
				if (!(bHasReadAssignment || bHasWriteAssignment || bHasExecuteAssignment))
					{
					return;
					}
				}
			
			_xmlwriterExport.WriteStartElement("Node");
			_xmlwriterExport.WriteAttributeString("name", node.Name);
			if (_exportNodeFlags && node.NamespaceNodeFlagsValue != NamespaceNodeFlags.Normal)
				{
				string stNodeFlags = NamespaceFlagFormatter.GetXmlRepresentation(node.NamespaceNodeFlagsValue);
				_xmlwriterExport.WriteAttributeString("nodeflags", stNodeFlags);
				}
			// The type is taken from EffectiveType, while referencetype below reports the declared
			// reference signature.
			var typeSignature = node.Variable.ExportedTypesSignature.EffectiveType;
			// Callable variables carry calltype instead of type, so readers can tell them apart.
			if (node.Variable is ExportedExecutableVariable)
				{
				_xmlwriterExport.WriteAttributeString("calltype", typeSignature.InstanceBaseName);
				}
			else
				{
				_xmlwriterExport.WriteAttributeString("type", typeSignature.InstanceBaseName);
				}
			if (CompilerVersions.GE_V35_13_0 && _stCurrentSymbolsetName != string.Empty)
				{
				_xmlwriterExport.WriteAttributeString("access", symbolAccess.ToString());
				}
			else
				{
				_xmlwriterExport.WriteAttributeString("access", node.Variable.EffectiveAccess.ToString());
				}
			if (extraAttribute != null)
				{
				// A null extraValue is written as an empty attribute value rather than leaving the
				// attribute out.
				_xmlwriterExport.WriteAttributeString(extraAttribute, extraValue ?? "");
				}
			if (_model.GenerateAddressInfo)
				{
				var dl = node.Variable.DataLocation;
				// area and offset appear only when the variable has a data location.
				if (dl != null)
					{
					_xmlwriterExport.WriteAttributeString("area", dl.Area.ToString(CultureInfo.InvariantCulture));
					_xmlwriterExport.WriteAttributeString("offset", dl.Offset.ToString(CultureInfo.InvariantCulture));
					}
				}
			// For reference variables, the declared reference type is reported in addition to the
			// effective type written above.
			if (!(node.Variable is ExportedExecutableVariable) && node.Variable.ExportedTypesSignature.TypeClass == TypeClass.REFERENCE)
				{
				_xmlwriterExport.WriteAttributeString("referencetype", node.Variable.ExportedTypesSignature.InstanceBaseName);
				}
			// Leaf comments are not type tree data, so they are written regardless of the type
			// node attributes flag.
			WriteCommentsAndAttributes(node.Variable.CommentsAndAttributes, false);
			// end Node element
			_xmlwriterExport.WriteEndElement();
			}

		/// <summary>
		/// The root writes no Node element of its own; its children appear directly inside
		/// NodeList.
		/// </summary>
		public void Visit(NameSpaceRootNode rootNode)
			{
			foreach (var childNode in rootNode.SortedChildren)
				{
				childNode.Visit(this);
				}
			}

		public void Visit(NameSpaceBranchNode containerNode)
			{
			DumpContainerNode(containerNode);
			}

		public void Visit(NameSpaceVariableNode node)
			{
			DumpCommonLeafNode(node);
			}

		public void Visit(NameSpaceDirectAddressVariableNode node)
			{
			// Direct-address variables add their address as the directaddress attribute.
			DumpCommonLeafNode(node, "directaddress", node.DirectAddress);
			}

		public void Visit(NameSpaceVariablePropertyNode node)
			{
			// Under the property fix, a variable-style property node is marked with propertytype
			// so readers can recognize it.
			if (_model.PropertyFixForSp10)
				{
				DumpCommonLeafNode(node, "propertytype", Attributes.ATTRIBUTEVALUE_VARIABLE);
				}
			else
				{
				DumpCommonLeafNode(node);
				}
			}

		public void Visit(NameSpaceCallPropertyNode node)
			{
			if (_model.PropertyFixForSp10)
				{
				DumpCommonLeafNode(node, "propertytype", Attributes.ATTRIBUTEVALUE_CALL);
				}
			else
				{
				DumpCommonLeafNode(node);
				}
			}

		/// <summary>
		/// Writes nothing when callables are disabled. Otherwise the header lists size, nativesize,
		/// typeclass, pouclass (unknown kinds trigger Trace.Fail and write "&lt;Unknown&gt;"),
		/// iecname, any queued alias attributes, the containing type and an optional base. The
		/// members are then written like data members, except that only references are unwrapped.
		/// </summary>
		public void Visit(ExportedExecutableSignature exportSignature)
			{
			if (!_exportCallables)
				{
				return;
				}

			// <TypeCallable>
			_xmlwriterExport.WriteStartElement("TypeCallable");
			WriteNameAttribute(exportSignature);
			_xmlwriterExport.WriteAttributeString("size", exportSignature.OutputDataSize.ToString(CultureInfo.InvariantCulture));
			_xmlwriterExport.WriteAttributeString("nativesize",
			                                       exportSignature.NativeSize.ToString(CultureInfo.InvariantCulture));
			_xmlwriterExport.WriteAttributeString("typeclass", exportSignature.TypeClass.ToString());
			string pouType;
			if (exportSignature.Signature.POUType == Operator.FUNCTION)
				{
				pouType = "FUNCTION";
				}
			else if (exportSignature.Signature.POUType == Operator.FunctionBlock)
				{
				pouType = "FUNCTION_BLOCK";
				}
			else if (exportSignature.Signature.POUType == Operator.Program)
				{
				pouType = "PROGRAM";
				}
			else if (exportSignature.Signature.POUType == Operator.Method)
				{
				pouType = "METHOD";
				}
			else
				{
				Trace.Fail("Unknown callable POU type " + exportSignature.Signature.POUType);
				pouType = "<Unknown>";
				}
			_xmlwriterExport.WriteAttributeString("pouclass", pouType);
			WriteIecNameAttribute(exportSignature);
			WriteAdditionalAttributes();
			_xmlwriterExport.WriteAttributeString("containingtype", exportSignature.ContainingSignature.InstanceBaseName);
			if (exportSignature.BaseSignature != null)
				{
				_xmlwriterExport.WriteAttributeString("containingbase", exportSignature.BaseSignature.InstanceBaseName);
				}
			WriteCommentsAndAttributes(exportSignature.CommentsAndAttributes, true);
			// <Attributes>
			WriteStoredCommentsAndAttributes();
			// <UserDefElement>
			foreach (var variable in exportSignature.ExportedMembers)
				{
				// <UserDefElement>
				_xmlwriterExport.WriteStartElement("UserDefElement");
				_xmlwriterExport.WriteAttributeString("iecname", variable.Name);
				var reference = variable.ExportedTypesSignature as ExportedReferenceSignature;
				if (reference != null)
					{
					// A reference parameter is written with its referenced type, as in
					// WriteExportedMember.
					_xmlwriterExport.WriteAttributeString("type", reference.BaseSignature.InstanceBaseName);
					}
				else
					{
					_xmlwriterExport.WriteAttributeString("type", variable.ExportedTypesSignature.InstanceBaseName);
					}
				_xmlwriterExport.WriteAttributeString("byteoffset", variable.ClientOffset.ToString(CultureInfo.InvariantCulture));
				if (_model.GenerateAddressInfo)
					{
					_xmlwriterExport.WriteAttributeString("compileroffset",
					                                       variable.CompilerOffset.ToString(CultureInfo.InvariantCulture));
					if (variable.BitOffset != null)
						{
						_xmlwriterExport.WriteAttributeString("bitoffset",
						                                       variable.BitOffset.Value.ToString(CultureInfo.InvariantCulture));
						}
					}

				// vartype follows the same first-match order as in WriteExportedMember: Input,
				// Output, InOut, then Local.
				if (variable.Variable.GetFlag(VarFlag.Input))
					{
					_xmlwriterExport.WriteAttributeString("vartype", "VAR_INPUT");
					}
				else if (variable.Variable.GetFlag(VarFlag.Output))
					{
					_xmlwriterExport.WriteAttributeString("vartype", "VAR_OUTPUT");
					}
				else if (variable.Variable.GetFlag(VarFlag.InOut))
					{
					_xmlwriterExport.WriteAttributeString("vartype", "VAR_IN_OUT");
					}
				else if (variable.Variable.GetFlag(VarFlag.Local))
					{
					_xmlwriterExport.WriteAttributeString("vartype", "VAR");
					}
				if (variable.OriginatingSignature != exportSignature)
					{
					_xmlwriterExport.WriteAttributeString("inherited_from", variable.OriginatingSignature.InstanceBaseName);
					}
				// Parameter comments are type tree data, so they are dropped when type node
				// attributes are disabled.
				WriteCommentsAndAttributes(variable.CommentsAndAttributes, true);
				// end UserDefElement element
				_xmlwriterExport.WriteEndElement();
				}
			// end TypeCallable element
			_xmlwriterExport.WriteEndElement();
			}
		}
	}
