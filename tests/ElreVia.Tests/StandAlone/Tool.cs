/*
 * Starts a program of the build under mono, using its project's bin/Debug folder as the working
 * directory. It waits up to a minute and returns the exit code together with both captured output
 * streams. TempFolder gives each caller its own new, empty folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace ElreVia.Tests.StandAlone
{
    /// <summary>Runs a stand-alone program of the build under Mono from its own bin folder, as README says.</summary>
    internal static class Tool
    {
        public static string Folder(string stPart) => Path.Combine(Launcher.Root, stPart, "bin", "Debug");

        public static (int ExitCode, string Out, string Err) Run(string stPart, string stExe, params string[] args)
        {
            // Each argument is wrapped in double quotes so paths with spaces stay one argument;
            // quotes inside an argument are not escaped.
            ProcessStartInfo info = new ProcessStartInfo("mono", stExe + " " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                WorkingDirectory = Folder(stPart),
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(info))
            {
                string stErr = null;
                // Stderr is drained on another task while stdout is read here, so a child that
                // fills one pipe cannot stall the reading of the other.
                var errReader = System.Threading.Tasks.Task.Run(() => stErr = process.StandardError.ReadToEnd());
                string stOut = process.StandardOutput.ReadToEnd();
                // A child still running after 60 seconds is killed and the test fails with a
                // timeout instead of hanging.
                if (!process.WaitForExit(60000))
                {
                    process.Kill();
                    throw new TimeoutException(stExe + " did not end.");
                }
                // Waiting for the reader guarantees that stErr is assigned before it is returned.
                errReader.Wait();
                return (process.ExitCode, stOut, stErr);
            }
        }

        public static string TempFolder()
        {
            // The "N" format gives 32 hex digits without dashes, making the folder name unique for
            // each call.
            string folder = Path.Combine(Path.GetTempPath(), "ElreVia.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
