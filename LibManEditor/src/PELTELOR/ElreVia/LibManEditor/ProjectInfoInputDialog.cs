using System.IO;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>Asks for the title, version and company of a converted library (the title proposed from its file).</summary>
	internal class ProjectInfoInputDialog : LibManInputDialog
	{
		public ProjectInfoInputDialog() : base(Strings.ProjectInfoTitle, null, "Title", "Version", "Company")
		{
		}

		public void Initialize(string stPath) => Values = new[] { Path.GetFileNameWithoutExtension(stPath) };

		public string Title => Values[0].Trim();

		/// <summary>The version entered; a text that is no version throws.</summary>
		public IVersion Version => VersionValue.Parse(Values[1].Trim());

		public string Company => Values[2].Trim();
	}
}
