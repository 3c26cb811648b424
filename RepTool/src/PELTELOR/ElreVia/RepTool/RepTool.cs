using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.RepTool
{
    /// <summary>
    /// The release of libraries: finds a library's project information and tags the library's
    /// folder of the delivery branch in the Subversion working copy.
    /// </summary>
    static class RepTool
    {
        /// <summary>The project-information object of the project, or null when it has none.</summary>
        internal static IMetaObjectStub FindProjectInfoObject(int nProjectHandle)
        {
            IObjectManager objectMgr = SystemInstances.ObjectMgr;
            return objectMgr.GetAllObjects(nProjectHandle)
                .Select(guid => objectMgr.GetMetaObjectStub(nProjectHandle, guid))
                .FirstOrDefault(stub => typeof(IProjectInfoObject).IsAssignableFrom(stub.ObjectType));
        }

        /// <summary>
        /// Copies the library's folder (WORKINGCOPY/FOLDER/NAME) to TAGS/FOLDER/NAME/VERSION with the
        /// Subversion client and commits it. 0: released; 3: no library user was given. A failing
        /// client throws with its message.
        /// </summary>
        internal static int ReleaseLibWithSubversion(SubversionOptions options, LibraryIdentification library, string stRelativeFolder, string stLibUser, string stLibPassword)
        {
            if (string.IsNullOrEmpty(stLibUser))
                return 3;
            string stSource = Path.Combine(options.WorkingCopy, stRelativeFolder, library.LibraryName);
            string stTarget = Path.Combine(options.Tags, stRelativeFolder, library.LibraryName, library.Version);
            RunSvn("copy", "--parents", stSource, stTarget);
            RunSvn("commit", options.Tags, "-m", "Released " + library.Title + " " + library.Version + " (" + library.Company + ")",
                "--username", options.User, "--password", options.Password, "--non-interactive");
            return 0;
        }

        private static void RunSvn(params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("svn", string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            using (Process process = Process.Start(psi))
            {
                process.StandardOutput.ReadToEnd();
                string stError = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("svn " + args[0] + " failed: " + stError.Trim());
            }
        }
    }
}
