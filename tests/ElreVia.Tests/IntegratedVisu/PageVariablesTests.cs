/*
 * Drives whole visualisations through the host's batch commands against the controller's logged-in
 * application. Each test adds an application App2 with a PLC_PRG declaring its variables. It adds
 * a visualisation whose elements and properties are set by command, logs in, writes the values and
 * runs the visualisation into a PNG file. The finally blocks log out and remove App2 even when a
 * command fails, so the next test can add App2 again. Results come from pixels of the saved
 * picture or, for a variable the element writes, from reading it back from the controller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using ElreVia.OnlineStandIn;
using ElreVia.Tests.Online;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ImagePool;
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
            // A unique name keeps one run's picture from overwriting another's.
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("Visu") + ".png");
            Host.Batch("object add Application App2");
            try
            {
                Host.Batch("object addbelow App2 POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nValue : INT;\\nEND_VAR\" \"\"");
                Host.Batch("object addbelow App2 Visualization");
                Host.Batch("visu element App2/Visualization visufbelemtextfield F1 100 50 200 30");
                // The caption "%s" is where the text variable's value is put; the variable itself
                // is set by the next property.
                Host.Batch("visu property App2/Visualization F1 390574330 %s");
                Host.Batch("visu property App2/Visualization F1 2477733581 PLC_PRG.nValue");
                Host.Batch("visu element App2/Visualization visufbelemtextfield F2 100 150 200 30");
                // F2 shows 42 as plain caption text, the picture that F1 must match once the
                // controller's 42 reaches it.
                Host.Batch("visu property App2/Visualization F2 390574330 42");
                Host.Batch("online login App2");
                Host.Batch("online write App2 PLC_PRG.nValue 42");
                Host.Batch("visu run App2/Visualization 3 " + stFile);
            }
            finally
            {
                Host.Batch("online logout App2");
                // Removing App2 lets the next test add an application of the same name.
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }

            using (Bitmap picture = new Bitmap(stFile))
            {
                // Inner pixels of each field, x 102 to 297 and y 52 to 77, skip its border; F2's
                // pixels are the same area 100 pixels lower, so equal arrays mean the same drawn
                // text.
                int[] field = Enumerable.Range(102, 196).SelectMany(x => Enumerable.Range(52, 26).Select(y => picture.GetPixel(x, y).ToArgb())).ToArray();
                int[] expected = Enumerable.Range(102, 196).SelectMany(x => Enumerable.Range(152, 26).Select(y => picture.GetPixel(x, y).ToArgb())).ToArray();
                // The reference area must hold something other than white, so two empty fields
                // cannot pass as equal.
                Assert.Contains(expected, nColor => nColor != Color.White.ToArgb());
                Assert.Equal(expected, field);
            }
            File.Delete(stFile);
        }

        /// <summary>A check box and a lamp bound to a BOOL draw the style's checked and "on" picture for the controller's TRUE
        /// and the unchecked and "off" one for FALSE (the pictures from the project's image pool under the style's image ids).</summary>
        [Fact]
        public void ACheckBoxAndALampShowTheControllersTrueAndFalseOfTheirBool()
        {
            Ide.Start();
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("Visu") + ".png"), stFolder = Path.GetTempPath();
            Host.Batch("object add Application App2");
            try
            {
                // An image pool under App2 supplies the style's pictures; each is a 4 x 4 image,
                // lime for checked and on and red for unchecked and off.
                Guid pool = SystemInstances.ObjectMgr.AddObject(Ide.Project, Ide.Find("App2"), Guid.NewGuid(), new ImagePoolObject(), "Style", -1);
                IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Ide.Project, pool);
                foreach (string stId in new[] { "CheckboxChecked", "CheckboxUnchecked", "-On", "-Off" })
                    using (Bitmap image = new Bitmap(4, 4))
                    {
                        using (Graphics g = Graphics.FromImage(image))
                            g.Clear(stId == "CheckboxChecked" || stId == "-On" ? Color.Lime : Color.Red);
                        image.Save(Path.Combine(stFolder, stId + ".png"), ImageFormat.Png);
                        ((IImagePoolObject3)mo.Object).AddNewItem("__VisualizationStyle." + stId, Path.Combine(stFolder, stId + ".png"), true, false, AutoUpdateMode.Ignore);
                    }
                // Saves the modified pool object so the visualisation run finds the added images.
                SystemInstances.ObjectMgr.SetObject(mo, true, null);
                Host.Batch("object addbelow App2 POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n bOn : BOOL;\\n bOff : BOOL;\\nEND_VAR\" \"\"");
                Host.Batch("object addbelow App2 Visualization");
                Host.Batch("visu element App2/Visualization visufbcheckbox C1 100 50 200 20");
                Host.Batch("visu property App2/Visualization C1 743958181 PLC_PRG.bOn");
                Host.Batch("visu element App2/Visualization visufbcheckbox C2 100 150 200 20");
                Host.Batch("visu property App2/Visualization C2 743958181 PLC_PRG.bOff");
                Host.Batch("visu element App2/Visualization Lamp L1 400 50 100 100");
                Host.Batch("visu property App2/Visualization L1 743958181 PLC_PRG.bOn");
                Host.Batch("visu element App2/Visualization Lamp L2 400 200 100 100");
                Host.Batch("visu property App2/Visualization L2 743958181 PLC_PRG.bOff");
                Host.Batch("online login App2");
                Host.Batch("online write App2 PLC_PRG.bOn TRUE");
                Host.Batch("online write App2 PLC_PRG.bOff FALSE");
                Host.Batch("visu run App2/Visualization 3 " + stFile);
            }
            finally
            {
                Host.Batch("online logout App2");
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }

            using (Bitmap picture = new Bitmap(stFile))
            {
                // Probes inside each element: 5 pixels in from the check boxes' top left corners,
                // and at the lamps' centres (450, 100) and (450, 250).
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(105, 55).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(105, 155).ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), picture.GetPixel(450, 100).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(450, 250).ToArgb());
            }
            File.Delete(stFile);
        }

        /// <summary>A runtime trace bound to a trace object that records a declared variable draws the controller's value of
        /// it (0: the flat line across the middle of the plot, whose Y axis the plot gives -1..1 for values that span nothing).</summary>
        [Fact]
        public void ATraceDrawsTheControllersValueOfItsRecordsVariable()
        {
            Ide.Start();
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("Visu") + ".png");
            Host.Batch("object add Application App2");
            try
            {
                Host.Batch("object addbelow App2 POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n rLevel : REAL;\\nEND_VAR\" \"\"");
                // The trace object records PLC_PRG.rLevel; the element is bound to its Record
                // through the property named Trace.
                Host.Batch("object addbelow App2 Trace Trace1 \"\" \"\" PLC_PRG.rLevel");
                Host.Batch("object addbelow App2 Visualization");
                Host.Batch("visu element App2/Visualization VisuFbElemRuntimeTrace T1 10 10 400 250");
                Host.Batch("visu property App2/Visualization T1 Trace Trace1.Record");
                Host.Batch("online login App2");
                Host.Batch("online write App2 PLC_PRG.rLevel 0");
                Host.Batch("visu run App2/Visualization 5 " + stFile);
            }
            finally
            {
                Host.Batch("online logout App2");
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }

            using (Bitmap picture = new Bitmap(stFile))
                Assert.Contains(Enumerable.Range(20, 230).Select(y => Enumerable.Range(100, 200).Count(x => picture.GetPixel(x, y).ToArgb() == Color.Black.ToArgb())), n => n == 200);
            File.Delete(stFile);
        }

        /// <summary>What an element writes into its variable goes to the controller (a BOOL as TRUE/FALSE): the alarm table resets its "acknowledge
        /// all" variable (4175809346) that the controller holds TRUE.</summary>
        [Fact]
        public void AVariableThatAnElementWritesIsWrittenToTheController()
        {
            Ide.Start();
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("Visu") + ".png");
            Host.Batch("object add Application App2");
            try
            {
                Host.Batch("object addbelow App2 POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n bAckAll : BOOL;\\nEND_VAR\" \"\"");
                Host.Batch("object addbelow App2 Visualization");
                Host.Batch("visu element App2/Visualization visufbelemalarmtable A 10 10 400 200");
                Host.Batch("visu property App2/Visualization A 4175809346 PLC_PRG.bAckAll");
                Host.Batch("online login App2");
                // The variable is TRUE on the controller before the run, so a FALSE read
                // afterwards shows that the element's write reached the controller.
                Host.Batch("online write App2 PLC_PRG.bAckAll TRUE");
                Host.Batch("visu run App2/Visualization 3 " + stFile);
                // Read straight from the device connection while still logged in, independent of
                // the visualisation.
                Assert.Equal("FALSE", OnlineSession.DeviceConnection.Execute("READ App2 PLC_PRG.bAckAll"));
            }
            finally
            {
                Host.Batch("online logout App2");
                SystemInstances.ObjectMgr.RemoveObject(Ide.Project, Ide.Find("App2"));
            }
            File.Delete(stFile);
        }
    }
}
