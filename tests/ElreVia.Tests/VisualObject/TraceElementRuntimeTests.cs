/*
 * Runs the trace element's runtime through "visu trace" on a trace of a built application. The
 * runtime prints the plot's axes, graphs, trigger position and variable queries as script
 * messages. The constructor runs before every test and builds the application, the trace with two
 * variables and a visualization with the trend1 element bound to the trace record. Dispose closes
 * the window afterwards. Run clears the script messages, runs the command with the sample values
 * and returns the lines that were printed.
 */
using System;
using System.Drawing;
using System.Linq;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia._PlotLib;
using Xunit;

namespace ElreVia.Tests.VisualObject
{
    /// <summary>The trace element's runtime (100) run by the runtime host stand-in ("visu trace") on a trace of a built application.</summary>
    [Collection("TextEditing")]
    public class TraceElementRuntimeTests : IDisposable
    {
        private readonly string _stApp;

        public TraceElementRuntimeTests()
        {
            Ide.Start(true);
            _stApp = Ide.Unique("App");
            Host.Batch("object add Application " + _stApp);
            // PLC_PRG declares the two variables that the trace records; the application is built
            // before the trace is added.
            Host.Batch("object addbelow " + _stApp + " POU PLC_PRG \"PROGRAM PLC_PRG\\nVAR\\n nCount : INT;\\n rLevel : REAL;\\nEND_VAR\" \"nCount := nCount + 1;\"");
            Host.Batch("build application " + _stApp);
            Host.Batch("object addbelow " + _stApp + " Trace Trace1 \"\" \"\"");
            Host.Batch("editor open " + _stApp + "/Trace1");
            Host.Batch("trace add PLC_PRG.rLevel");
            Host.Batch("trace add PLC_PRG.nCount");
            Host.Batch("object addbelow " + _stApp + " Visualization");
            Host.Batch("visu element " + _stApp + "/Visualization Trace trend1 10 10 200 100");
            // trend1 draws Trace1's record, so changes to that record show up in the next run.
            Host.Batch("visu property " + _stApp + "/Visualization trend1 Trace Trace1.Record");
        }

        public void Dispose() => Ide.CloseWindow();

        private string[] Run(string stValues)
        {
            // Clearing first means the returned lines hold only this run's output.
            SystemInstances.MessageStorage.ClearMessages(ScriptMessageCategory.Instance);
            Host.Batch("visu trace " + _stApp + "/Visualization trend1 " + stValues);
            return SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Select(m => m.Text).ToArray();
        }

        [Fact]
        public void TheRingBufferIsPlottedFromTheCounterAndTheQueriesAnswerAtTheTrigger()
        {
            TraceRecord record = ((PELTELOR.ElreVia.TraceObject.TraceObject)Ide.Object(_stApp + "/Trace1")).Record;
            // The buffer holds 4 entries, matching the four samples passed to Run.
            record.uiBufferEntries = 4;
            TraceAxisSettings y = record.Diagrams[0].Appearance.YAxisDefault;
            y.FixedRange = true;
            y.Minimum = -10;
            y.Maximum = 50;

            // The counter is 1, so the ring buffer is read from index 1 and wraps: time stamps
            // 400,100,200,300 become 100,200,300,400, and the values rotate the same way. Trigger
            // time 250 falls between 200 and 300, giving position 2. The queries answer with the
            // values at 200: rLevel 2.5 and nCount 5.
            Assert.Equal(new[]
            {
                "axis x 0..0 y -10..50 (fixed), 2 graph(s)",
                "graph 0: 4 points, recorded (100;1.5) (200;2.5) (300;3.5) (400;4.5)",
                "graph 1: 4 points, recorded (100;4) (200;5) (300;6) (400;7)",
                "trigger 250 at position 2",
                "PLC_PRG.rLevel = 2.5",
                "PLC_PRG.nCount = 5",
            }, Run("1 250 400,100,200,300 4.5,1.5,2.5,3.5 7,4,5,6"));
        }

        [Fact]
        public void AHiddenVariableGetsNoGraphButItsDataIsFilled()
        {
            TraceRecord record = ((PELTELOR.ElreVia.TraceObject.TraceObject)Ide.Object(_stApp + "/Trace1")).Record;
            // With counter 0 the two samples are read in order. Variable 0 is hidden, so only one
            // graph is drawn, yet graph 0 lists variable 0's values 1 and 2.
            record.uiBufferEntries = 2;
            record.VariableList[0].bVisible = false;
            record.VariableList[0].GraphColor = 0xFF0000;
            record.VariableList[1].GraphColor = 0x0000FF;
            string[] astOutput = Run("0 0 10,20 1,2 3,4");
            Assert.Equal("axis x 0..0 y 0..100, 1 graph(s)", astOutput[0]);
            Assert.Equal("graph 0: 2 points, recorded (10;1) (20;2)", astOutput[1]);
            // The one graph config, which the element hands to its first visible variable, is variable 1's.
            Assert.Equal(Color.Blue.ToArgb(), Assert.Single(new PlotLib(record).GetGraph()).GetProperties().GetPen().Color.ToArgb());
        }

        [Fact]
        public void AnUnreadTimeStampOrCounterLeavesThePlotUnrefreshed()
        {
            // A "-" in place of a time stamp or of the counter prints only the axis line and "not
            // refreshed".
            Assert.Equal(new[] { "axis x 0..0 y 0..100, 2 graph(s)", "not refreshed" }, Run("1 250 400,-,200,300 4.5,1.5,2.5,3.5 7,4,5,6"));
            Assert.Equal(new[] { "axis x 0..0 y 0..100, 2 graph(s)", "not refreshed" }, Run("- 250 400,100,200,300 4.5,1.5,2.5,3.5 7,4,5,6"));
        }

        /// <summary>An element that is no trace, one whose Trace names no trace object, and one whose record's variable is not
        /// declared are refused with what is wrong.</summary>
        [Fact]
        public void AnElementThatCannotRunAsTraceIsRefusedWithWhatIsWrong()
        {
            // Trace2 records PLC_PRG.nNone, which PLC_PRG does not declare.
            Host.Batch("object addbelow " + _stApp + " Trace Trace2 \"\" \"\" PLC_PRG.nNone");
            Host.Batch("visu element " + _stApp + "/Visualization VisuFbElemSimple R1 10 10 20 20");
            Host.Batch("visu element " + _stApp + "/Visualization Trace trend2 10 10 200 100");
            Host.Batch("visu property " + _stApp + "/Visualization trend2 Trace None.Record");
            Host.Batch("visu element " + _stApp + "/Visualization Trace trend3 10 10 200 100");
            Host.Batch("visu property " + _stApp + "/Visualization trend3 Trace Trace2.Record");
            // refusal returns the message of the ArgumentException that the command throws for the
            // given element.
            Func<string, string> refusal = stElement => Assert.Throws<ArgumentException>(() => Host.Batch("visu trace " + _stApp + "/Visualization " + stElement + " 0 0 10,20 1,2")).Message;

            Assert.Contains("is no trace element", refusal("R1"));
            Assert.Contains("'None.Record') is no trace object", refusal("trend2"));
            Assert.Contains("does not run", refusal("trend3"));
            // The reason trend3 does not run is left as the last script message.
            Assert.Contains("The trace variable 'PLC_PRG.nNone' is not found.", SystemInstances.MessageStorage.GetMessages(ScriptMessageCategory.Instance).Select(m => m.Text).Last());
        }
    }
}
