using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DataLoggerPMX;
using WindowsFormsApplication2;
using Xunit;

namespace ElreVia.Tests.StandAlone
{
    /// <summary>DataLoggerPMX (058) against the device stand-in and a web folder served on this machine.</summary>
    public class DataLoggerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own web root.
        /// </summary>
        private readonly string _webRoot = Tool.TempFolder();
        private readonly Process _device;
        private readonly Process _web;

        public DataLoggerTests()
        {
            foreach (var file in new[] { "data/run1/a.csv", "data/run1/b.csv", "data/run2/c.csv" })
            {
                string path = Path.Combine(_webRoot, "public", "elrevia", file);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Each file's content is its own relative path, so a copy can be checked by
                // comparing its text with that path.
                File.WriteAllText(path, file);
            }
            _web = Process.Start(new ProcessStartInfo("python3", "-m http.server 80 --bind 127.0.0.1 --directory " + _webRoot) { UseShellExecute = false, RedirectStandardError = true });
            _device = Process.Start(new ProcessStartInfo("mono", Path.Combine(Tool.Folder("stubs/PmxDevice"), "PmxDevice.exe") + " " + Connection.DevicePort + " " + _webRoot) { UseShellExecute = false, RedirectStandardOutput = true });
            _device.StandardOutput.ReadLine();
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            // Each helper process ends even if the other has ended by itself already.
            foreach (Process process in new[] { _device, _web })
            {
                // The wait is capped at 5 s; an InvalidOperationException from a process in an
                // unusable state is ignored, so disposal goes on to the next process.
                try { if (!process.HasExited) process.Kill(); process.WaitForExit(5000); }
                catch (InvalidOperationException) { }
            }
        }

        private static Configure_Storage Open(string wget, string destination)
        {
            Connection.client = new TcpClient("127.0.0.1", Connection.DevicePort);
            var form = new Configure_Storage("127.0.0.1", wget);
            form.Show();
            form.Controls["destination"].Text = destination;
            ((Button)form.Controls["Start"]).PerformClick();
            return form;
        }

        private static bool PumpUntil(Func<bool> done)
        {
            // At most 300 rounds of 50 ms, about 15 s; the final check decides the result even
            // when the loop runs out.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        [Fact]
        public void StartCopiesTheFilesThatTheDeviceNamesAndSavesTheFolder()
        {
            string destination = Tool.TempFolder();
            // The copy keeps the host name and the served path as folders below the destination.
            string copied = Path.Combine(destination, "127.0.0.1", "public", "elrevia", "data");
            // Disposed even when an assertion fails, so its keep-alive timer cannot outlive the test.
            using (var form = Open("/usr/bin/wget", destination))
            {
                // Waiting for a run2 file in the status means copying has reached the last folder.
                Assert.True(PumpUntil(() => form.Controls["statuslabel"].Text.StartsWith("Downloaded: data/run2/")));
                Assert.Equal("data/run1/a.csv", File.ReadAllText(Path.Combine(copied, "run1", "a.csv")));
                // Settings.txt sits in the current directory, and its third line holds the
                // destination.
                Assert.Equal(destination, File.ReadAllLines("Settings.txt")[2]);
                ((Button)form.Controls["Stop"]).PerformClick();
                // After Stop, the status must be exactly this text, ending in CRLF.
                Assert.True(PumpUntil(() => form.Controls["statuslabel"].Text == "Pmx Info: logging stopped\r\n"));
            }
        }

        [Fact]
        public void ADeviceThatClosesTheConnectionBringsBackTheConnectionForm()
        {
            // This form is not disposed here; only the Connection forms are disposed at the end.
            var form = Open("/usr/bin/wget", Tool.TempFolder());
            Assert.True(PumpUntil(() => form.Controls["statuslabel"].Text.StartsWith("Downloaded: data/run2/")));
            _device.Kill();
            Assert.True(PumpUntil(() => Application.OpenForms.OfType<Connection>().Any(f => f.Visible)));
            // OpenForms is copied first because disposing forms changes that collection while it
            // would be iterated.
            foreach (Connection connection in Application.OpenForms.OfType<Connection>().ToList())
                connection.Dispose();
        }

        [Fact]
        public void MissingWgetIsLoggedAndBringsBackTheConnectionForm()
        {
            // A wget path that does not exist makes the download fail at start.
            var form = Open("/nonexistent/wget", Tool.TempFolder());
            Assert.True(PumpUntil(() => Application.OpenForms.OfType<Connection>().Any(f => f.Visible)));
            // log.txt in the current directory must name the path that failed.
            Assert.Contains("/nonexistent/wget", File.ReadAllText("log.txt"));
            foreach (Connection connection in Application.OpenForms.OfType<Connection>().ToList())
                connection.Dispose();
        }
    }
}
