using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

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

		/// <summary>The namespace of an open library project of that id (its id, split at the dots); null when none is open.</summary>
		public string[] CalculateNamespace(string stLibraryId)
		{
			IProject library = SystemInstances.Engine.Projects.Projects
				.FirstOrDefault(p => p.Library && string.Equals(p.Id, stLibraryId, StringComparison.OrdinalIgnoreCase));
			return library?.Id.Split('.');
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
