/*
 * Tests the offline renderer behind "visu preview". It paints a visualization to a PNG whose size
 * follows the elements' extent. Frames show their contained visualization scaled to fit, a
 * visualization showing itself is reported, library elements are painted as their generated code
 * draws them, and the background follows the manager's installed style. ShowInFrame sets a frame's
 * contents through the object manager. Preview renders the file and returns one pixel. The last
 * test checks that the open visual editor control paints the same way.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;
using PELTELOR.ElreVia.VisualPaintCommands;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.ElreVia.Core.Components;
using ElreVia.Tests.StandAlone;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.VisualEditor
{
    /// <summary>The visual editor's offline renderer (136), as "visu preview" paints a visualisation.</summary>
    [Collection("TextEditing")]
    public class OfflineRendererTests
    {
        private static void ShowInFrame(string stVisu, string stFrame, string stShown)
        {
            // The change is made on the object fetched for modification and only takes effect once
            // SetObject hands it back.
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, Ide.Find(stVisu));
            ((IVisualObject)mo.Object).VisualElemList.Single(e => e.InstanceName == stFrame).FrameInformation.ContainedVisualizations = new[] { stShown };
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
        }

        [Fact]
        public void ElementsArePaintedAndAFrameShowsItsVisualisationScaledAndNotItself()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            FrameSelectionTests.AddVisu(stApp, "Main");
            FrameSelectionTests.AddVisu(stApp, "Sub");
            // Sub's elements reach to (200, 100), so Sub is 200x100. It is shown at half size in
            // F1, which is 100x50.
            Host.Batch("visu element " + stApp + "/Sub Rectangle Lamp 0 0 100 50");
            Host.Batch("visu element " + stApp + "/Sub Rectangle Pad 100 50 100 50");
            Host.Batch("visu element " + stApp + "/Main Rectangle Box 10 10 120 60");
            Host.Batch("visu element " + stApp + "/Main Frame F1 150 10 100 50");
            ShowInFrame(stApp + "/Main", "F1", "Sub");
            string stFile = Path.Combine(Tool.TempFolder(), "main.png");

            Host.Batch("visu preview " + stApp + "/Main " + stFile);
            using (Bitmap img = new Bitmap(stFile))
            {
                // 250x70 is the elements' right and bottom extent: frame 150 + 100 = 250 and box
                // 10 + 60 = 70.
                Assert.Equal(new Size(250, 70), img.Size);
                // (10, 40) lies on Box's left outline; (140, 40) lies in the gap between Box and
                // F1.
                Assert.Equal(Color.Black.ToArgb(), img.GetPixel(10, 40).ToArgb());
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(140, 40).ToArgb());
                // Sub (200x100) fills the frame at half its size: Pad's corner lies at (150 + 50, 10 + 25), its outlines drawn at
                // half their width (grey).
                Assert.NotEqual(Color.White.ToArgb(), img.GetPixel(200, 45).ToArgb());
                // Lamp (100x50) halved spans y 10..35 in the frame, so y 34 lies on its bottom
                // outline.
                Assert.NotEqual(Color.White.ToArgb(), img.GetPixel(175, 34).ToArgb());
                // (175, 40) lies below Lamp and left of Pad, whose scaled corner is at x 200, so
                // nothing is painted there.
                Assert.Equal(Color.White.ToArgb(), img.GetPixel(175, 40).ToArgb());
            }

            // Self makes Sub contain a frame that shows Sub. The preview must report this rather
            // than paint Sub inside itself.
            Host.Batch("visu element " + stApp + "/Sub Frame Self 0 60 40 40");
            ShowInFrame(stApp + "/Sub", "Self", "Sub");
            Host.Batch("visu preview " + stApp + "/Sub " + stFile);
            Assert.Contains(SystemInstances.MessageStorage.GetMessages(new VisualMessageCategory()), m => m.Text.Contains("Sub shows itself"));
        }

        /// <summary>
        /// The bitmap is disposed once the pixel has been read, which releases the file for the
        /// next preview.
        /// </summary>
        private static Color Preview(string stVisu, Point pt)
        {
            string stFile = Path.Combine(Tool.TempFolder(), "visu.png");
            Host.Batch("visu preview " + stVisu + " " + stFile);
            using (Bitmap img = new Bitmap(stFile))
                return img.GetPixel(pt.X, pt.Y);
        }

        [Fact]
        public void AnElementOfTheLibraryIsPaintedAsItsGeneratedCodeDrawsIt()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            Host.Batch("object add Application " + stApp);
            FrameSelectionTests.AddVisu(stApp, "Main");
            Host.Batch("visu element " + stApp + "/Main VisuFbElemSimple R1 10 10 120 60");
            Host.Batch("visu property " + stApp + "/Main R1 FillColor 16#FFFF0000");

            // (40, 40) is inside R1 (x 10..130, y 10..70), so the pixel takes the fill colour set
            // above.
            Assert.Equal(Color.Red.ToArgb(), Preview(stApp + "/Main", new Point(40, 40)).ToArgb());
        }

        [Fact]
        public void TheBackgroundTakesTheColourOfTheStyleThatTheManagerNamesWhileItIsInstalled()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stStyle = Ide.Unique("Style");
            Host.Batch("object add Application " + stApp);
            FrameSelectionTests.AddVisu(stApp, "Main");
            // Box starts at x 20, so (4, 34) below is pure background.
            Host.Batch("visu element " + stApp + "/Main Rectangle Box 20 0 40 40");
            string stFolder = Tool.TempFolder(), stFile = Path.Combine(stFolder, "style.xml");
            File.WriteAllText(stFile, "<VisualStyle company=\"Lorvolin\" name=\"" + stStyle + "\" version=\"1.0.0.0\">" +
                "<Entry key=\"Visualization-Background-Color\" type=\"Color\" value=\"#336699\"/></VisualStyle>");
            IVisualizationStylesRepository repository = (IVisualizationStylesRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IVisualizationStylesRepository).FullName);
            IRepositorySource source = repository.Sources.AddRepositorySource(stStyle, Path.Combine(stFolder, "styles"), false);
            repository.InstallVisualizationStyle(source, stFile);
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, Ide.Find(stApp + "/Visualization Manager"));
            ((IVisualManagerViewSettings5)((IVisualManagerObject)mo.Object).ViewSettings).VisualizationStyle = stStyle + ", 1.0.0.0 (Lorvolin)";
            SystemInstances.ObjectMgr.SetObject(mo, true, null);

            Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), Preview(stApp + "/Main", new Point(4, 34)).ToArgb());
            // Removing the source uninstalls the style. The manager still names it, but the
            // background falls back to white.
            repository.Sources.RemoveRepositorySource(source, true);
            Assert.Equal(Color.White.ToArgb(), Preview(stApp + "/Main", new Point(4, 34)).ToArgb());
        }

        [Fact]
        public void TheVisualEditorOpenedOnAVisualisationShowsItPainted()
        {
            Ide.Start(true);
            try
            {
                string stApp = Ide.Unique("App");
                Host.Batch("object add Application " + stApp);
                FrameSelectionTests.AddVisu(stApp, "Main");
                Host.Batch("visu element " + stApp + "/Main Rectangle Box 10 10 120 60");
                Host.Batch("editor open " + stApp + "/Main");
                // Assert.IsType both checks that the active view is the visual editor and returns
                // it for the cast.
                Control editor = ((PELTELOR.ElreVia.Core.Views.IEditorView)Assert.IsType<PELTELOR.ElreVia.VisualEditor.VisualEditor>(PELTELOR.ElreVia.Core.Views.EditorViews.ActiveView)).Control;
                using (Bitmap img = new Bitmap(200, 100))
                {
                    // DrawToBitmap paints the editor control itself, so the pixels show what the
                    // editor displays.
                    editor.DrawToBitmap(img, new Rectangle(0, 0, 200, 100));
                    Assert.Equal(Color.Black.ToArgb(), img.GetPixel(10, 40).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), img.GetPixel(150, 40).ToArgb());
                }
            }
            finally
            {
                Ide.CloseWindow();
            }
        }
    }
}
