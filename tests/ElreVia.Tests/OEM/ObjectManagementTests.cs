using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The OEM project wizards and "Add Device..." (108).</summary>
    public class ObjectManagementTests
    {
        /// <summary>Runs the batch line while a timer chooses the first template of the library wizard's dialog.</summary>
        private static void RunChoosingFirstTemplate(string stLine)
        {
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "LibraryWizardForm");
                    if (form == null)
                        return;
                    timer.Stop();
                    ((ListBox)form.Controls["_templates"]).SelectedIndex = 0;
                    ((Button)form.AcceptButton).PerformClick();
                };
                timer.Start();
                Host.Batch(stLine);
            }
        }

        [Fact]
        public void LibraryWizardCopiesTheChosenTemplateAndAsksBeforeOverwriting()
        {
            Host.Start();
            string stFolder = Path.Combine(Path.GetTempPath(), "GMLibraryWizard" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(stFolder);
            IMessageService old = SystemInstances.MessageService;
            var prompts = new VersionHelpTests.AnsweringMessageService { Answer = PromptResult.No };
            ((Engine)SystemInstances.Engine).SetMessageService(prompts);
            try
            {
                RunChoosingFirstTemplate("project wizard LibraryWizard MyLib.v1 " + stFolder);
                Assert.True(File.Exists(Path.Combine(stFolder, "MyLib.library")), string.Join("|", prompts.Texts));
                Assert.Equal(stFolder, SystemInstances.Engine.Projects.Projects.Single(p => p.Name == "MyLib").Location);
                Assert.Empty(prompts.Texts);
                // The file exists now: the wizard asks, and "No" keeps it and makes no project.
                int nProjects = SystemInstances.Engine.Projects.Projects.Length;
                RunChoosingFirstTemplate("project wizard LibraryWizard MyLib " + stFolder);
                Assert.Equal("The project file exists already. Overwrite it?", prompts.Texts.Single());
                Assert.Equal(nProjects, SystemInstances.Engine.Projects.Projects.Length);
            }
            finally
            {
                ((Engine)SystemInstances.Engine).SetMessageService(old);
                Directory.Delete(stFolder, true);
            }
        }
    }
}
