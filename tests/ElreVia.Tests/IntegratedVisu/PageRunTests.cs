using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// A project's visualisation run in the host from the batch commands: its elements become a registered page of
    /// elements made by the generated factory, and the host's cycles draw them at their places in their colours.
    /// </summary>
    [Collection("TextEditing")]
    public class PageRunTests
    {
        [Fact]
        public void RunningAVisualisationDrawsItsElementsAtTheirPlacesInTheirColours()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stFile = Path.Combine(Path.GetTempPath(), stApp + ".png");
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemSimple R1 100 50 200 100");
            Host.Batch("visu property " + stApp + "/Visualization R1 FillColor 16#FFFF0000");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemSimple R2 400 50 100 100");
            Host.Batch("visu property " + stApp + "/Visualization R2 FillColor 16#FF00FF00");
            Host.Batch("visu run " + stApp + "/Visualization 3 " + stFile);

            using (Bitmap picture = new Bitmap(stFile))
            {
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(200, 100).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(450, 100).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(350, 100).ToArgb());
            }
            File.Delete(stFile);
        }

        /// <summary>An image element named by its image's value id shows the picture that the project's image pool holds
        /// under that id, stretched over its rectangle.</summary>
        [Fact]
        public void AnImageElementDrawsThePicturesOfTheProjectsImagePool()
        {
            Ide.Start();
            string stApp = Ide.Unique("App"), stFile = Path.Combine(Path.GetTempPath(), stApp + ".png"), stImage = Path.Combine(Path.GetTempPath(), stApp + "_logo.png");
            using (Bitmap logo = new Bitmap(4, 4))
            {
                using (Graphics graphics = Graphics.FromImage(logo))
                    graphics.Clear(Color.Blue);
                logo.Save(stImage, ImageFormat.Png);
            }
            Host.Batch("object add Application " + stApp);
            Guid poolGuid = SystemInstances.ObjectMgr.AddObject(Ide.Project, Ide.Find(stApp), Guid.NewGuid(), new ImagePoolObject(), "Images", -1);
            IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, poolGuid);
            ((IImagePoolObject3)mo.Object).AddNewItem("Logo", stImage, true, false, AutoUpdateMode.Ignore);
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
            Host.Batch("object addbelow " + stApp + " Visualization");
            Host.Batch("visu element " + stApp + "/Visualization VisuFbElemImage I1 100 50 80 60");
            Host.Batch("visu property " + stApp + "/Visualization I1 3332245745 'Logo'");
            Host.Batch("visu run " + stApp + "/Visualization 3 " + stFile);

            using (Bitmap picture = new Bitmap(stFile))
            {
                Assert.Equal(Color.Blue.ToArgb(), picture.GetPixel(140, 80).ToArgb());
                Assert.Equal(Color.White.ToArgb(), picture.GetPixel(250, 80).ToArgb());
            }
            File.Delete(stFile);
            File.Delete(stImage);
        }
    }
}
