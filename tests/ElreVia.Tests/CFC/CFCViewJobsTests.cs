using System;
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
        private string AddChart(params string[] outputs)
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
            });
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
    }
}
