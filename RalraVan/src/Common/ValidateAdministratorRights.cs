/*
 * Ensures the process runs elevated by relaunching itself. When the current Windows identity lacks
 * the Administrators role, it starts the same executable with the runas verb in the current
 * directory, then exits this process with code 0. The exit happens whether or not the elevated
 * copy started, and no command-line arguments are passed to it.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;

namespace RalraVan.Common
{
    public static class ValidateAdministratorRights
    {
        public static void GetAdministerRights()
        {
            if (!IsRunningAsAdministrator())
            {
                RunAsAdministrator();
                Environment.Exit(0);
            }
        }

        private static bool IsRunningAsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        private static void RunAsAdministrator()
        {
            var startInfo = new ProcessStartInfo
            {
                UseShellExecute = true,
                WorkingDirectory = Environment.CurrentDirectory,
                FileName = Process.GetCurrentProcess().MainModule.FileName,
                Verb = "runas" 
            };

            try
            {
                Process.Start(startInfo);
            }
            catch
            {
                //Do nothing. Probably the user canceled the UAC window
            }
        }
    }
}
