using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace PELTELOR.ElreVia.PackageManagement
{
	/// <summary>A neutral text with texts per culture; a culture without one takes its parent's, then the neutral text.</summary>
	[Serializable]
	internal class LocalizedText : ILocalizedString
	{
		private readonly Dictionary<CultureInfo, string> _texts;

		internal LocalizedText(string stNeutral, IDictionary<CultureInfo, string> texts = null)
		{
			NeutralString = stNeutral ?? string.Empty;
			_texts = texts != null ? new Dictionary<CultureInfo, string>(texts) : new Dictionary<CultureInfo, string>();
		}

		public string NeutralString { get; }

		public CultureInfo[] DefinedCultures => _texts.Keys.ToArray();

		public string GetLocalizedString(CultureInfo culture)
		{
			for (CultureInfo c = culture; c != null && !c.Equals(CultureInfo.InvariantCulture); c = c.Parent)
			{
				string stText;
				if (_texts.TryGetValue(c, out stText))
					return stText;
			}
			return NeutralString;
		}

		public string LocalizedString => GetLocalizedString(Thread.CurrentThread.CurrentUICulture);

		public override string ToString() => LocalizedString;
	}

	/// <summary>A text read back from the package database.</summary>
	internal class LocalizedStringFromDatabase : LocalizedText
	{
		internal LocalizedStringFromDatabase(string stNeutral, IDictionary<CultureInfo, string> texts)
			: base(stNeutral, texts)
		{
		}
	}

	/// <summary>A file of the package: its path in the package and where it lies once extracted.</summary>
	[Serializable]
	internal class PackageFile : IPackageFile
	{
		private readonly Package _package;

		internal PackageFile(Package package, string stRelativePath)
		{
			_package = package;
			RelativePath = stRelativePath;
		}

		public string RelativePath { get; }

		public string ExtractedLocalPath => Path.GetFullPath(Path.Combine(_package.BaseDirectory, RelativePath));

		public override string ToString() => RelativePath;
	}

	/// <summary>A file of the package per culture: the texts of a localized string are the paths.</summary>
	[Serializable]
	internal class LocalizedFile : ILocalizedPath
	{
		private readonly Package _package;
		private readonly ILocalizedString _paths;

		internal LocalizedFile(Package package, ILocalizedString paths)
		{
			_package = package;
			_paths = paths;
		}

		public IPackageFile NeutralPath => new PackageFile(_package, _paths.NeutralString);

		public IPackageFile LocalizedPath => new PackageFile(_package, _paths.LocalizedString);
	}
}
