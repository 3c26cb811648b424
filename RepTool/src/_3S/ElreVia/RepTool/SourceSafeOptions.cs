/*
 * Holds the five SourceSafe settings: user, password, ini file, base path and working folder. They
 * are fixed at construction and exposed through read-only properties. The constructor rejects null
 * for each value but accepts empty strings. FromCommandLine reads the same values from a
 * CommandLine and reports a missing option through stError instead of throwing.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.RepTool
{
    public class SourceSafeOptions
    {
        string _stBasePath;
        string _stUser;
        string _stPassword;
        string _stWorkingFolder;
        string _stIniFile;

		/// <summary>
		/// Callers must pass the values in this order: user, password, ini file, base path, working
		/// folder. The null checks and FromCommandLine use a different order.
		/// </summary>
		public SourceSafeOptions(string stUser, string stPassword, string stIniFile, string stBasePath, string stWorkingFolder)
        {
            if (stBasePath == null)
                throw new ArgumentNullException("stBasePath");
            if (stUser == null) 
                throw new ArgumentNullException("stUser");
            if (stPassword == null)
                throw new ArgumentNullException("stPassword");
            if (stWorkingFolder == null)
                throw new ArgumentNullException("stWorkingFolder");
            if (stIniFile == null)
                throw new ArgumentNullException("stIniFile");
            
            _stIniFile = stIniFile;
            _stBasePath = stBasePath;
            _stUser = stUser;
            _stPassword = stPassword;
            _stWorkingFolder = stWorkingFolder;
        }

        /// <summary>
        /// Options are checked in the order basepath, user, password, workingfolder, ini, and only
        /// the first missing one is named. Example: with user and ini both absent, it returns null
        /// with "'sourcesafeuser' missing". On success stError is null.
        /// </summary>
        internal static SourceSafeOptions FromCommandLine(CommandLine cmdLine, out string stError)
        {
            Debug.Assert(cmdLine != null);
            string basePath = cmdLine.GetOptionValue("sourcesafebasepath");
            if (basePath == null)
            {
                stError = "'sourcesafebasepath' missing";
                return null;
            }
            string user = cmdLine.GetOptionValue("sourcesafeuser");
            if (user == null)
            {
                stError = "'sourcesafeuser' missing";
                return null;
            }
            string password = cmdLine.GetOptionValue("sourcesafepassword");
            if (password == null)
            {
                stError = "'sourcesafepassword' missing";
                return null;
            }
            string workingFolder = cmdLine.GetOptionValue("sourcesafeworkingfolder");
            if (workingFolder == null)
            {
                stError = "'sourcesafeworkingfolder' missing";
                return null;
            }
            string iniFile = cmdLine.GetOptionValue("sourcesafeini");
            if (iniFile == null)
            {
                stError = "'sourcesafeini' missing";
                return null;
            }

            stError = null;
            // The values are passed in the constructor's parameter order, not the order they were
            // read.
            return new SourceSafeOptions(user, password, iniFile, basePath, workingFolder);
        }

        public string BasePath { get { return _stBasePath; } }

        public string User { get { return _stUser; } }

        public string Password { get { return _stPassword; } }

        public string WorkingFolder { get { return _stWorkingFolder; } }

        public string IniFile { get { return _stIniFile; } }
    }
}
