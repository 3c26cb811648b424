using System;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// A placeholder that the library manager redirects (its PlaceholderRedirection), shown as a
	/// reference so that the version selection can offer its resolution for update.
	/// </summary>
	internal class RedirectedPlaceholderItem : IPlaceholderLibManItem
	{
		internal RedirectedPlaceholderItem(string stPlaceholderName, string stResolution)
		{
			PlaceholderName = stPlaceholderName;
			DefaultResolution = stResolution;
		}

		public string PlaceholderName { get; }

		/// <summary>The library that the redirection resolves the placeholder to.</summary>
		public string DefaultResolution { get; set; }

		public IManagedLibrary EffectiveResolution => null;

		public string Name => PlaceholderName;

		public long Id => -1;

		public string Namespace { get; set; }

		public bool SystemLibrary => false;

		public IFileReference FileReference => null;

		public void Load()
		{
		}

		public void Release()
		{
		}

		public ILibManItem[] GetDependencies() => new ILibManItem[0];

		public event EventHandler Changed { add { } remove { } }

		public event EventHandler ContentChanged { add { } remove { } }
	}
}
