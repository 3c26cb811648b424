using System.Drawing;
using System.IO;
using System.Linq;
using ElreVia.Tests.Online;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>A visualisation run from the batch commands shows the values that the controller (the stand-in) holds for
    /// its logged-in application.</summary>
    [Collection("Options")]
    public class PageVariablesTests : IClassFixture<ControllerFixture>
    {
        /// <summary>A text field bound to a declared variable (caption "%s", its text variable) draws the value written on the
        /// controller, as a field whose caption is that value draws it.</summary>
        [Fact]
        public void ATextFieldDrawsTheControllersValueOfItsVariable()
        {
            Ide.Start();
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("Visu") + ".png");
            Host.Batch("object add Application App2");
            try
            {
                Host.Batch("object addbelow App2 POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nValue : INT;\\nEND_VAR\" \"\"");
                Host.Batch("object addbelow App2 Visualization");
                Host.Batch("visu element App2/Visualization visufbelemtextfield F1 100 50 200 30");
                Host.Batch("visu property App2/Visualization F1 390574330 %s");
                Host.Batch("visu property App2/Visualization F1 2477733581 PLC_PRG.nValue");
                Host.Batch("visu element App2/Visualization visufbelemtextfield F2 100 150 200 30");
                Host.Batch("visu property App2/Visualization F2 390574330 42");
                Host.Batch("online login App2");
                Host.Batch("online write App2 PLC_PRG.nValue 42");
                Host.Batch("visu run App2/Visualization 3 " + stFile);
            }
            finally
            {
                Host.Batch("online logout App2");
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }

            using (Bitmap picture = new Bitmap(stFile))
            {
                int[] field = Enumerable.Range(102, 196).SelectMany(x => Enumerable.Range(52, 26).Select(y => picture.GetPixel(x, y).ToArgb())).ToArray();
                int[] expected = Enumerable.Range(102, 196).SelectMany(x => Enumerable.Range(152, 26).Select(y => picture.GetPixel(x, y).ToArgb())).ToArray();
                Assert.Contains(expected, nColor => nColor != Color.White.ToArgb());
                Assert.Equal(expected, field);
            }
            File.Delete(stFile);
        }
    }
}
