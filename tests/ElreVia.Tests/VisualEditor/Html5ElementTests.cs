/*
 * Tests installing, reinstalling and uninstalling HTML5 elements in the element repository, and
 * how the offline preview paints them. ElementFolder writes an installable folder: a JSON
 * description that names the script and the image, a one-line script and an 8x8 PNG. Each test
 * installs under a unique type name and uninstalls in a finally block, so later tests in the
 * collection never find a leftover element. The repository is fetched as a system instance and
 * searched by type name to check what is installed and where its files are.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualElemRepository;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualPaintCommands;
using ElreVia.Tests.StandAlone;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.VisualEditor
{
    /// <summary>An HTML5 element installed in the element repository (137) and painted offline by the visual editor's HTML5 painter (136).</summary>
    [Collection("TextEditing")]
    public class Html5ElementTests
    {
        /// <summary>A folder with an element's description (of the name and type), its script and its image.</summary>
        private static string ElementFolder(string stName, string stType)
        {
            string stFolder = Tool.TempFolder();
            // The description file name is kept exactly as written here, since the install command
            // reads the folder by that name.
            File.WriteAllText(Path.Combine(stFolder, "ElementDecription.json"), "{ \"name\": \"" + stName + "\", \"typename\": \"" + stType +
                "\", \"company\": \"Acme\", \"version\": \"1.0.0.0\", \"files\": \"gauge.js\", \"imagefile\": \"gauge.png\" }");
            File.WriteAllText(Path.Combine(stFolder, "gauge.js"), "function GaugeElementFactory() {}");
            using (Bitmap bmp = new Bitmap(8, 8))
                bmp.Save(Path.Combine(stFolder, "gauge.png"));
            return stFolder;
        }

        [Fact]
        public void AReinstallThatTheUserDeclinesKeepsTheInstalledFilesAndAnElementNeedsAnIdentifierAsItsName()
        {
            Ide.Start();
            // A unique type name keeps each run apart from elements left installed by other runs.
            string stType = Ide.Unique("VisuFbElemGauge"), stFolder = ElementFolder("Gauge", stType);
            Host.Batch("visuelements install " + stFolder);
            try
            {
                File.WriteAllText(Path.Combine(stFolder, "gauge.js"), "changed");
                Host.Batch("visuelements install " + stFolder);   // the prompt takes its default answer: No
                IVisualElementRepository repository = (IVisualElementRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);
                IHtml5VisualElementIdentification ident = repository.AllInstalledElements.OfType<IHtml5VisualElementIdentification>().Single(e => e.TypeName == stType);
                // The installed copy still holds the original script, so the declined reinstall
                // did not overwrite it. The installed file is found under
                // root/html5controls/company/type/version/.
                Assert.Equal("function GaugeElementFactory() {}", File.ReadAllText(Path.Combine(ident.Source.RootFolder, "html5controls", "Acme", stType, "1.0.0.0", "gauge.js")));
            }
            finally
            {
                // Uninstalling in finally keeps a failed assertion from leaving the element
                // installed.
                Host.Batch("visuelements uninstall " + stType);
            }
            // Once uninstalled, a second uninstall of the same type fails.
            Assert.ThrowsAny<Exception>(() => Host.Batch("visuelements uninstall " + stType));
            // "2 Gauges" begins with a digit and contains a space, so it is no identifier and the
            // install is refused.
            Assert.ThrowsAny<Exception>(() => Host.Batch("visuelements install " + ElementFolder("2 Gauges", Ide.Unique("VisuFbElemGauge"))));
        }

        [Fact]
        public void AnInstalledHtml5ElementIsOfferedAndPaintedByItsPainterUntilItIsUninstalled()
        {
            Ide.Start();
            string stType = Ide.Unique("VisuFbElemGauge"), stApp = Ide.Unique("App");
            string stFolder = ElementFolder("Gauge", stType), stBroken = Tool.TempFolder();
            // A truncated description must make the install fail without installing anything.
            File.WriteAllText(Path.Combine(stBroken, "ElementDecription.json"), "{ \"name\": ");
            Assert.ThrowsAny<Exception>(() => Host.Batch("visuelements install " + stBroken));

            Host.Batch("visuelements install " + stFolder);
            try
            {
                IVisualElementRepository repository = (IVisualElementRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);
                IHtml5VisualElementIdentification ident = repository.AllInstalledElements.OfType<IHtml5VisualElementIdentification>().Single(e => e.TypeName == stType);
                Assert.Equal("Gauge", ident.Name);
                Assert.True(File.Exists(Path.Combine(ident.Source.RootFolder, "html5controls", "Acme", stType, "1.0.0.0", "gauge.js")));

                Host.Batch("object add Application " + stApp);
                FrameSelectionTests.AddVisu(stApp, "Main");
                Host.Batch("visu element " + stApp + "/Main " + stType + " G1 10 10 100 50");
                Host.Batch("visu element " + stApp + "/Main " + stType + " G2 10 70 100 50");
                // Only G1 gets m_Value, so its native description is the one expected to carry an
                // init call.
                Host.Batch("visu property " + stApp + "/Main G1 m_Value 42");
                // The painter's script initialises the control with the members set on the element.
                IVisualElem g1 = ((IVisualObject)SystemInstances.ObjectMgr.GetObjectToRead(Ide.Project, Ide.Find(stApp + "/Main")).Object).VisualElemList.Single(e => e.InstanceName == "G1");
                // Takes the first registered native element visitor. Walking G1's description tree
                // with CurrentElement set lets the visitor collect G1's native description,
                // including its init methods.
                INativeElementVisitor visitor = (INativeElementVisitor)ComponentManager.Singleton.CreateInstance(ComponentManager.Singleton.GetTypeGuids(typeof(INativeElementVisitor)).First());
                visitor.CurrentElement = g1;
                g1.DescriptionTree.Accept(visitor);
                INativeElementMethod init = visitor.GetNativeElementDescription(g1).InitMethods.Single();
                Assert.Equal("m_Value", init.Name);
                Assert.Equal("42", init.Parameters.Single());

                string stFile = Path.Combine(Tool.TempFolder(), "main.png");
                // The message count is taken before the preview so that a later comparison can
                // show the painting added no messages.
                int nMessages = SystemInstances.MessageStorage.GetMessages(new VisualMessageCategory()).Length;
                Host.Batch("visu preview " + stApp + "/Main " + stFile);
                using (Bitmap img = new Bitmap(stFile))
                    Assert.Equal(Color.Gray.ToArgb(), img.GetPixel(60, 35).ToArgb());   // the crossed box of an HTML5 control
                Assert.Equal(nMessages, SystemInstances.MessageStorage.GetMessages(new VisualMessageCategory()).Length);
            }
            finally
            {
                Host.Batch("visuelements uninstall " + stType);
            }
            // After the uninstall the same preview still runs, but it reports G1's type as missing
            // instead of painting it.
            Host.Batch("visu preview " + stApp + "/Main " + Path.Combine(Tool.TempFolder(), "main.png"));
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(new VisualMessageCategory()), m => m.Text.Contains("G1 is of a type that is not installed"));
        }

        [Fact]
        public void UninstallingOneOfTwoVersionsKeepsTheOther()
        {
            Ide.Start();
            string stType = Ide.Unique("VisuFbElemGauge"), stCompany = Ide.Unique("Acme");
            // Both versions share one unique company and type. Each version is installed from a
            // fresh folder whose description is edited for the company and version.
            foreach (string stVersion in new[] { "1.0.0.0", "2.0.0.0" })
            {
                string stFolder = ElementFolder("Gauge", stType), stJson = Path.Combine(stFolder, "ElementDecription.json");
                File.WriteAllText(stJson, File.ReadAllText(stJson).Replace("Acme", stCompany).Replace("1.0.0.0", stVersion));
                Host.Batch("visuelements install " + stFolder);
            }
            // A single uninstall removes one version; the assertion below expects exactly one to
            // remain, and the finally block removes that one too.
            Host.Batch("visuelements uninstall " + stType);
            try
            {
                IVisualElementRepository repository = (IVisualElementRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualElementRepository).FullName);
                Assert.Single(repository.AllInstalledElements.OfType<IHtml5VisualElementIdentification>().Where(e => e.TypeName == stType));
            }
            finally
            {
                Host.Batch("visuelements uninstall " + stType);
            }
        }
    }
}
