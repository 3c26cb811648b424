using System;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>Makes the documentation of a library.</summary>
	public interface ILibraryDocumentationProvider
	{
		/// <summary>Writes the documentation of the library project; the file made, or null.</summary>
		string CreateDocumentation(int nProjectHandle, IProgressCallback callback);

		/// <summary>Raised when a documentation asked for by GetLibraryDocumentation is made.</summary>
		event EventHandler<LibraryDocumentationEventArgs> DocumentationCreated;

		/// <summary>The documentation made of the library, if any (bAvailable), and the library version it was made of.</summary>
		Uri TryGetLibraryDocumentation(string stDisplayName, Guid objectGuid, out bool bAvailable, out Version version);

		/// <summary>Makes the documentation of the library (open as a project), when it has none or bForce; the documentation, or null.</summary>
		Uri GetLibraryDocumentation(string stDisplayName, Guid objectGuid, bool bForce, IProgressCallback callback);
	}

	/// <summary>A provider that finds the documentation made of the very version of the library.</summary>
	public interface ILibraryDocumentationProvider2 : ILibraryDocumentationProvider
	{
		Uri TryGetLibraryDocumentationSpecificVersion(string stDisplayName, Guid objectGuid, out bool bAvailable);
	}

	public class LibraryDocumentationEventArgs : EventArgs
	{
		public LibraryDocumentationEventArgs(DocumentationCreationStatus status, string stMessage)
		{
			Status = status;
			Message = stMessage;
		}

		public DocumentationCreationStatus Status { get; }

		public string Message { get; }
	}

	/// <summary>
	/// The library documentation in reStructuredText: the project information's title, version,
	/// company and description, then each object of the library by name and type.
	/// </summary>
	public class DocumentationProvider : ILibraryDocumentationProvider
	{
		internal static readonly LibDocMessageCategory s_libDocMessageCategory = new LibDocMessageCategory();

		public event EventHandler<LibraryDocumentationEventArgs> DocumentationCreated;

		/// <summary>Where the documentation of a library is kept: by its display name, in the temporary folder.</summary>
		private static string DocumentationPath(string stDisplayName) =>
			Path.Combine(Path.GetTempPath(), "LibraryDocumentation", string.Concat(stDisplayName.Split(Path.GetInvalidFileNameChars())) + ".rst");

		public Uri TryGetLibraryDocumentation(string stDisplayName, Guid objectGuid, out bool bAvailable, out Version version)
		{
			string stPath = DocumentationPath(stDisplayName);
			bAvailable = File.Exists(stPath);
			version = null;
			if (!bAvailable)
				return null;
			string stTitle, stCompany;
			IVersion libVersion;
			if (Common.ParseDisplayName(stDisplayName, out stTitle, out libVersion, out stCompany))
				version = libVersion?.ToVersion();
			return new Uri(stPath);
		}

		public Uri GetLibraryDocumentation(string stDisplayName, Guid objectGuid, bool bForce, IProgressCallback callback)
		{
			string stPath = DocumentationPath(stDisplayName);
			if (File.Exists(stPath) && !bForce)
				return new Uri(stPath);
			IProject library = APEnvironment.Engine.Projects.Projects.FirstOrDefault(p => string.Equals(p.Id, stDisplayName, StringComparison.OrdinalIgnoreCase));
			if (library == null)
			{
				DocumentationCreated?.Invoke(this, new LibraryDocumentationEventArgs(DocumentationCreationStatus.Error, stDisplayName));
				return null;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(stPath));
			string stMade = CreateDocumentation(library.Handle, callback);
			File.Copy(stMade, stPath, true);
			File.Delete(stMade);
			DocumentationCreated?.Invoke(this, new LibraryDocumentationEventArgs(DocumentationCreationStatus.Successful, null));
			return new Uri(stPath);
		}

		public string CreateDocumentation(int nProjectHandle, IProgressCallback callback)
		{
			IMetaObject infoMeta = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, Common.GUID_PROJECTINFOOBJECT);
			IProjectInfoObject info = (IProjectInfoObject)infoMeta.Object;
			string stTitle = info.GetValue("Title") as string;
			if (string.IsNullOrEmpty(stTitle))
				throw new DocumentationExportFailedException(Strings.DocumentationNoTitle);
			StringBuilder doc = new StringBuilder();
			string stHeading = $"{stTitle} {info.GetValue("Version")} ({info.GetValue("Company")})";
			doc.AppendLine(stHeading).AppendLine(new string('=', stHeading.Length)).AppendLine();
			string stDescription = info.GetValue("Description") as string;
			if (!string.IsNullOrEmpty(stDescription))
				doc.AppendLine(stDescription).AppendLine();
			Guid[] guids = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle);
			callback?.NextTask(Strings.CreatingDocumentation, guids.Length, string.Empty);
			foreach (IMetaObjectStub mos in guids.Select(g => APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, g)))
			{
				callback?.TaskProgress(mos.Name);
				if (mos.ObjectGuid == Common.GUID_PROJECTINFOOBJECT || typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
					continue;
				doc.AppendLine(mos.Name).AppendLine(new string('-', mos.Name.Length)).AppendLine(mos.ObjectType.Name).AppendLine();
			}
			string stPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rst");
			File.WriteAllText(stPath, doc.ToString());
			return stPath;
		}
	}
}
