/*
 * Finds the solution folder above the test assembly and starts the launcher under Mono, either
 * from its build output or from a temporary copy of it. Run connects the child's standard output
 * and error to buffers, writes all of the input and closes it, then waits with a time limit.
 * CopyWithProfile prepares a copy holding one extra plug-in and a profile that loads it; the
 * caller deletes the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace ElreVia.Tests
{
    /// <summary>Starts ElreVia.exe as the README says (under Mono, in the display the tests run in).</summary>
    internal static class Launcher
    {
        /// <summary>
        /// Computed once, when the class is first used; if the solution file is missing, this
        /// throws then.
        /// </summary>
        public static readonly string Root = FindRoot();

        public static readonly string BinFolder = Path.Combine(Root, "ElreVia", "bin", "Debug");

        private static string FindRoot()
        {
            string dir = Path.GetDirectoryName(typeof(Launcher).Assembly.Location);
            // Walks up through parent folders until one holds ElreVia.sln. At the file-system root
            // GetDirectoryName gives null, which ends the loop.
            while (!string.IsNullOrEmpty(dir) && !File.Exists(Path.Combine(dir, "ElreVia.sln")))
                dir = Path.GetDirectoryName(dir);
            return !string.IsNullOrEmpty(dir) ? dir : throw new InvalidOperationException("ElreVia.sln not found above the tests.");
        }

        /// <summary>A copy of the launcher's folder with one more profile, which loads the given plug-in.</summary>
        public static string CopyWithProfile(string stProfile, string plugInPath)
        {
            // The GUID's N format is 32 hex digits with no separators, so each call gets a fresh
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "ElreVia.Tests." + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles(BinFolder, "*", SearchOption.AllDirectories))
            {
                // The relative path is the part after BinFolder with its leading separator
                // removed, so subfolders are recreated under the copy.
                string target = Path.Combine(folder, file.Substring(BinFolder.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            File.Copy(plugInPath, Path.Combine(folder, Path.GetFileName(plugInPath)));
            // Writes the profile into the copy's Profiles folder, which exists only if the build
            // output had files there. The plug-in is named by its file name without the extension.
            File.WriteAllText(Path.Combine(folder, "Profiles", stProfile + ".profile.xml"),
                "<Profile name=\"" + stProfile + "\"><PlugIn assembly=\"" + Path.GetFileNameWithoutExtension(plugInPath) + "\" /></Profile>");
            return folder;
        }

        public static Process Start(string arguments, string folder = null)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "ElreVia.exe " + arguments)
            {
                WorkingDirectory = folder ?? BinFolder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>Runs the launcher with the given standard input; gives exit code, stdout and stderr.</summary>
        public static (int ExitCode, string Out, string Err) Run(string arguments, string input = "", string folder = null)
        {
            using (Process process = Start(arguments, folder))
            {
                StringBuilder stdout = new StringBuilder(), stderr = new StringBuilder();
                // The handlers run on other threads, so each buffer is locked while a line is
                // added. A null Data marks the end of that stream.
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (stdout) stdout.AppendLine(e.Data); };
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (stderr) stderr.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // Closing the input after writing lets the launcher reach the end of its input
                // instead of waiting for more.
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                // Waits at most 120000 ms (two minutes) before killing the process and failing.
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    throw new TimeoutException("ElreVia.exe " + arguments + " did not end.");
                }
                // This wait with no limit returns only after the asynchronous readers have handled
                // all output, so both buffers are complete when they are read.
                process.WaitForExit();
                return (process.ExitCode, stdout.ToString(), stderr.ToString());
            }
        }
    }
}
