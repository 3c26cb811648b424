using System.Diagnostics;
using System.IO;

namespace RalraVan.Interface
{
    public interface IShellService
    {
        /// <summary>
        /// Executes the command using executables in the windows path and returns the error code.
        /// Waits for the command to end before returning.
        /// Replaces the process' standard input, output and error with shell-equivalents.
        /// </summary>
        int RunCommand(string command);

        /// <summary>
        /// Executes the command using executables in the windows path and returns immediatly.
        /// Does not change the process' standard input, output and error.
        /// </summary>
        /// <returns>True if the command was started successfully, false otherwise</returns>
        bool StartCommand(string command);

        /// <summary>
        /// Executes the specified <see cref="System.Diagnostics.Process"/> and returns the error code.
        /// Waits for the execution to end before returning.
        /// Replaces the process' standard input, output and error with shell-equivalents.
        /// </summary>
        int RunProcess(Process process);

        /// <summary>
        /// Executes the specified <see cref="System.Diagnostics.Process"/> and returns immediatly.
        /// Does not change the process' standard input, output and error.
        /// </summary>
        /// <returns>True if the command was started successfully, false otherwise</returns>
        bool StartProcess(Process process, string pidFile = null);

        /// <summary>
        /// Kill a process with the specified process  name
        /// Returns true if the process was sucessfully killed
        /// </summary>
        bool KillProcessesByName(string processName);

        /// <summary>
        /// Get all running processes for the specified <see cref="System.IO.DirectoryInfo"/>.
        /// </summary>
        /// <returns>Returns the running processes in the specified directory</returns>
        string[] GetRunningProcesses(string directory);

        /// <summary>
        /// Returns true, if the current process is "locally elevated". If UAC is disabled, or the current user 
        /// is an Administrator, this returns true. If UAC is enabled and the current user is not an Administrator,
        /// this returns false.
        /// </summary>
        bool IsElevated();

        /// <summary>
        /// Get the current process of the shell.
        /// </summary>
        Process GetCurrentProcess();

        /// <summary>
        /// Restarts the process as "localadministrator" (elevated).
        /// </summary>
        bool StartSelfElevated(string args);

        /// <summary>
        /// Copies the file specified by the parameter oldFile to the directory specified by the parameter「Temp」.
        /// Returns the copied file information if the file exists.
        /// Returns null if the file does not exist or the parameters are illegal.
        /// </summary>
        /// <returns>Returns the copied file information</returns>
        FileInfo CopyNetworkFileToTemp(FileInfo oldFile, string additionalFolder = "");

        /// <summary>
        /// Deletes all files and subfolders in the specified directory.
        /// Parameter "additionalFolder" specifies the directory to be emptied.
        /// </summary>
        void CleanupTemp(string additionalFolder);
    }
}
