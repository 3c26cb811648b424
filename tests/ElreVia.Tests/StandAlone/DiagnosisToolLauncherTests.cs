using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DiagnosisToolLauncher;
using Xunit;

namespace ElreVia.Tests.StandAlone
{
    /// <summary>The Diagnosis Tool Launcher (061) with the profiler stand-in put into the programs it starts.</summary>
    public class DiagnosisToolLauncherTests
    {
        /// <summary>
        /// The search covers nested controls, and Single throws unless exactly one control has that
        /// name.
        /// </summary>
        private static Control Find(Control parent, string name) => parent.Controls.Find(name, true).Single();

        [Fact]
        public void LaunchedProgramStreamsProfilerDataAndTakesAMarker()
        {
            // The variable is set in this process so that child processes inherit it; the finally
            // clears it even when an assertion fails.
            Environment.SetEnvironmentVariable("LD_PRELOAD", Path.Combine(Tool.Folder("DiagnosisToolLauncher"), "DiagnosisToolEngine.so"));
            try
            {
                using (MainForm form = new MainForm())
                using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    bool exitAsked = false;
                    // Answers the dialogs that the launcher opens: the marker text, and "No" to saving at the end.
                    answer.Tick += (s, e) =>
                    {
                        // Every visible form other than the main one is treated as a dialog; the
                        // list is copied because setting DialogResult closes a modal form and
                        // changes OpenForms.
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                        {
                            if (dialog is AddMarkerDialog marker)
                            {
                                Find(marker, "_markerTextBox").Text = "MARK-ONE";
                                marker.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                // Any dialog other than the marker dialog is taken as the save
                                // question when the run ends; answering No means the log is not
                                // saved there.
                                exitAsked = true;
                                dialog.DialogResult = DialogResult.No;
                            }
                        }
                    };
                    answer.Start();
                    form.Show();
                    Find(form, "_executablePathTextBox").Text = "/bin/sleep";
                    Find(form, "_commandLineArgumentsTextBox").Text = "3";
                    ((Button)Find(form, "_runButton")).PerformClick();
                    // The marker button is used only once the status reads Running.
                    Assert.True(Pump(() => Find(form, "_statusTextBox").Text == "Running"));
                    // The marker is added about 1.5 s into the 3 s run, while the program is still
                    // running.
                    Thread.Sleep(1500);
                    ((Button)Find(form, "_addMarkerButton")).PerformClick();
                    Assert.True(Pump(() => exitAsked));
                    // The status changes once the profiler's connection has ended, after the prompt.
                    Assert.True(Pump(() => Find(form, "_statusTextBox").Text == "Not running"));

                    // _logfile is private, so reflection reads it; renaming that field breaks the
                    // test.
                    Logfile log = (Logfile)typeof(MainForm).GetField("_logfile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    string file = Path.Combine(Tool.TempFolder(), "run.dtlog");
                    log.SaveToDisk(file);
                    string text = File.ReadAllText(file);
                    // The pattern accepts both /bin/sleep and /usr/bin/sleep as the path the
                    // profiler reports.
                    Assert.Matches(@"Profiler attached to process \d+ \(/(usr/)?bin/sleep\); exceptions on, memory information on", text);
                    Assert.Contains("Memory: VmSize:", text);
                    // The marker text must stand on a line of its own.
                    Assert.Contains("\nMARK-ONE\n", text);
                    Assert.Contains("P E R F O R M A N C E", text);
                    Assert.Matches(@"Process \d+ ends", text);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("LD_PRELOAD", null);
            }
        }

        /// <summary>
        /// Up to 1200 rounds of 50 ms, about 60 s, which is long enough for the run, the prompt and
        /// the end of the connection.
        /// </summary>
        private static bool Pump(Func<bool> done)
        {
            for (int i = 0; i < 1200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        [Fact]
        public void LogWritesOnlyTheSectionsThatHoldDataAndCountsTheirBytes()
        {
            Logfile log = new Logfile(10);
            string file = Path.Combine(Tool.TempFolder(), "empty.dtlog");
            log.SaveToDisk(file);
            // With no data, nothing is written, not even section headers.
            Assert.Equal(0, new FileInfo(file).Length);

            log.AddPerfCounterData("Thread Count = 4\n");
            // "Thread Count = 4\n" is 17 ASCII characters, so Size counts 17 bytes.
            Assert.Equal(17, log.Size);
            log.SaveToDisk(file);
            string text = File.ReadAllText(file);
            // Only performance data is present, so the profiler section and its header are left
            // out.
            Assert.DoesNotContain("P R O F I L E R", text);
            Assert.EndsWith("Thread Count = 4\n", text);
        }

        [Fact]
        public void MarkerStandsInBothSections()
        {
            Logfile log = new Logfile(10);
            log.AddProfilerData(new byte[] { (byte)'p' });
            log.AddMarker("M1");
            string file = Path.Combine(Tool.TempFolder(), "marker.dtlog");
            log.SaveToDisk(file);
            string text = File.ReadAllText(file);
            // Splitting on the marker line gives one more piece than there are matches, so 2 means
            // the marker appears in both sections; the single 'p' byte makes sure the profiler
            // section holds data.
            Assert.Equal(2, text.Split(new[] { "\nM1\n" }, StringSplitOptions.None).Length - 1);
        }
    }
}
