/*
 * Runs firmware update batch commands through the launcher's console against a separately started
 * controller process, and asserts on the output of both programs. Run picks a free loopback port
 * and starts the controller with the given module list. It waits for the controller's first output
 * line, then runs a batch that creates a project with a Demo Controller device and an application,
 * points the gateway at the port, and appends the test's lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ElreVia.Tests.OEM
{
    /// <summary>The GM firmware update (112) from the launcher's console, against the controller stand-in.</summary>
    public class VersionUpTests
    {
        /// <summary>
        /// Ends with a newline so that the gateway line and the test's lines can be appended
        /// directly.
        /// </summary>
        private const string Project = "project new P\nobject add Device \"Demo Controller\"\nobject addbelow Device Application\nproject activeapplication Application\n";

        /// <summary>Runs the batch lines against a controller with those units; gives the launcher's and the controller's output.</summary>
        private static (string Out, string Controller) Run(string stUnits, string stLines)
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so that
            // the controller can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            using (Process controller = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + nPort + " " + stUnits) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Blocks until the controller writes its first line before the launcher connects;
                // the line itself is discarded.
                controller.StandardOutput.ReadLine();
                var run = Launcher.Run("--noUI --profile=ElreVia", Project + "online gateway GW localhost " + nPort + "\n" + stLines);
                // Killing the controller after the launcher has finished closes its output, so
                // ReadToEnd below can return.
                controller.Kill();
                // Standard output and standard error are joined, so each assertion sees a message
                // on either stream.
                return (run.Out + run.Err, controller.StandardOutput.ReadToEnd());
            }
        }

        [Fact]
        public void AUnitIsUpdatedInUpdateModeAndTakesItsVersionAtTheReboot()
        {
            // 10000 zero bytes under a fixed name; the controller's report of that name and size
            // is checked below.
            string stFirmware = Path.Combine(Path.GetTempPath(), "fw_64in.bin");
            File.WriteAllBytes(stFirmware, new byte[10000]);
            // The first start comes before the mode switch and is refused. The second, after mode
            // and download, goes through, and the reboot then applies version 1.1.0.0.
            var run = Run("--module 16A90001:1.2.0.0 --module 16A90200:1.0.3.0",
                "gm versionup start 16A90200=1.1.0.0\ngm versionup mode\ngm versionup state\ngm versionup download " + stFirmware + "\n"
                + "gm versionup start 16A90200=1.1.0.0\ngm versionup status\ngm versionup reboot\ngm versionup list\n");
            Assert.Contains("The controller refused the update.", run.Out);
            Assert.Contains("Mode 3.", run.Out);
            Assert.Contains("Downloaded fw_64in.bin.", run.Out);
            Assert.Contains("File received: firmware/fw_64in.bin, 10000 bytes", run.Controller);
            Assert.Contains("Unit 16A90200: state 02, error 0.", run.Out);
            Assert.Contains("The controller has rebooted.", run.Out);
            Assert.Contains("Slot1_64IN  AGM1X64D2  1.1.0.0  (16A90200)", run.Out);
            Assert.Contains("Device(AGM1CSRX16T)  AGM1CSRX16T  1.2.0.0  (16A90001)", run.Out);
        }

        [Fact]
        public void AnUnregisteredUnitEmptiesTheListAndARebootOutsideUpdateModeIsRefused()
        {
            // One module id is not registered, and the list then shows no units at all. The reboot
            // is sent without entering update mode, so it is refused.
            var run = Run("--module 16A90001:1.2.0.0 --module 16A90999:1.0.0.0", "gm versionup list\ngm versionup reboot\n");
            Assert.DoesNotContain("AGM1CSRX16T", run.Out);
            Assert.Contains("The controller is in the wrong mode for this step", run.Out);
        }
    }
}
