/*
 * Wraps process, file and elevation operations behind IShellService. Shell commands run through
 * cmd with no window, Process objects are started or awaited, and processes are found by folder or
 * killed by name. Temp-folder helpers copy network files locally, and StartSelfElevated combines
 * IsElevated and StartProcess to relaunch this executable with the "runas" verb.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace RalraVan
{
    public sealed class ShellService : Interface.IShellService
    {
        private string CurrentExecutableFileName => GetCurrentProcess().MainModule.FileName;

        public int RunCommand(string command)
        {
            // The /d switch skips cmd AutoRun commands and /c runs the quoted command and then
            // ends, so the returned exit code is cmd's exit code for that command line.
            var procStartInfo = new ProcessStartInfo("cmd", $"/d /c \"{command}\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                Verb = "runas"
            };

            using var process = Process.Start(procStartInfo);
            // Asynchronous reads drain both redirected pipes so a chatty child cannot block on a
            // full buffer during WaitForExit; the text itself is not kept.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            process.WaitForExit();
            return process.ExitCode;
        }

        public bool StartCommand(string command)
        {
            var procStartInfo = new ProcessStartInfo("cmd", $"/d /c \"{command}\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                Verb = "runas"
            };

            using var process = Process.Start(procStartInfo);
            // Nothing is waited for: disposing only releases this side's handle, and the result
            // tells whether Start returned a process object.
            return process != null;
        }

        public int RunProcess(Process process)
        {
            process.Start();
            process.WaitForExit();
            return process.ExitCode;
        }

        public bool StartProcess(Process process, string pidFile = null)
        {
            // With a pid file, the file is created or truncated before the start and then receives
            // the new process id, or "-1" when reading the id throws InvalidOperationException.
            if (!string.IsNullOrWhiteSpace(pidFile))
            {
                using var fs = File.Create(pidFile);
                using var outSw = new StreamWriter(fs);
                var result = process.Start();
                try
                {
                    outSw.Write(process.Id);
                }
                catch (InvalidOperationException)
                {
                    outSw.Write("-1");
                }
                return result;
            }
            else
            {
                return process.Start();
            }
        }
        
         public bool KillProcessesByName(string processName) 
        {
            try
            {
                // The first failing kill stops the loop and yields false; processes killed before
                // it stay killed.
                foreach (var proc in Process.GetProcessesByName(processName))
                {
                    proc.Kill();
                    proc.Dispose();
                }
                return true;
            }
            catch 
            {
                return false;
            }

        }

        public string[] GetRunningProcesses(string directory)
        {
            var running = new System.Collections.Generic.List<string>();
            foreach (var proc in Process.GetProcesses())
            {
                try
                {
                    string fileName = proc.MainModule.FileName;
                    // A case-insensitive prefix test against the directory's full path, so a
                    // relative directory is resolved against the current working directory.
                    if (fileName.StartsWith(Path.GetFullPath(directory), StringComparison.OrdinalIgnoreCase))
                        running.Add(fileName);
                }
                catch
                {
                    // Processes of other users or already ended ones cannot be inspected.
                }
            }
            return running.ToArray();
        }

        public Process GetCurrentProcess() => Process.GetCurrentProcess();

        public bool IsElevated() => UnsafeNativeMethods.IsElevated();

        public void CleanupTemp(string additionalFolder)
        {
            if (string.IsNullOrEmpty(additionalFolder)) return;
            var tempFolder = Path.Combine(Path.GetTempPath(), additionalFolder);

            // The folder is emptied by deleting and recreating it, and only when it already
            // exists; a missing folder is not created.
            if (Directory.Exists(tempFolder))
            {
                Directory.Delete(tempFolder, true);
                Directory.CreateDirectory(tempFolder);
            }
        }

        public FileInfo CopyNetworkFileToTemp(FileInfo oldFile, string additionalFolder = "")
        {
            //if the file is on a network drive, copy it to the temp folder for better performance
            var moveToTempFile = oldFile;
            if (new Uri(oldFile.FullName).IsUnc || new DriveInfo(oldFile.FullName).DriveType == DriveType.Network)
            {
                var tempPath = Path.Combine(Path.GetTempPath(), additionalFolder, oldFile.Name);
                var fileInfo = new FileInfo(tempPath);
                if (!fileInfo.Directory.Exists) fileInfo.Directory.Create();
                // File.Copy without overwrite throws when the target exists, so a leftover copy is
                // deleted first.
                if (fileInfo.Exists) fileInfo.Delete();
                File.Copy(oldFile.FullName, tempPath);
                moveToTempFile = fileInfo;
            }
            return moveToTempFile;
        }

        public bool StartSelfElevated(string args) 
        {     
            // When already elevated, nothing is started and false is returned. Otherwise shell
            // execute with "runas" starts a new copy of this executable with args, and
            // StartProcess's result is returned.
            if(IsElevated() == false) 
            {
                var process = new Process {
                StartInfo = new ProcessStartInfo(CurrentExecutableFileName, args) 
                {
                    Verb = "runas",
                    UseShellExecute = true
                }};
            
                return StartProcess(process);
            }
            return false;
        }
    }
}
