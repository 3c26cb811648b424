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
	}

	/// <summary>
	/// The library documentation in reStructuredText: the project information's title, version,
	/// company and description, then each object of the library by name and type.
	/// </summary>
	public class DocumentationProvider : ILibraryDocumentationProvider
	{
		internal static readonly LibDocMessageCategory s_libDocMessageCategory = new LibDocMessageCategory();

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
