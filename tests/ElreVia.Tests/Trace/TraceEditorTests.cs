/*
 * Checks the trace editor on a trace of a built application. The constructor runs before every
 * test: it adds an application whose PLC_PRG declares an INT, a REAL, a STRING and a BOOL, builds
 * it, adds Trace1 and opens its editor. It then adds nCount to the default diagram, and rLevel to
 * a new diagram named "Levels". Record runs one recording through the "Trace" main menu and sets
 * values with "trace set" in between. Editor is always the active view, so checks act on the trace
 * opened last. Dispose closes the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Trace;
using PELTELOR.ElreVia.TraceObject;
using Xunit;

namespace ElreVia.Tests.Trace
{
    /// <summary>The trace editor (044) on a trace (133) of a built application, recording on the stand-in controller.</summary>
    [Collection("TextEditing")]
    public class TraceEditorTests : IDisposable
    {
        /// <summary>
        /// Unique per test class instance; the configuration export must name it as
        /// ApplicationName.
        /// </summary>
        private readonly string _stApp;

        public TraceEditorTests()
        {
            Ide.Start(true);
            _stApp = Ide.Unique("App");
            Host.Batch("object add Application " + _stApp);
            Host.Batch("object addbelow " + _stApp + " POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nCount : INT;\\n rLevel : REAL;\\n sName : STRING;\\n bRun : BOOL;\\nEND_VAR\" \"nCount := nCount + 1;\"");
            Host.Batch("build application " + _stApp);
            Host.Batch("object addbelow " + _stApp + " Trace Trace1 \"\" \"\"");
            Host.Batch("editor open " + _stApp + "/Trace1");
            Host.Batch("trace add PLC_PRG.nCount");
            Host.Batch("trace diagram Levels");
            Host.Batch("trace add PLC_PRG.rLevel Levels");
        }

        public void Dispose() => Ide.CloseWindow();

        /// <summary>
        /// The cast throws if the active view is not a trace editor.
        /// </summary>
        private static TraceEditor Editor => (TraceEditor)EditorViews.ActiveView;

        /// <summary>Starts the recording from the menu "Trace", sets the values on the stand-in controller, stops it from the menu.</summary>
        private static void Record(params string[] astSets)
        {
            // Single throws if the "Trace" menu or its item is missing or appears twice.
            ToolStripMenuItem menu = SystemInstances.Engine.Frame.Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Trace");
            ToolStripItem startStop = menu.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Start/Stop Trace");
            startStop.PerformClick();
            // Confirms the first click started the recording, so the sets that follow are
            // recorded.
            Assert.True(Editor.IsRunning());
            foreach (string st in astSets)
                Host.Batch("trace set " + st);
            startStop.PerformClick();
        }

        [Fact]
        public void SignalsGoToTheirDiagramsAndOnlyWhatIsSetWhileRunningIsRecorded()
        {
            TraceRecord record = (TraceRecord)Editor.Record.Record;
            Assert.Equal(new[] { "Diagram 1", "Levels" }, record.Diagrams.Select(d => d.Name));
            // Each diagram holds exactly the signal added for it, matched by the variable's
            // identification.
            Assert.Equal(new[] { record.VariableList[0].Identification }, record.Diagrams[0].Variables.Select(v => v.RelatedVariableIdentification));
            Assert.Equal(new[] { record.VariableList[1].Identification }, record.Diagrams[1].Variables.Select(v => v.RelatedVariableIdentification));
            // An unknown variable, a STRING variable and an unknown diagram are each rejected, so
            // the signal count stays at 2.
            Assert.Throws<ArgumentException>(() => Host.Batch("trace add PLC_PRG.nBogus"));
            Assert.Throws<ArgumentException>(() => Host.Batch("trace add PLC_PRG.sName"));
            Assert.Throws<ArgumentException>(() => Host.Batch("trace add PLC_PRG.nCount NoSuchDiagram"));
            Assert.Equal(2, Editor.Record.Signals.Count);

            // Values set before the start and after the stop produce no samples.
            Host.Batch("trace set PLC_PRG.nCount 7");
            Record("PLC_PRG.nCount 1", "PLC_PRG.rLevel 2.5", "PLC_PRG.nCount 2");
            Host.Batch("trace set PLC_PRG.nCount 9");
            Assert.False(Editor.IsRunning());
            Assert.Equal(3, Editor.Record.Signals[0].Buffer.Samples.Count);
            // Each of the three sets adds one sample to every signal. nCount reads 1, 1, 2 because
            // a signal that was not set repeats its last value.
            Assert.Equal(new[] { 1.0, 1, 2 }, Editor.Record.Signals[0].Buffer.Samples.Select(s => s.Value));
            // rLevel reads 0 until it is set, then keeps 2.5.
            Assert.Equal(new[] { 0.0, 2.5, 2.5 }, Editor.Record.Signals[1].Buffer.Samples.Select(s => s.Value));

            Record("PLC_PRG.rLevel 4");
            // A second recording starts empty: rLevel holds only 4, none of the earlier samples.
            Assert.Equal(new[] { 4.0 }, Editor.Record.Signals[1].Buffer.Samples.Select(s => s.Value));
        }

        /// <summary>A BOOL takes TRUE and FALSE, recorded as 1 and 0.</summary>
        [Fact]
        public void ABoolIsSetAsTrueOrFalse()
        {
            Host.Batch("trace add PLC_PRG.bRun");
            Record("PLC_PRG.bRun TRUE", "PLC_PRG.bRun FALSE");
            // bRun was added third, so its signal is at index 2.
            Assert.Equal(new[] { 1.0, 0 }, Editor.Record.Signals[2].Buffer.Samples.Select(s => s.Value));
        }

        [Fact]
        public void CursorsShowTheLastSampleAtOrBeforeThemAndTheirDifference()
        {
            Record("PLC_PRG.nCount 1", "PLC_PRG.rLevel 2.5", "PLC_PRG.nCount 5", "PLC_PRG.rLevel -1.25", "PLC_PRG.nCount 6");
            ulong ulFirst = Editor.Record.Signals[0].Buffer.Samples[0].TimeStamp;
            Editor.SetCursor(0, ulFirst + 1500);
            Editor.SetCursor(1, ulFirst + 3500);
            FCursorsDrawInfo level = Editor.GetCursorsDrawInfo(Editor.Record.Signals[1]);
            // The first cursor reads the samples after the second set (nCount 1, rLevel 2.5), and
            // the second cursor reads those after the fourth (nCount 5, rLevel -1.25).
            Assert.Equal("2.5", level.FirstCursor.Value);
            Assert.Equal("-1.25", level.SecondCursor.Value);
            // The difference is second minus first: -1.25 - 2.5 = -3.75, and for nCount 5 - 1 = 4.
            Assert.Equal("-3.75", level.DiffString);
            Assert.Equal("4", Editor.GetCursorsDrawInfo(Editor.Record.Signals[0]).DiffString);
            // The cursors lie 2000 timestamp units apart, and the range allows a little either
            // way.
            Assert.InRange(Editor.CursorTimeDifference.Value, 1900, 2100);
        }

        [Fact]
        public void ScrollingMovesTheTimeAxisOnlyInScrollMode()
        {
            Record("PLC_PRG.nCount 1", "PLC_PRG.nCount 2", "PLC_PRG.nCount 3");
            double dMin = Editor.XAxis.Minimum, dWidth = Editor.XAxis.Maximum - Editor.XAxis.Minimum;
            // Scrolling outside scroll mode throws.
            Assert.Throws<InvalidOperationException>(() => Host.Batch("trace scroll 50"));
            Host.Batch("trace scrollbymouse");
            Host.Batch("trace scroll 50");
            // A scroll of 50 moves the axis by 50 of its Length units converted to axis values.
            // For example, a width of 10 over a Length of 500 lowers the minimum by 50 * 10 / 500
            // = 1, while the width stays.
            Assert.Equal(dMin - 50 * dWidth / Editor.XAxis.Length, Editor.XAxis.Minimum, 6);
            Assert.Equal(dWidth, Editor.XAxis.Maximum - Editor.XAxis.Minimum, 6);
        }

        [Fact]
        public void ExportWritesTheConfigurationAndTheSamplesAsCsv()
        {
            Record("PLC_PRG.nCount -3", "PLC_PRG.rLevel 2.5");
            // GetTempFileName creates both files, and the finally block deletes them even when an
            // assertion fails.
            string stConfig = Path.GetTempFileName(), stData = Path.GetTempFileName();
            try
            {
                Host.Batch("trace export config " + stConfig);
                Host.Batch("trace export data " + stData);
                string[] config = File.ReadAllLines(stConfig);
                Assert.Contains("Name; Trace1", config);
                Assert.Contains("ApplicationName; " + _stApp, config);
                Assert.Contains("0.Variable; PLC_PRG.nCount", config);
                Assert.Contains("0.Size; 2", config);
                Assert.Contains("1.Address.AddrFlags; 0x00000101", config);
                // Configuration lines read "key; value", so no line starts with "; ", while data
                // rows do.
                Assert.DoesNotContain(config, l => l.StartsWith("; "));
                string[] data = File.ReadAllLines(stData).Where(l => l.StartsWith("; ")).ToArray();
                // Two sets give four data rows. The first row ends with nCount's -3 and the last
                // with rLevel's 2.5.
                Assert.Equal(4, data.Length);
                Assert.EndsWith("; -3", data[0]);
                Assert.EndsWith("; 2.5", data[3]);

                Host.Batch("object addbelow " + _stApp + " Trace Trace2 \"\" \"\" PLC_PRG.nGone");
                Host.Batch("editor open " + _stApp + "/Trace2");
                // Trace2 names a variable that PLC_PRG does not declare, so exporting its
                // configuration throws.
                Assert.Throws<ArgumentException>(() => Host.Batch("trace export config " + stConfig));
            }
            finally
            {
                File.Delete(stConfig);
                File.Delete(stData);
            }
        }

        [Fact]
        public void ExportReportsAnUnknownTriggerVariableAndWritesTheSignals()
        {
            Host.Batch("object addbelow " + _stApp + " Trace Trace3 PLC_PRG.nGone \"\" PLC_PRG.nCount");
            Host.Batch("editor open " + _stApp + "/Trace3");
            string stConfig = Path.GetTempFileName();
            try
            {
                // Unlike the batch export, ExportCsv returns the error for an unknown trigger
                // variable as text, and it still writes the signals' configuration.
                Assert.Contains("Error in the trigger variable: ", Editor.ExportCsv(stConfig, false));
                Assert.Contains("0.Size; 2", File.ReadAllLines(stConfig));
            }
            finally
            {
                File.Delete(stConfig);
            }
        }
    }
}
