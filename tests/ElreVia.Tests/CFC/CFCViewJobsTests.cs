/*
 * Drives a CFC POU through the running IDE: printing to image files, the editor's options page,
 * line colours chosen by data type, compare-and-merge of two charts, and online monitoring. Charts
 * are built with AddChartBelow on top of NewCfcPou from the other part of the class. Command
 * output is read with Printed, which returns only the messages that one command added. Non-public
 * members of the editor's view model are reached by reflection. Tests that start the IDE with a
 * window close it in finally blocks, and the user options they write are deleted again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.CFCEditor;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Views;
using Xunit;

namespace ElreVia.Tests.CFC
{
    /// <summary>Printing, compare, options and online monitoring of a CFC POU, as the platform reaches them.</summary>
    public partial class CFCLanguageModelTests
    {
        /// <summary>
        /// With no parent the chart goes into a top-level FUNCTION_BLOCK.
        /// </summary>
        private string AddChart(params string[] connections) => AddChartBelow(null, connections);

        /// <summary>A chart of an input and an output for each "INPUT>OUTPUT", connected, one pair below the other.</summary>
        private string AddChartBelow(string stParent, params string[] connections)
        {
            // Each "A>B" string splits at '>' into an input name and an output name, and any
            // further parts are ignored. A string without '>' throws at names[1].
            return NewCfcPou(impl =>
            {
                for (int i = 0; i < connections.Length; i++)
                {
                    string[] names = connections[i].Split('>');
                    ICFCElement input = Simple(impl, INPUT, names[0]), output = Simple(impl, OUTPUT, names[1]);
                    // Pair i sits at height 2 + 6*i, so "nA>nOut","nB>nCopy" places the inputs at
                    // (2,2) and (2,8) and the outputs at (20,2) and (20,8).
                    Place(input, 2, 2 + 6 * i);
                    Place(output, 20, 2 + 6 * i);
                    Connect(impl, input.Outputs[0], output.Inputs[0]);
                }
            }, stParent);
        }

        private static string Printed(string stCommand)
        {
            // Takes the message count before the command, so the result holds only the text this
            // command printed.
            int nBefore = SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Length;
            Host.Batch(stCommand);
            return string.Join("\n", SystemInstances.MessageStorage.GetMessages(PELTELOR.ElreVia.Core.Messages.ScriptMessageCategory.Instance).Skip(nBefore).Select(m => m.Text));
        }

        [Fact]
        public void PrintingTheOpenChartWritesItsPages()
        {
            Ide.Start();
            Open(AddChart("nA>nOut", "nB>nCopy"));
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("cfcprint") + ".png");
            Host.Batch("file print " + stFile);
            Assert.True(File.Exists(stFile));
            using (Bitmap page = new Bitmap(stFile))
                Assert.Contains(Enumerable.Range(0, page.Width * page.Height / 4).Select(i => page.GetPixel(i * 4 % page.Width, i * 4 / page.Width)), c => c.R < 128);
            File.Delete(stFile);
        }

        [Fact]
        public void APageOrientedChartPrintsEachPageOnASheet()
        {
            Ide.Start();
            // Two input names give two pages, and the printed result is one file per page: the
            // given name and a "_2" copy, with no "_3".
            string stName = AddPagedChart("nA", "nB");
            Assert.IsAssignableFrom<ICFCSupportsPages>(Chart(stName));
            Open(stName);
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("cfcpages") + ".png"), stSecond = stFile.Replace(".png", "_2.png");
            Host.Batch("file print " + stFile);
            Assert.True(File.Exists(stFile) && File.Exists(stSecond));
            Assert.False(File.Exists(stFile.Replace(".png", "_3.png")));
            File.Delete(stFile);
            File.Delete(stSecond);
        }

        [Fact]
        public void TheOptionsPageStoresThePrintSettings()
        {
            Ide.Start();
            using (OptionsDialog dialog = new OptionsDialog(OptionRoot.User))
            {
                // The tab is found by its text. The fit-method combo box and the numeric control
                // must each be unique on the page, or Single throws.
                TabPage page = dialog.Tabs.TabPages.Cast<TabPage>().Single(t => t.Text == "CFC Editor");
                dialog.Tabs.SelectedTab = page;
                dialog.Show();
                ComboBox fitMethod = Parts(page).OfType<ComboBox>().Single();
                Assert.Equal(new[] { "Poster", "Pages with connection marks" }, fitMethod.Items.Cast<object>().Select(i => i.ToString()));
                fitMethod.SelectedIndex = 1;
                // The index 1 is stored as PrintFitMethod 1, and the value 150 is stored as a
                // PrintScale of 1.5f.
                Parts(page).OfType<NumericUpDown>().Single().Value = 150;
                Assert.True(dialog.SaveAll());
            }
            // Reads back the same user subkey that the dialog saved into; the command after the
            // checks removes it, so later tests start from the defaults.
            IOptionKey key = SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey("{43AE06BC-C226-4d9e-B428-430794D7E20E}");
            Assert.Equal(1, key["PrintFitMethod"]);
            Assert.Equal(1.5f, key["PrintScale"]);
            Host.Batch("options delete User {43AE06BC-C226-4d9e-B428-430794D7E20E}");
        }

        [Fact]
        public void TheLineColorOfTheOptionsColorsTheConnectionsOfItsType()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            IOptionKey key = SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey("{43AE06BC-C226-4d9e-B428-430794D7E20E}");
            try
            {
                // What the line-colour dialog stores: BOOL in red.
                Type storage = typeof(CFCEditor).Assembly.GetType("PELTELOR.ElreVia.CFCEditor.LineColorStorage");
                // The storage type is found by name and built through its public constructor with
                // a type class and a colour. The key holds an ArrayList of these entries, here
                // BOOL in red only.
                key["LineColors"] = new System.Collections.ArrayList { Activator.CreateInstance(storage, BindingFlags.Public | BindingFlags.Instance, null, new object[] { PELTELOR.ElreVia.Core.LanguageModel.TypeClass.Bool, Color.Red }, null) };
                string stChart = AddChart("bIn>bOut", "nX>nY");
                // Text 0 is the declaration, written here to make bIn/bOut BOOL and nX/nY INT, so
                // the chart's first connection carries BOOL and its second INT.
                Host.Batch("object settext " + stChart + " 0 \"PROGRAM " + stChart + "\\nVAR\\nbIn : BOOL;\\nbOut : BOOL;\\nnX : INT;\\nnY : INT;\\nEND_VAR\"");
                CFCEditor editor = Open(stChart);
                frame.Show();
                frame.EditorArea.SelectedIndex = 0;
                Parts(editor).OfType<PELTELOR.ElreVia.Controls.Controls.GfxEdControl>().First().Refresh();
                MethodInfo penFor = editor.ViewModel.GetType().GetMethod("GetPenForConnection", BindingFlags.NonPublic | BindingFlags.Instance);
                // GetPenForConnection is called with one connection id and Pens.Black as the
                // fallback. The assertion expects the BOOL connection in red and the INT one to
                // keep the black fallback, in the order the connections were added.
                Assert.Equal(new[] { Color.Red, Color.Black }, Chart(stChart).Items.OfType<ICFCConnection>().Select(c => ((Pen)penFor.Invoke(editor.ViewModel, new object[] { new[] { c.Id }, Pens.Black })).Color));
            }
            finally
            {
                Host.Batch("options delete User {43AE06BC-C226-4d9e-B428-430794D7E20E}");
                frame.Dispose();
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void TheCompareViewCountsAndTakesOverTheDifferencesOfTwoCharts()
        {
            // The compare view is shown in a window of the frame's program, as the platform shows it.
            Ide.Start(true);
            try
            {
                // The right chart holds only the first pair, nA>nOut.
                string stLeft = AddChart("nA>nOut", "nB>nCopy"), stRight = AddChart("nA>nOut");
                // The declarations differ in the POU's name; the output nCopy and its input nB are only on the left.
                Assert.EndsWith("2 only left, 0 only right, 1 changed.", Printed("compare " + stLeft + " " + stRight));
                // Accepting all differences merges into the left POU. Its declaration takes the
                // right POU's name, and its chart keeps only nA, nOut and their one connection.
                Assert.Contains("Merged into", Printed("compare " + stLeft + " " + stRight + " accept all"));
                Assert.Contains("FUNCTION_BLOCK " + stRight, Ide.Text(stLeft, 0));
                Assert.Equal(new[] { "nA", "nOut" }, Chart(stLeft).Items.OfType<ICFCElement>().Select(e => ((ICFCText)e.Texts[0]).Text).OrderBy(t => t));
                Assert.Single(Chart(stLeft).Items.OfType<ICFCConnection>());
            }
            finally
            {
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void AcceptingOneDifferenceTakesOverThatChartItemAlone()
        {
            Ide.Start(true);
            try
            {
                // The left chart is empty, and the right one holds two elements with no connection
                // between them.
                string stLeft = NewCfcPou(impl => { }), stRight = NewCfcPou(impl => { Simple(impl, INPUT, "nB"); Simple(impl, OUTPUT, "nCopy"); });
                // The declarations (the POU's name) are difference 1, the chart's items 2 and 3.
                Assert.EndsWith("0 only left, 2 only right, 1 changed.", Printed("compare " + stLeft + " " + stRight));
                // Accepting only difference 2 takes over one chart item. The next compare then
                // finds one item only on the right, and the declaration stays unchanged because
                // difference 1 was not accepted.
                Assert.Contains("Merged into", Printed("compare " + stLeft + " " + stRight + " accept 2"));
                Assert.EndsWith("0 only left, 1 only right, 1 changed.", Printed("compare " + stLeft + " " + stRight));
                Assert.Single(Chart(stLeft).Items.OfType<ICFCElement>());
                Assert.DoesNotContain(stRight, Ide.Text(stLeft, 0));
            }
            finally
            {
                Ide.CloseWindow();
            }
        }

        /// <summary>A page-oriented chart with a page for each input name, the input on it.</summary>
        private string AddPagedChart(params string[] inputs)
        {
            // Each page is created from its type GUID with bounds 72 by 96 at the origin. Every
            // input is placed at (10,10) and told which page owns it through ICFCElement2, so
            // inputs differ only by their page.
            string stName = Ide.Unique("Paged");
            Host.Batch("object add \"CFC (page-oriented)\" " + stName + " PROGRAM");
            PELTELOR.ElreVia.Core.Objects.IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToModify(Host.PrimaryProject().Handle, Ide.Find(stName));
            ICFCImplementationObject impl = Chart(mo);
            foreach (string stInput in inputs)
            {
                ICFCPage page = Make<ICFCPage>(new Guid("{CCD3E0F5-8AE3-4237-8D37-0CF1C2D18184}"));
                page.Bounds = new Rectangle(0, 0, 72, 96);
                impl.Items.Add(page);
                ICFCElement input = Simple(impl, INPUT, stInput);
                ((ICFCElement2)input).OwningPage = page;
                Place(input, 10, 10);
            }
            // The pages and inputs reach the project only when the object is stored here.
            SystemInstances.ObjectMgr.SetObject(mo, true, null);
            return stName;
        }

        [Fact]
        public void TheCompareViewOfTwoPageOrientedChartsCountsTheDifferencesOfTheirPages()
        {
            Ide.Start(true);
            try
            {
                // The first page is the same on both sides; the second page and its input are only on the right.
                string stLeft = AddPagedChart("nA"), stRight = AddPagedChart("nA", "nB");
                // The two differences only on the right are the second page and its input nB; the
                // one changed difference is the declaration, since the two POUs have different
                // names.
                Assert.EndsWith("0 only left, 2 only right, 1 changed.", Printed("compare " + stLeft + " " + stRight));
            }
            finally
            {
                Ide.CloseWindow();
            }
        }

        private static IEnumerable<WatchBox> WatchBoxes(CFCEditor editor)
        {
            // InlineMonitoring is a non-public property of the view model. When it is null the
            // result is empty; otherwise its public GetWatchBoxes is called by reflection.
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
                    // The global list declares only nA and nOut. The chart is made as a PROGRAM
                    // below App1, and its names nUndeclared and nCopy appear in no list.
                    Host.Batch("object add Application App1");
                    Host.Batch("object addbelow App1 GVL Values");
                    Host.Batch("object settext App1/Values 0 \"VAR_GLOBAL\\nnA : INT;\\nnOut : INT;\\nEND_VAR\"");
                    CFCEditor editor = Open(AddChartBelow("App1", "nA>nOut", "nUndeclared>nCopy"));
                    frame.Show();
                    Host.Batch("online code App1 C1");
                    Host.Batch("online login App1 ForceDownload");
                    Host.Batch("online write App1 nA 42");
                    // A watch box for each declared variable: nA with the controller's value, nOut that
                    // the controller does not hold yet; none for the names that no list declares.
                    Assert.Equal(new[] { "nA=42", "nOut=" }, WatchBoxes(editor).Select(w => ((ICFCText)((ICFCElement)w.Item).Texts[0]).Text + "=" + w.GetValueString()).OrderBy(t => t));
                    Host.Batch("online logout App1");
                    // After logout the editor holds no watch boxes any more.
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
