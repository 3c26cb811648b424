/*
 * Runs the launcher as a separate process in console mode and judges it by its exit code and by
 * what it writes to standard error and output. Batch commands go in as lines of standard input,
 * one command per line. Errors come back on standard error as "Batch: Error: ..." lines. Most
 * tests use the stock profile from the build output; the crash test runs a temporary copy with an
 * extra profile and deletes it afterwards.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

namespace ElreVia.Tests
{
    /// <summary>The launcher's console mode, started as a user starts it.</summary>
    public class LauncherNoUITests
    {
        [Fact]
        public void NoUIWithoutProfileAsksForOneAndFails()
        {
            var run = Launcher.Run("--noUI");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("Please specify a profile", run.Err);
        }

        [Fact]
        public void UnknownProfileIsReportedAndEnds()
        {
            var run = Launcher.Run("--noUI --profile=NoSuchProfile");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("The profile 'NoSuchProfile' does not exist.", run.Err);
        }

        [Fact]
        public void UnknownCultureEndsWithExitCodeOne()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia --culture=xx-nonsense-1");
            Assert.Equal(1, run.ExitCode);
            Assert.Contains("xx-nonsense-1", run.Err);
        }

        [Fact]
        public void KnownCultureRunsTheBatchAndEnds()
        {
            // exit comes first, so the unknown command after it produces no error.
            var run = Launcher.Run("--noUI --profile=ElreVia --culture=de-DE", "exit\nno such command\n");
            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain("no such command", run.Err);
        }

        [Fact]
        public void UnknownBatchCommandGoesToStandardErrorWithCategoryAndSeverity()
        {
            // The comment line brings no error, and nothing at all goes to standard output.
            var run = Launcher.Run("--noUI --profile=ElreVia", "no such command\n# a comment\n");
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Batch: Error: Unknown batch command: no such command", run.Err);
            Assert.Equal("", run.Out);
        }

        [Fact]
        public void CommandsThatShowADialogAreRefusedInConsoleMode()
        {
            // The temporary path completes the wizard command's arguments. Both project commands
            // are reported under the name 'project wizard'.
            var run = Launcher.Run("--noUI --profile=ElreVia", "project wizard LibraryWizard Lib " + System.IO.Path.GetTempPath() + "\nproject new ProjectWizard P\noptions dialog\n");
            Assert.Equal(0, run.ExitCode);
            string stWizard = "Batch: Error: The command 'project wizard' needs the user interface.";
            Assert.Equal(new[] { stWizard, stWizard, "Batch: Error: The command 'options dialog' needs the user interface." },
                run.Err.Split('\n').Select(l => l.Trim()).Where(l => l.Contains("needs the user interface")));
        }

        [Fact]
        public void LoginWithoutAnOpenProjectIsRefused()
        {
            var run = Launcher.Run("--noUI --profile=ElreVia", "online login Application ForceDownload\n");
            Assert.Contains("Batch: Error: No project is open: open or create the project of the application Application first.", run.Err);
        }

        [Fact]
        public void BatchCommandOfAPlugInInTheProfileRuns()
        {
            string log = System.IO.Path.Combine(Launcher.BinFolder, "Common", "GM.started.txt");
            // Removes any file left by an earlier run, so the file the loop waits for is the one
            // this run writes.
            System.IO.File.Delete(log);
            var run = Launcher.Run("--noUI --profile=ElreVia", "gm panaterm\n");
            Assert.Equal(0, run.ExitCode);
            // The tool is started, not waited for.
            for (int i = 0; i < 300 && !System.IO.File.Exists(log); i++)
                Thread.Sleep(100);
            // The file is read once it exists, or after 300 polls of 100 ms (30 seconds). If it is
            // still missing then, the read throws and the test fails.
            Assert.Equal("--profile=PANATERM Lite for GM V1.6.2.0", System.IO.File.ReadAllText(log).Trim());
        }

        [Fact]
        public void PlugInThatCrashesAtStartEndsConsoleModeWithExitCodeOne()
        {
            // The copy carries a profile named Crash that loads the test assembly holding
            // BrokenPlugIn.
            string folder = Launcher.CopyWithProfile("Crash", typeof(BrokenPlugIn).Assembly.Location);
            try
            {
                var run = Launcher.Run("--noUI --profile=Crash", "", folder);
                Assert.Equal(1, run.ExitCode);
            }
            finally
            {
                // The temporary copy is removed whether or not the assertion passed.
                System.IO.Directory.Delete(folder, true);
            }
        }
    }
}
