using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.GVLObject;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.POUObject;
using Xunit;

namespace ElreVia.Tests.LibraryManager
{
	/// <summary>
	/// "Install library" of a legacy library (082's LibraryUIServices.ConvertAndInstallLibrary, through the
	/// platform stand-in's converter of *.lib files): converted, given title, version and company, installed.
	/// </summary>
	public class LegacyLibraryInstallTests
	{
		/// <summary>Converts and installs the file, answering the title/version/company dialog.</summary>
		private static IManagedLibrary Install(string stPath, string stVersion)
		{
			Guid converter = TypeGuidOf(SystemInstances.ObjectMgr.ProjectConverterFactoryManager.Factories.Single(f => f.ProjectType == ProjectType.Library));
			IManagedLibraryRepository repository = new ManagedLibraryManager().GetAllRepositories().First();
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (form == null)
						return;
					timer.Stop();
					form.Controls[0].Controls[3].Text = stVersion;
					form.Controls[0].Controls[5].Text = "Acme";
					((Button)form.AcceptButton).PerformClick();
				};
				timer.Start();
				return new LibraryUIServices().ConvertAndInstallLibrary(null, repository, stPath, converter);
			}
		}

		private static Guid TypeGuidOf(object o) => PELTELOR.ElreVia.Core.Components.TypeGuidAttribute.FromObject(o).Guid;

		[Fact]
		public void ALegacyLibraryIsConvertedAndInstalledWithTheTitleVersionAndCompanyGivenAndABrokenOneIsRefused()
		{
			Host.PrimaryProject();
			string dir = StandAlone.Tool.TempFolder();
			string stPath = Path.Combine(dir, "Counters.lib");
			using (FileStream stream = File.Create(stPath))
			{
				XmlArchiveWriter writer = new XmlArchiveWriter();
				writer.Initialize(stream, Encoding.UTF8);
				writer.Save(new Hashtable { { "FB_Counter", new POUObject("FUNCTION_BLOCK FB_Counter\nVAR_OUTPUT\n nCount : INT;\nEND_VAR", "nCount := nCount + 1;") },
					{ "GVL_Counters", new GVLObject("VAR_GLOBAL CONSTANT\n c_nMax : INT := 100;\nEND_VAR") } });
			}
			IManagedLibrary library = Install(stPath, "1.2.0.0");
			try
			{
				Assert.Equal("Counters, 1.2.0.0 (Acme)", library.DisplayName);
				// The converted file beside the legacy one is gone; the installed one holds the objects and the information.
				Assert.False(File.Exists(Path.ChangeExtension(stPath, ".library")));
				IProject project = SystemInstances.Engine.Projects.OpenProject(new ManagedLibraryManager().GetFilePath(library), new Guid[0]);
				Assert.Equal(new[] { "FB_Counter", "GVL_Counters", "Project Information" },
					SystemInstances.ObjectMgr.GetAllObjects(project.Handle).Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g).Name).OrderBy(n => n));
				project.Close();

				// A file that is no legacy library, and a version that is none, install nothing and leave no file.
				File.WriteAllText(Path.Combine(dir, "Broken.lib"), "no library");
				Assert.ThrowsAny<Exception>(() => Install(Path.Combine(dir, "Broken.lib"), "1.0.0.0"));
				Assert.ThrowsAny<Exception>(() => Install(stPath, "one"));
				Assert.Empty(Directory.GetFiles(dir, "*.library"));
			}
			finally
			{
				Host.Batch("library uninstall \"Counters, 1.2.0.0 (Acme)\"");
			}
		}
	}
}
