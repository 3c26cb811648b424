/*
 * Converts a legacy *.lib archive, written into a temporary folder, into an installed library,
 * while a WinForms timer answers the modal dialogs that the conversion opens. Install picks the
 * one library converter and the first repository. Its timer first hands an optional dialog to a
 * callback, then fills the version and company of the next dialog. The tests open the installed
 * library as a project to check its objects, then uninstall it by the display name they expect.
 */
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
using Visu = PELTELOR.ElreVia.VisualObject.VisualObject;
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
		private static IManagedLibrary Install(string stPath, string stVersion, Action<Form> visualInterfaceTypes = null)
		{
			// Single throws unless exactly one converter factory is registered for library
			// projects; its type GUID selects the converter.
			Guid converter = TypeGuidOf(SystemInstances.ObjectMgr.ProjectConverterFactoryManager.Factories.Single(f => f.ProjectType == ProjectType.Library));
			IManagedLibraryRepository repository = new ManagedLibraryManager().GetAllRepositories().First();
			// The timer is started before ConvertAndInstallLibrary, which blocks while its dialogs
			// are open; ticks still arrive through the modal message loop, so the handler runs
			// during that call.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					// A modal form that is not visible is skipped until a later tick, so a dialog
					// that is just closing is not answered twice.
					if (form == null || !form.Visible)
						return;
					if (visualInterfaceTypes != null)
					{
						visualInterfaceTypes(form);
						// Cleared after its one use, so the next dialog falls through to the
						// version and company branch, with the timer still running.
						visualInterfaceTypes = null;
						((Button)form.AcceptButton).PerformClick();
						return;
					}
					timer.Stop();
					// Only the fourth and sixth child controls of the dialog's first container are
					// written; the title is left as the dialog fills it.
					form.Controls[0].Controls[3].Text = stVersion;
					form.Controls[0].Controls[5].Text = "Acme";
					((Button)form.AcceptButton).PerformClick();
				};
				timer.Start();
				return new LibraryUIServices().ConvertAndInstallLibrary(null, repository, stPath, converter);
			}
		}

		private static string WriteLegacyLibrary(string stPath, Hashtable objects)
		{
			// The using block closes the stream before the path is returned, so the archive is
			// complete when Install reads it.
			using (FileStream stream = File.Create(stPath))
			{
				XmlArchiveWriter writer = new XmlArchiveWriter();
				writer.Initialize(stream, Encoding.UTF8);
				writer.Save(objects);
			}
			return stPath;
		}

		private static Guid TypeGuidOf(object o) => PELTELOR.ElreVia.Core.Components.TypeGuidAttribute.FromObject(o).Guid;

		[Fact]
		public void ALegacyLibraryIsConvertedAndInstalledWithTheTitleVersionAndCompanyGivenAndABrokenOneIsRefused()
		{
			Host.PrimaryProject();
			string dir = StandAlone.Tool.TempFolder();
			string stPath = WriteLegacyLibrary(Path.Combine(dir, "Counters.lib"), new Hashtable {
				{ "FB_Counter", new POUObject("FUNCTION_BLOCK FB_Counter\nVAR_OUTPUT\n nCount : INT;\nEND_VAR", "nCount := nCount + 1;") },
				{ "GVL_Counters", new GVLObject("VAR_GLOBAL CONSTANT\n c_nMax : INT := 100;\nEND_VAR") } });
			IManagedLibrary library = Install(stPath, "1.2.0.0");
			try
			{
				Assert.Equal("Counters, 1.2.0.0 (Acme)", library.DisplayName);
				// The converted file beside the legacy one is gone; the installed one holds the objects and the information.
				Assert.False(File.Exists(Path.ChangeExtension(stPath, ".library")));
				IProject project = SystemInstances.Engine.Projects.OpenProject(new ManagedLibraryManager().GetFilePath(library), new Guid[0]);
				// Sorted by name, so the order that GetAllObjects returns does not matter.
				Assert.Equal(new[] { "FB_Counter", "GVL_Counters", "Project Information" },
					SystemInstances.ObjectMgr.GetAllObjects(project.Handle).Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g).Name).OrderBy(n => n));
				project.Close();

				// A file that is no legacy library, and a version that is none, install nothing and leave no file.
				File.WriteAllText(Path.Combine(dir, "Broken.lib"), "no library");
				// "no library" is plain text, not an archive, so the conversion fails; the second
				// call reuses the good file but with "one", which is no version number.
				Assert.ThrowsAny<Exception>(() => Install(Path.Combine(dir, "Broken.lib"), "1.0.0.0"));
				Assert.ThrowsAny<Exception>(() => Install(stPath, "one"));
				Assert.Empty(Directory.GetFiles(dir, "*.library"));
			}
			finally
			{
				Host.Batch("library uninstall \"Counters, 1.2.0.0 (Acme)\"");
			}
		}

		[Fact]
		public void TheNoneTypesOfAConvertedVisualisationsInterfaceAreAskedForAndWritten()
		{
			Host.PrimaryProject();
			Visu visu = new Visu();
			// nValue and nLimit are declared with the type NONE, which the conversion asks for;
			// bDone is an output with a real type.
			visu.Interface.Text = "VAR_INPUT\n nValue, nLimit : NONE := 0; // None: to be given\nEND_VAR\nVAR_OUTPUT\n bDone : BOOL;\nEND_VAR";
			string stPath = WriteLegacyLibrary(Path.Combine(StandAlone.Tool.TempFolder(), "Panels.lib"), new Hashtable { { "Panel", visu } });
			IManagedLibrary library = Install(stPath, "1.0.0.0", form =>
			{
				// A row for each input of the declaration (the output is not asked for), VAR_IN_OUT until checked.
				Assert.Equal(new[] { "Panel.nValue", "Panel.nLimit" }, new[] { form.Controls[0].Controls[0].Text, form.Controls[0].Controls[2].Text });
				Assert.False(((CheckBox)form.Controls[0].Controls[4]).Checked);
				// Both rows get INT, and the checked box puts nLimit into VAR_IN_OUT in the
				// written interface.
				form.Controls[0].Controls[1].Text = form.Controls[0].Controls[3].Text = "INT";
				((CheckBox)form.Controls[0].Controls[4]).Checked = true;
			});
			try
			{
				IProject project = SystemInstances.Engine.Projects.OpenProject(new ManagedLibraryManager().GetFilePath(library), new Guid[0]);
				Guid panel = SystemInstances.ObjectMgr.GetAllObjects(project.Handle, "Panel").Single();
				// nValue stays an input and nLimit becomes in-out, both INT, without initial
				// values, the comment or the output bDone.
				Assert.Equal("VAR_INPUT\nnValue:INT;\nEND_VAR\nVAR_IN_OUT\nnLimit:INT;\nEND_VAR\n", ((Visu)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, panel).Object).Interface.Text);
				project.Close();
			}
			finally
			{
				Host.Batch("library uninstall \"Panels, 1.0.0.0 (Acme)\"");
			}
		}
	}
}
