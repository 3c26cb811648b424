using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.SymbolConfigObject.NewCodeGen;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
	/// <summary>
	/// The symbol configuration of the application above it: the paths of the variables of its
	/// programs and global variable lists that are given symbolic access.
	/// </summary>
	[TypeGuid("{5D2C7A90-E4B1-4F38-9C06-A81F3E5B7D24}")]
	public class SymbolConfigObject : ISymbolConfigObject
	{
		private readonly HashSet<string> _selectedSymbols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public IMetaObject MetaObject { get; set; }

		public bool CanRename => true;

		public ICollection<string> SelectedSymbols => _selectedSymbols;

		internal SymbolConfigContentFeatureFlags ContentFeatureFlags { get; set; } = SymbolConfigContentFeatureFlags.Comments | SymbolConfigContentFeatureFlags.Attributes;

		internal SymbolConfigContentFeatureFlags EffectiveContentFeatureFlags => ContentFeatureFlags;

		internal SymbolAttributeFilterType SymbolAttributeFilterType { get; set; }

		internal string SymbolAttributeFilterData { get; set; }

		internal SymbolCommentFilterType SymbolCommentFilterType { get; set; }

		internal bool EnableDirectIoAccessSetting { get; set; }

		/// <summary>The runtime of the device: that of the compiler that the project uses.</summary>
		internal Version RuntimeVersion => APEnvironment.CompilerVersionMgr.CompilerVersionToUse();

		/// <summary>The symbol sets, each of which a file of its own is written for; none.</summary>
		internal IList<string> SymbolSetNames { get; } = new List<string>();

		private string _stXmlPath;

		/// <summary>The file of a symbol set beside the configuration's file: NAME_SET.xml.</summary>
		internal string GetXMLFilenameWithSymbolSet(string stSymbolSetName)
		{
			return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_stXmlPath), System.IO.Path.GetFileNameWithoutExtension(_stXmlPath) + "_" + stSymbolSetName + ".xml");
		}

		internal static string ReadSchemaVersion() => Strings.SchemaVersion;

		/// <summary>
		/// Writes the configuration of the application's last build as XML to the file (any earlier
		/// one removed first) and reports its statistics among the build's messages.
		/// </summary>
		public void GenerateXml(string stPath)
		{
			ICompileContext context = SystemInstances.LanguageModelMgr.GetCompileContext(MetaObject.ParentObjectGuid);
			if (context == null)
				throw new InvalidOperationException("The application has not been built; build it before the symbol configuration is written.");
			SymbolConfigDataModel model = new SymbolConfigDataModel(this, context);
			model.Build();
			_stXmlPath = System.IO.Path.GetFullPath(stPath);
			LongPathFile.SafeDeleteFile(_stXmlPath);
			XmlExportWriter.SafeDeleteSymbolSetFiles(_stXmlPath, model);
			XmlExportWriter.WriteXmlFile(_stXmlPath, model);
			new SymbolConfigStatisticsCollector(this, _stXmlPath, model).CollectStatistics();
		}

		/// <summary>
		/// The namespace of an open library project of that id, as the application's build reaches it
		/// through its library manager (else its id), split at the dots; null when none is open.
		/// </summary>
		public string[] CalculateNamespace(string stLibraryId)
		{
			IProject library = SystemInstances.Engine.Projects.Projects
				.FirstOrDefault(p => p.HasAttribute(ProjectAttributes.Library) && string.Equals(p.Id, stLibraryId, StringComparison.OrdinalIgnoreCase));
			if (library == null)
				return null;
			Signature signature = SystemInstances.LanguageModelMgr.GetCompileContext(MetaObject.ParentObjectGuid)?.AllSignatures.OfType<Signature>()
				.FirstOrDefault(s => string.Equals(s.LibraryPath, stLibraryId, StringComparison.OrdinalIgnoreCase));
			return (signature?.Namespace ?? library.Id).Split('.');
		}

		/// <summary>Empty before the application is built.</summary>
		public ISymbolConfigSignature[] GetSignatures()
		{
			ICompileContext context = SystemInstances.LanguageModelMgr.GetCompileContext(MetaObject.ParentObjectGuid);
			if (context == null)
				return new ISymbolConfigSignature[0];
			return context.AllSignatures.Where(s => s.POUType == Operator.KwPROGRAM || s.POUType == Operator.VAR_GLOBAL)
				.Select(s => (ISymbolConfigSignature)new SymbolConfigSignature(s)).ToArray();
		}

		private class SymbolConfigSignature : ISymbolConfigSignature
		{
			private readonly ISignature _signature;

			internal SymbolConfigSignature(ISignature signature)
			{
				_signature = signature;
			}

			public string Name => _signature.OrgName;

			public string LibraryId => _signature.LibraryPath;

			public IVariable[] Variables => _signature.All;
		}
	}
}
