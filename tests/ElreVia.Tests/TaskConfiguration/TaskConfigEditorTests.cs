/*
 * Drives the task configuration editor and the single-task editor through batch commands, then
 * checks what their tabs, the task objects, the system event list and the printed lines show. A
 * second class checks the icons that the navigator draws for tasks while an application is logged
 * in. MakeConfiguration builds an application with two tasks. Open and Tab reach into the editor
 * that has become the active view. Dialogs are answered by a WinForms timer, which keeps ticking
 * inside the modal loop that the invoked button handler starts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElreVia.Tests.Online;
using ElreVia.Tests.TextEditing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.TaskConfigEditor;
using Xunit;

namespace ElreVia.Tests.TaskConfiguration
{
    /// <summary>The task configuration editor (074) on a task configuration of an application, opened as "editor open" opens it.</summary>
    [Collection("TextEditing")]
    public class TaskConfigEditorTests
    {
        /// <summary>An application with a task configuration of two tasks; gives the configuration's path.</summary>
        private static string MakeConfiguration(string stApp)
        {
            Host.Batch("object add Application " + stApp);
            Host.Batch("object addbelow " + stApp + " \"Task Configuration\"");
            // The configuration's path is the application name and the object's name joined by a
            // slash; later commands quote it because it holds a space.
            string stConfig = stApp + "/Task Configuration";
            // The arguments after the task name are the POUs the task calls, as the first test's
            // monitor row "MainTask|20 ms|PLC_PRG" shows.
            Host.Batch("object addbelow \"" + stConfig + "\" Task MainTask PLC_PRG");
            Host.Batch("object addbelow \"" + stConfig + "\" Task FastTask Fast1 Fast2");
            return stConfig;
        }

        private static TaskConfigEditor Open(string stConfig)
        {
            Host.Batch("editor open \"" + stConfig + "\"");
            // The cast expects the command to have made a TaskConfigEditor the active view; any
            // other view makes it throw InvalidCastException.
            return (TaskConfigEditor)EditorViews.ActiveView;
        }

        /// <summary>
        /// Searches the controls of every tab page of the first pane for type T; Single throws
        /// unless exactly one such control exists across all pages.
        /// </summary>
        private static T Tab<T>(TaskConfigEditor editor) where T : Control
            => ((TabControl)editor.Panes[0]).TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<T>()).Single();

        [Fact]
        public void TheEditorShowsTheTargetsLimitsAndTheTasksWithTheirCalls()
        {
            Ide.Start();
            TaskConfigEditor editor = Open(MakeConfiguration(Ide.Unique("App")));
            // The pages are compared in sequence, so their order is part of what is checked.
            Assert.Equal(new[] { "Monitor", "Variable Usage", "System Events", "Properties" }, ((TabControl)editor.Panes[0]).TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Contains("Maximum number of tasks: 16", Tab<TaskRootWindow>(editor).Lines.Cast<string>());
            Assert.Contains("Minimum cycle time: 1000 µs", Tab<TaskRootWindow>(editor).Lines.Cast<string>());
            // Each row is read as name, sub-item 2 and sub-item 3; with no interval given, both
            // tasks show 20 ms.
            Assert.Equal(new[] { "MainTask|20 ms|PLC_PRG", "FastTask|20 ms|Fast1, Fast2" },
                Tab<MonitorWindow>(editor).Rows.Cast<ListViewItem>().Select(r => r.Text + "|" + r.SubItems[2].Text + "|" + r.SubItems[3].Text));
        }

        [Fact]
        public void ATaskIsEditedInItsEditorAndAnIntervalOutsideTheTargetsCycleTimesIsRefused()
        {
            Ide.Start();
            string stConfig = MakeConfiguration(Ide.Unique("App"));
            // A single task opens in a TaskConfigWindow rather than a TaskConfigEditor, hence the
            // different cast below.
            Host.Batch("editor open \"" + stConfig + "/FastTask\"");
            var window = (PELTELOR.ElreVia.TaskEditor.TaskConfigWindow)EditorViews.ActiveView;
            ITaskObject task = (ITaskObject)Ide.Object(stConfig + "/FastTask");
            // ApplyInterval reports whether the text was taken: 10 is accepted, 0 lies below the
            // range and "ten" is no number; each refusal writes one error, so two are counted.
            Assert.True(window.ApplyInterval("10"));
            Assert.False(window.ApplyInterval("0"));
            Assert.False(window.ApplyInterval("ten"));
            Assert.Equal(2, Ide.Messages.Count(m => m == "Error: The interval of the task must be a whole number of milliseconds from 1 to 3600000."));
            // Adding Fast3 gives Fast1, Fast2, Fast3; removing index 0 drops Fast1 and leaves two
            // rows, Fast2 and Fast3.
            window.AddCall("Fast3");
            window.RemoveCall(0);
            Assert.Equal(2, window.Model.Sentinel.ChildCount);
            // The task object itself reads back the interval and the calls, which shows the
            // window's edits reach the object.
            Assert.Equal("10|Fast2, Fast3", task.Interval + "|" + string.Join(", ", task.POUs.Select(p => p.Name)));
            // The task configuration's monitor shows the task as changed.
            Assert.Contains("FastTask|10 ms|Fast2, Fast3", Tab<MonitorWindow>(Open(stConfig)).Rows.Cast<ListViewItem>().Select(r => r.Text + "|" + r.SubItems[2].Text + "|" + r.SubItems[3].Text));
        }

        /// <summary>"Add Event Handler" with its dialog answered OK, as a user clicks it.</summary>
        private static void AddEventHandler(SysEventsConfigWindow window)
        {
            // The timer ticks every 50 ms on the UI thread, and the modal dialog's message loop
            // keeps dispatching those ticks while Invoke below is blocked in the click handler.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // On ticks before the dialog opens this is null, so polling continues until it
                    // appears.
                    AddEventDialog dialog = Application.OpenForms.OfType<AddEventDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        // Stopping first keeps a later tick from acting again; setting
                        // DialogResult closes the modal dialog with OK.
                        timer.Stop();
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                // The private click handler is called by reflection, with the window as sender, as
                // a button click would call it; Invoke returns only after the dialog has closed.
                typeof(SysEventsConfigWindow).GetMethod("OnButtonAddEventClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { window, EventArgs.Empty });
            }
        }

        [Fact]
        public void ASystemEventGetsItsHandlerFunctionAndIsPrinted()
        {
            Ide.Start();
            string stApp = Ide.Unique("App");
            string stConfig = MakeConfiguration(stApp);
            TaskConfigEditor editor = Open(stConfig);
            SysEventsConfigWindow window = Tab<SysEventsConfigWindow>(editor);
            // Two clicks add two events: the first gets AfterStart at position 0, the second
            // BeforeStop at position 1.
            AddEventHandler(window);
            AddEventHandler(window);
            // Each handler is a function of the application, made from the event's parameter structure.
            Assert.Contains("VAR_IN_OUT\n\tEventPrm: EVTPARAM_AfterStart;", Ide.Text(stApp + "/OnAfterStart", 0));
            // FindEventFunction returns a non-empty Guid when a function of that name exists in
            // the application.
            Assert.NotEqual(Guid.Empty, window.FindEventFunction("OnBeforeStop"));
            var events = ((ITaskConfigObject4)Ide.Object(stConfig)).SystemEventList;
            // Each entry is read as event name, function, active flag and position.
            Assert.Equal(new[] { "AfterStart:OnAfterStart:True:0", "BeforeStop:OnBeforeStop:True:1" }, events.Select(e => e.Eventname + ":" + e.FunctionToCallName + ":" + e.Active + ":" + e.Position));

            // A handler name that is no identifier is refused and the mapping stays.
            EventNode node = (EventNode)window.EventModel.Sentinel.GetChild(0);
            // "1st handler" begins with a digit and holds a space, so it is no identifier.
            node.SetValue(EventNode.COLIDX_FUNCTIONTOCALL, "1st handler");
            Assert.Contains("Error: The name of the function is no valid identifier. ", Ide.Messages);
            // Mapping it to another existing function needs no new one.
            node.SetValue(EventNode.COLIDX_FUNCTIONTOCALL, "OnBeforeStop");
            // The check on the object confirms both edits: the first event now reads
            // OnBeforeStop:False.
            node.SetValue(EventNode.COLIDX_ACITVE, false);
            Assert.Equal("OnBeforeStop:False", string.Join(",", ((ITaskConfigObject4)Ide.Object(stConfig)).SystemEventList.Take(1).Select(e => e.FunctionToCallName + ":" + e.Active)));

            // The print target is a PNG path in the temp folder, named per run and deleted at the
            // end of the test.
            string stFile = Path.Combine(Path.GetTempPath(), Ide.Unique("tc") + ".png");
            Host.Batch("file print " + stFile);
            Assert.True(File.Exists(stFile));
            object painter = editor.CreatePrintPainter(-1, 0);
            // The painter keeps its lines in the private field _alLines, so they are read by
            // reflection.
            var lines = ((System.Collections.ArrayList)painter.GetType().GetField("_alLines", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(painter)).Cast<string>().ToList();
            Assert.Contains("Maximum number of tasks: 16", lines);
            // Event lines are numbered from 1 and end with CRLF; the first shows AfterStart as not
            // active and mapped to OnBeforeStop, the state the node edits left.
            Assert.Contains("1. AfterStart (Called after the application started), not active: OnBeforeStop\r\n", lines);
            Assert.Contains("2. BeforeStop (Called before the application stops), active: OnBeforeStop\r\n", lines);
            File.Delete(stFile);
        }
    }

    /// <summary>The online task states (074) against the controller stand-in: the status words of the tasks and their icons in the navigator.</summary>
    [Collection("Options")]
    public class TaskOnlineStateTests : IClassFixture<ControllerFixture>
    {
        /// <summary>The colour of the middle of the icon that the navigator draws before the task.</summary>
        private static int? IconOf(Frame frame, string stPath)
        {
            Icon[] icons;
            frame.Navigator.Render(SystemInstances.ObjectMgr.GetMetaObjectStub(Ide.Project, Ide.Find(stPath)), out icons);
            // With no icons this returns null; otherwise the pixel at (8, 8) of the last icon is
            // taken as the task's colour and compared as ARGB.
            return icons.Length == 0 ? (int?)null : icons.Last().ToBitmap().GetPixel(8, 8).ToArgb();
        }

        [Fact]
        public void TheNavigatorMarksTheTasksOfTheLoggedInApplicationByTheirState()
        {
            Ide.Start(true);
            Frame frame = (Frame)SystemInstances.Engine.Frame;
            try
            {
                Host.Batch("object add Application App1");
                Host.Batch("object addbelow App1 \"Task Configuration\"");
                Host.Batch("object addbelow \"App1/Task Configuration\" Task MainTask PLC_PRG");
                Host.Batch("object addbelow \"App1/Task Configuration\" Task FastTask Fast1");
                // Before login a task draws no state icon.
                Assert.Null(IconOf(frame, "App1/Task Configuration/MainTask"));
                Host.Batch("online code App1 T1");
                // The application is compiled and downloaded with ForceDownload; after login
                // MainTask draws in (200, 0, 0).
                Host.Batch("online login App1 ForceDownload");
                Assert.Equal(Color.FromArgb(200, 0, 0).ToArgb(), IconOf(frame, "App1/Task Configuration/MainTask"));
                Host.Batch("online send START App1");
                // Starting the application changes MainTask's colour to (0, 170, 0).
                Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), IconOf(frame, "App1/Task Configuration/MainTask"));
                // A task halted at a breakpoint (KillPointReached in its status word) shows the breakpoint mark.
                Host.Batch("online write App1 __FastTask.wTaskStatus 2048");
                Assert.Equal(Color.FromArgb(220, 0, 0).ToArgb(), IconOf(frame, "App1/Task Configuration/FastTask"));
                // Only FastTask changes colour; MainTask keeps its own, and the configuration node
                // gets no icon at all.
                Assert.Equal(Color.FromArgb(0, 170, 0).ToArgb(), IconOf(frame, "App1/Task Configuration/MainTask"));
                Assert.Null(IconOf(frame, "App1/Task Configuration"));
                Host.Batch("online logout App1");
                // After logout the task icons go away again.
                Assert.Null(IconOf(frame, "App1/Task Configuration/FastTask"));
            }
            finally
            {
                // Logging out again in finally keeps a failed assertion from leaving App1 logged
                // in, and the window is closed in either case.
                Host.Batch("online logout App1");
                Ide.CloseWindow();
            }
        }
    }
}
