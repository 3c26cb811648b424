using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// A library file read: its project information (title, version, company) and the libraries it
	/// references. A plain library file is an archive of its objects by name; a compiled library
	/// is a zip of one entry per object ("GUID.object") and auxiliaries.
	/// </summary>
	public class ManagedLibrary : IManagedLibrary6
	{
		protected IProjectInfoObject _projectInfo;
		protected string[] _dependencies;
		private SignatureVerificationInfo _signatureInfo;

		protected ManagedLibrary()
		{
		}

		/// <summary>The library of that file; the file is read at the first ask for its information.</summary>
		public ManagedLibrary(string stPath)
		{
			Path = stPath;
		}

		/// <summary>Reads the project information and the references of the file, once.</summary>
		private void Read()
		{
			if (_projectInfo != null)
				return;
			List<object> objects = ReadObjects(Path).ToList();
			IProjectInfoObject projectInfo = objects.OfType<IProjectInfoObject>().FirstOrDefault();
			ILibManObject lmo = objects.OfType<ILibManObject>().FirstOrDefault();
			_dependencies = lmo == null ? new string[0]
				: lmo.GetAllLibraries(false).Select(i => i is IPlaceholderLibManItem2 p ? p.Name + "#" + p.ResolverGuid.ToString("B") : i.Name).ToArray();
			// The library manager objects read here belong to no project: they let the manager's events go.
			foreach (IDisposable read in objects.OfType<IDisposable>())
				read.Dispose();
			_projectInfo = projectInfo ?? throw new ManagedLibraryNoProjectInfoException();
		}

		/// <summary>The objects of a library file.</summary>
		internal static IEnumerable<object> ReadObjects(string stPath)
		{
			if (LibraryLoader.IsCompiledLibrary(stPath))
			{
				using (ZipArchive zip = ZipFile.OpenRead(stPath))
				{
					List<object> objects = new List<object>();
					foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.Name.EndsWith(".object", StringComparison.OrdinalIgnoreCase)))
					{
						using (Stream stream = entry.Open())
						{
							XmlArchiveReader reader = new XmlArchiveReader();
							reader.Initialize(stream);
							objects.Add(reader.Load());
						}
					}
					return objects;
				}
			}
			using (Stream stream = File.OpenRead(stPath))
			{
				XmlArchiveReader reader = new XmlArchiveReader();
				reader.Initialize(stream);
				IDictionary objects = reader.Load() as IDictionary;
				if (objects == null)
					throw new FormatException("'" + stPath + "' holds no objects of a library.");
				return objects.Values.Cast<object>().ToList();
			}
		}

		/// <summary>The library file.</summary>
		public string Path { get; protected set; }

		public IProjectInfoObject ProjectInfo
		{
			get
			{
				Read();
				return _projectInfo;
			}
		}

		public string Title => ProjectInfo.GetValue("Title") as string;

		public string Company => ProjectInfo.GetValue("Company") as string;

		public Version Version
		{
			get
			{
				object value = ProjectInfo.GetValue("Version");
				if (value is IVersion version)
					return version.ToVersion();
				Version parsed;
				return value != null && Version.TryParse(value.ToString(), out parsed) ? parsed : new Version(0, 0);
			}
		}

		public string DisplayName => Common.MakeDisplayName(Title, Version.ToString(), Company);

		public string[] Dependencies
		{
			get
			{
				Read();
				return _dependencies;
			}
		}

		/// <summary>The dongle licence that a protected library needs, or null.</summary>
		public object RequiredLicenseInfo => null;

		/// <summary>The project information's "LibraryCategories": the ids of the categories, separated by ',' or ';'.</summary>
		public Guid[] CategoryIds => (ProjectInfo?.GetValue("LibraryCategories") as string)?.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Guid.Parse(s.Trim())).ToArray();

		internal SignatureVerificationInfo SignatureInfo
		{
			get
			{
				if (_signatureInfo == null)
				{
					if (!LibraryLoader.IsCompiledLibrary(Path))
						_signatureInfo = new SignatureVerificationInfo();
					else
					{
						try
						{
							using (FileStream stream = File.OpenRead(Path))
							using (AuthZipArchive zip = new AuthZipArchive(stream, ZipArchiveMode.Read, false, null))
								_signatureInfo = new SignatureVerificationInfo(zip, Path);
						}
						catch (InvalidDataException)
						{
							_signatureInfo = new SignatureVerificationInfo(true);
						}
					}
				}
				return _signatureInfo;
			}
		}

		public bool SupportsVerification => SignatureInfo.SupportsVerification;

		public bool IsVerified() => SignatureInfo.IsVerified;

		public System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate => SignatureInfo.Certificate;

		public bool IsCertificateExpired => SignatureInfo.IsExpired;

		/// <summary>Reads the signature anew at the next ask (the file changed).</summary>
		internal void InvalidateSignatureInfo() => _signatureInfo = null;

		public override string ToString() => DisplayName;
	}
}
