using System;
using System.Collections.Generic;
using System.Reflection;
using PELTELOR.ElreVia.CFCEditor;
using PELTELOR.ElreVia.Core.Views;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.CFCObject;
using Xunit;

namespace ElreVia.Tests.CFC
{
    /// <summary>Printing, compare, options and online monitoring of a CFC POU, as the platform reaches them.</summary>
    public partial class CFCLanguageModelTests
    {
        private string AddChart(params string[] outputs) => AddChartBelow(null, outputs);

        /// <summary>A chart whose input nA feeds each of the outputs.</summary>
        private string AddChartBelow(string stParent, params string[] outputs)
        {
            return NewCfcPou(impl =>
            {
                ICFCElement a = Simple(impl, INPUT, "nA");
                Place(a, 2, 2);
                for (int i = 0; i < outputs.Length; i++)
                {
                    ICFCElement output = Simple(impl, OUTPUT, outputs[i]);
                    Place(output, 20, 2 + 6 * i);
                    Connect(impl, a.Outputs[0], output.Inputs[0]);
                }
            }, stParent);
        }

        private static string Printed(string stCommand)
        {
            int nBefore = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Length;
            Host.Batch(stCommand);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
        }

        [Fact]
        public void PrintingTheOpenChartWritesItsPages()
        {
            Ide.Start();
            Open(AddChart("nOut", "nCopy"));
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("cfcprint") + ".png");
            Host.Batch("file print " + stFile);
            Assert.True(File.Exists(stFile));
            using (Bitmap page = new Bitmap(stFile))
                Assert.Contains(Enumerable.Range(0, page.Width * page.Height / 4).Select(i => page.GetPixel(i * 4 % page.Width, i * 4 / page.Width)), c => c.R < 128);
            File.Delete(stFile);
        }
    
        [Fact]
        public void TheOptionsPageStoresThePrintSettings()
        {
            Ide.Start();
            using (OptionsDialog dialog = new OptionsDialog(OptionRoot.User))
            {
                TabPage page = dialog.Tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "CFC Editor");
                dialog.Tabs.SelectedTab = page;
                dialog.Show();
                ComboBox fitMethod = Parts(page).OfType<ComboBox>().Single();
                Assert.Equal(new[] { "Poster", "Pages with connection marks" }, fitMethod.Items.Cast<object>().Select(i => i.ToString()));
                fitMethod.SelectedIndex = 1;
                Parts(page).OfType<NumericUpDown>().Single().Value = 150;
                Assert.True(dialog.SaveAll());
            }
            IOptionKey key = SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey("{43AE06BC-C226-4d9e-B428-430794D7E20E}");
            Assert.Equal(1, key["PrintFitMethod"]);
            Assert.Equal(1.5f, key["PrintScale"]);
        }
    
        [Fact]
        public void TheCompareViewCountsAndTakesOverTheDifferencesOfTwoCharts()
        {
            Ide.Start();
            string stLeft = AddChart("nOut", "nCopy"), stRight = AddChart("nOut");
            // The declarations differ in the POU's name; the output nCopy and (below it) its input are only on the left.
            Assert.EndsWith("2 only left, 0 only right, 1 changed.", Printed("compare " + stLeft + " " + stRight));
            Assert.Contains("Merged into", Printed("compare " + stLeft + " " + stRight + " accept all"));
            Assert.Contains("FUNCTION_BLOCK " + stRight, Ide.Text(stLeft, 0));
        }
    
        private static IEnumerable<WatchBox> WatchBoxes(CFCEditor editor)
        {
            object monitoring = editor.ViewModel.GetType().GetProperty("InlineMonitoring", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor.ViewModel);
            return monitoring == null ? new WatchBox[0] : (IEnumerable<WatchBox>)monitoring.GetType().GetMethod("GetWatchBoxes").Invoke(monitoring, null);
        }

        [Fact]
        public void LoggedInTheOpenChartShowsTheValuesOfTheController()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                using (new Online.ControllerFixture())
                {
                    Host.Batch("object add Application App1");
                    Host.Batch("object addbelow App1 GVL Values");
                    Host.Batch("object settext App1/Values 0 \"VAR_GLOBAL\\nnA : INT;\\nnOut : INT;\\nEND_VAR\"");
                    CFCEditor editor = Open(AddChartBelow("App1", "nOut", "nUndeclared"));
                    frame.Show();
                    Host.Batch("online code App1 C1");
                    Host.Batch("online login App1 ForceDownload");
                    Host.Batch("online write App1 nA 42");
                    // A watch box a declared variable: nA with the controller's value, nOut that the
                    // controller does not hold yet; none for the undeclared name.
                    Assert.Equal(new[] { "nA=42", "nOut=" }, WatchBoxes(editor).Select(w => ((ICFCText)((ICFCElement)w.Item).Texts[0]).Text + "=" + w.GetValueString()).OrderBy(t => t));
                    Host.Batch("online logout App1");
                    Assert.Empty(WatchBoxes(editor));
                }
            }
            finally
            {
                frame.Dispose();
                Ide.CloseWindow();
            }
        }
    }
}
