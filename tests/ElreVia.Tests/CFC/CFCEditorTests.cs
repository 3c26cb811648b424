/*
 * Tests the CFC editor by building a chart through the helpers of this partial class, opening it
 * with "editor open" and selecting its items in the editor. Each test then runs "cfc" batch
 * commands, standard editor commands or non-public methods reached through reflection, and reads
 * the chart back by item id. The window tests start the program with a frame, pick a toolbox item
 * and call the chart control's protected mouse and key handlers directly. They dispose the frame
 * and close the window in finally, so a failing test leaves no window behind. The "TextEditing"
 * collection keeps xUnit from running these tests in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.CFCEditor;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.ToolBox;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using System.Reflection;
using ElreVia.Tests.TextEditing;
using Xunit;

namespace ElreVia.Tests.CFC
{
    /// <summary>A CFC POU opened with "editor open" and the "cfc ..." batch commands on the open editor's selection.</summary>
    [Collection("TextEditing")]
    public partial class CFCLanguageModelTests
    {
        /// <summary>Opens the POU's editor and gives the CFC editor in it.</summary>
        private static CFCEditor Open(string stName)
        {
            // The batch command makes the POU's editor the active view that the next lines
            // inspect.
            Host.Batch("editor open " + stName);
            Assert.IsAssignableFrom<IPOUEditor>(EditorViews.ActiveView);
            // The CFC editor sits somewhere inside the view's control tree. Single fails the test
            // if the tree holds no CFC editor or more than one.
            return Parts(EditorViews.ActiveView.Control).OfType<CFCEditor>().Single();
        }

        /// <summary>
        /// Depth-first walk that yields the control itself first, then every descendant.
        /// </summary>
        private static IEnumerable<Control> Parts(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Parts));

        /// <summary>
        /// Keeps the element's size and sets only its location. The input-pin test relies on this
        /// location, (14, 2), not changing.
        /// </summary>
        private static void Place(ICFCElement element, int x, int y) => element.Bounds = new System.Drawing.Rectangle(new System.Drawing.Point(x, y), element.Bounds.Size);

        private static void Select(CFCEditor editor, params ICFCItem[] items)
        {
            // Each item, whether an element or a pin, is selected as a zero-length range at offset
            // 0 of a position built from its id.
            editor.Select(items.Select(i => new SourceRange(PositionHelper.CombinePosition(i.Id, 0), 0)));
        }

        [Fact]
        public void BatchCommandsWorkOnTheSelectionOfTheOpenEditor()
        {
            Ide.Start();
            // The locals are assigned inside the lambda, so the test can select and look up the
            // items after the POU exists.
            ICFCElement a = null, b = null, add = null, sum = null, timer = null;
            string stName = NewCfcPou(impl =>
            {
                a = Simple(impl, INPUT, "nA");
                b = Simple(impl, INPUT, "nB");
                add = Box(impl, "ADD", "", new[] { "IN1", "IN2" }, new[] { "OUT" });
                sum = Simple(impl, OUTPUT, "nSum");
                Connect(impl, a.Outputs[0], add.Inputs[0]);
                Connect(impl, add.Outputs[0], sum.Inputs[0]);
                timer = Box(impl, "TON", "tDelay", new[] { "IN", "PT" }, new[] { "Q", "ET" });
                timer.KindOfCall = KindOfCall.FunctionBlock;
                // nA feeds both ADD and the timer's IN, while nB starts unconnected.
                Connect(impl, a.Outputs[0], timer.Inputs[0]);
                // Where the user put them: inputs left, the blocks in the middle, the output right.
                Place(a, 2, 2); Place(b, 2, 8); Place(add, 14, 2); Place(sum, 30, 2); Place(timer, 14, 14);
            });
            CFCEditor editor = Open(stName);
            Select(editor, add);
            Host.Batch("cfc addinputpin");
            // The box is read back from the chart by id instead of through the reference kept from
            // setup.
            ICFCElement box = (ICFCElement)Chart(stName).Find(add.Id);
            Assert.Equal(3, box.Inputs.Count);
            Select(editor, b.Outputs[0], box.Inputs[1]);
            Host.Batch("cfc connectselectedpins");
            // nB now reaches IN2, and the third input added above is still open, so it shows as an
            // empty last argument.
            Assert.Contains("nSum := ADD(nA, nB, );", Show(stName));

            Select(editor, timer);
            Host.Batch("cfc removeunusedpins");
            ICFCElement block = (ICFCElement)Chart(stName).Find(timer.Id);
            // Of IN, PT, Q and ET, only IN is connected, so one input and no outputs remain.
            Assert.Equal(1, block.Inputs.Count);
            Assert.Equal(0, block.Outputs.Count);
            Assert.Contains("tDelay(IN := nA);", Show(stName));

            Select(editor, sum);
            // A word where a number is expected is refused with this exception, and the order
            // stays unchanged until the next line.
            Assert.Throws<BatchWrongArgumentTypeException>(() => Host.Batch("cfc setexecutionorder first"));
            Host.Batch("cfc setexecutionorder 0");
            Assert.Equal(0, Chart(stName).GetExecutionOrder(Chart(stName).Find(sum.Id)));

            Host.Batch("cfc routeallconnections");
            ICFCConnectionPathTable paths = ((ICFCRoutingImplementationObject)Chart(stName)).RoutingPaths;
            // There are four connections: nA to IN1, nB to IN2, ADD to nSum, and nA to the timer's
            // IN.
            Assert.Equal(4, paths.GetConnections(null).Length);
            // Every routed path has at least a start and an end point.
            Assert.All(paths.GetConnections(null), c => Assert.True(paths.GetPoints(c).Length >= 2));
        }

        private static readonly Guid EDITUNDO = new Guid("{9ECCAF22-3293-4165-943E-88C2C40B4A58}");
        private static readonly Guid EDITDELETE = new Guid("{C5AAECF0-F55A-4864-871E-4584D1CCC9AF}");

        [Fact]
        public void DeletingTheOpenPinsOfTwoBoxesRemovesEach()
        {
            Ide.Start();
            ICFCElement first = null, second = null;
            string stName = NewCfcPou(impl =>
            {
                first = Box(impl, "ABS", "", new[] { "IN" }, new[] { "OUT" });
                second = Box(impl, "SQRT", "", new[] { "IN" }, new[] { "OUT" });
                Place(first, 14, 2); Place(second, 14, 10);
            });
            CFCEditor editor = Open(stName);
            Select(editor, first.Inputs[0], second.Inputs[0]);
            // The input pins of both boxes are selected, so the delete has to remove a pin from
            // each box, not just from the first.
            editor.ExecuteStandardCommand(EDITDELETE);
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(800, 600))
                Parts(editor).OfType<GfxEdControl>().First().DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 800, 600));
            Assert.Empty(((ICFCElement)Chart(stName).Find(first.Id)).Inputs);
            Assert.Empty(((ICFCElement)Chart(stName).Find(second.Id)).Inputs);
        }

        [Fact]
        public void UndoingANegationGivesEachPinItsFormerState()
        {
            Ide.Start();
            ICFCElement and = null;
            string stName = NewCfcPou(impl =>
            {
                and = Box(impl, "AND", "", new[] { "IN1", "IN2" }, new[] { "OUT" });
                ((ICFCPin)and.Inputs[0]).Negated = true;
                Place(and, 14, 2);
            });
            CFCEditor editor = Open(stName);
            Select(editor, and.Inputs[0], and.Inputs[1]);
            // Negate is not public and takes no arguments, so it is called through reflection on
            // the current selection.
            typeof(CFCEditor).GetMethod("Negate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, null);
            // With one pin negated and one not, the negation leaves both pins negated.
            Assert.All(((ICFCElement)Chart(stName).Find(and.Id)).Inputs.Cast<ICFCPin>(), pin => Assert.True(pin.Negated));
            editor.ExecuteStandardCommand(EDITUNDO);
            ICFCElement box = (ICFCElement)Chart(stName).Find(and.Id);
            Assert.True(((ICFCPin)box.Inputs[0]).Negated);
            Assert.False(((ICFCPin)box.Inputs[1]).Negated);
        }

        [Fact]
        public void RefillingTheColorsOfConnectionsAlreadyInTheTableReplacesTheirEntries()
        {
            Ide.Start();
            string stName = AddChart("nA>nOut", "nB>nCopy");
            CFCEditor editor = Open(stName);
            MethodInfo refill = editor.ViewModel.GetType().GetMethod("RefillConnectionColorTable", BindingFlags.NonPublic | BindingFlags.Instance);
            IList<ICFCConnection> connections = Chart(stName).Items.OfType<ICFCConnection>().ToList();
            // A paint first takes the colours of the options; the refills below are partial ones.
            Parts(editor).OfType<GfxEdControl>().First().Refresh();
            // The second call gets connections that the first call already put in the table.
            refill.Invoke(editor.ViewModel, new object[] { connections, false });
            refill.Invoke(editor.ViewModel, new object[] { connections, false });
            MethodInfo penFor = editor.ViewModel.GetType().GetMethod("GetPenForConnection", BindingFlags.NonPublic | BindingFlags.Instance);
            // Red is passed as the second argument, so a Black pen did not come from that
            // argument.
            Assert.All(connections, c => Assert.Equal(System.Drawing.Color.Black, ((System.Drawing.Pen)penFor.Invoke(editor.ViewModel, new object[] { new[] { c.Id }, System.Drawing.Pens.Red })).Color));
        }

        [Fact]
        public void InTheWindowTheToolboxItemAndAClickInTheChartPlaceAnElement()
        {
            Ide.Start(true);
            // The frame exists because the program was started with true. It is shown only after
            // the editor is open.
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                string stName = NewCfcPou(impl => Simple(impl, INPUT, "nA"));
                CFCEditor editor = Open(stName);
                frame.Show();
                PlaceFromToolbox(frame, editor, "Box", 200, 150);
                // The chart held only the input nA, so the toolbox click added exactly one
                // element.
                Assert.Equal(2, Chart(stName).Items.Count);
                Assert.IsAssignableFrom<ICFCElement>(Chart(stName).Items[1]);
            }
            finally
            {
                frame.Dispose();
                Ide.CloseWindow();
            }
        }

        /// <summary>Picks the item in the "ToolBox" tab and clicks into the chart there.</summary>
        private static void PlaceFromToolbox(Frame frame, CFCEditor editor, string stItem, int x, int y)
        {
            // The toolbox view is found through the Tag of a tab page in the editor area.
            ToolBoxView toolbox = frame.EditorArea.TabPages.Cast<TabPage>().Select(t => t.Tag).OfType<ToolBoxView>().Single();
            toolbox.SelectedItem = toolbox.Items.Cast<IToolBoxItem>().Single(i => i.Name == stItem);
            GfxEdControl chart = Parts(editor).OfType<GfxEdControl>().First();
            foreach (string stHandler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(stHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void TheInputPinToolAddsAnInputToTheClickedBoxAndLeavesTheBoxInPlace()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                ICFCElement add = null;
                string stName = NewCfcPou(impl =>
                {
                    add = Box(impl, "ADD", "", new[] { "IN1", "IN2" }, new[] { "OUT" });
                    Place(add, 14, 2);
                });
                CFCEditor editor = Open(stName);
                frame.Show();
                GfxEdControl chart = Parts(editor).OfType<GfxEdControl>().First();
                // The box is the chart's only cell. Its absolute bounds are turned into control
                // coordinates so the click lands on its centre.
                System.Drawing.Rectangle box = chart.RectangleToControl(chart.Cells.Cast<GfxCell>().Single().AbsoluteBounds);
                PlaceFromToolbox(frame, editor, "Input Pin", box.Left + box.Width / 2, box.Top + box.Height / 2);
                ICFCElement changed = (ICFCElement)Chart(stName).Items.Cast<ICFCItem>().Single();
                Assert.Equal(3, changed.Inputs.Count);
                // The box still has the location given by Place, so adding the pin did not move
                // it.
                Assert.Equal(new System.Drawing.Point(14, 2), changed.Bounds.Location);
            }
            finally
            {
                frame.Dispose();
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void EscapeClosesTheInlineEditorOfAClickedTextAndDisposesIt()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                CFCEditor editor = Open(NewCfcPou(impl => Place(Simple(impl, INPUT, "nA"), 4, 4)));
                frame.Show();
                GfxEdControl chart = Parts(editor).OfType<GfxEdControl>().First();
                // The last sub-cell of the element's cell is the text that gets clicked.
                System.Drawing.Rectangle text = chart.RectangleToControl(chart.Cells.Cast<GfxCell>().Single().Cells.Cast<GfxCell>().Last().AbsoluteBounds);
                foreach (string stHandler in new[] { "OnMouseDown", "OnMouseClick" })
                    typeof(Control).GetMethod(stHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, text.Left + text.Width / 2, text.Top + text.Height / 2, 0) });
                // Clicking the text opens the inline editor as a Panel inside the chart control.
                Panel panel = chart.Controls.OfType<Panel>().Single();
                // The character 27 is Escape, delivered straight to the text box inside the panel.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Parts(panel).OfType<TextBox>().Single(), new object[] { new KeyPressEventArgs((char)27) });
                Assert.Empty(chart.Controls.OfType<Panel>());
                // Besides leaving the chart's controls, the panel must also be disposed.
                Assert.True(panel.IsDisposed);
            }
            finally
            {
                frame.Dispose();
                Ide.CloseWindow();
            }
        }

        [Fact]
        public void AnInputAndAnOutputFromTheToolboxAreLaidOutInAChartWithoutPages()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                string stName = NewCfcPou(impl => { });
                CFCEditor editor = Open(stName);
                frame.Show();
                PlaceFromToolbox(frame, editor, "Input", 100, 100);
                PlaceFromToolbox(frame, editor, "Output", 300, 100);
                // Placing both elements must raise no messages.
                Assert.Empty(Ide.Messages);
                Assert.Equal(2, Chart(stName).Items.Count);
            }
            finally
            {
                frame.Dispose();
                Ide.CloseWindow();
            }
        }
    }
}
