using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace PELTELOR.ElreVia.OptionStorage
{
    /// <summary>
    /// Registers this IDE instance in the folder of the live option files (LIVE_*.opt), which all
    /// running instances share. The folder is the setting "LiveOptionsFolder" of the program's
    /// configuration, else "LiveOptions" below the user's local application data.
    /// </summary>
    internal class LiveOptionHandler
    {
        private string _stRegistrationFile;

        /// <summary>True while this process is registered, so the option keys read and write the live files.</summary>
        internal static bool IsRegistered { get; private set; }

        public string LiveOptionsFolderPath { get; private set; }

        public void InitializeAndRegister()
        {
            string stFolder = ConfigurationManager.AppSettings["LiveOptionsFolder"];
            if (string.IsNullOrEmpty(stFolder))
                stFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElreVia", "LiveOptions");
            Directory.CreateDirectory(stFolder);
            LiveOptionsFolderPath = stFolder;
            _stRegistrationFile = Path.Combine(stFolder, "INSTANCE_" + Process.GetCurrentProcess().Id + ".reg");
            File.WriteAllText(_stRegistrationFile, DateTime.Now.ToString("o"));
            IsRegistered = true;
        }

        /// <summary>True when this process is registered and no other running process is.</summary>
        public bool IsLastInstance()
        {
            if (LiveOptionsFolderPath == null)
                return false;
            int nOwnId = Process.GetCurrentProcess().Id;
            return !Directory.GetFiles(LiveOptionsFolderPath, "INSTANCE_*.reg").Any(f =>
            {
                int nId;
                return int.TryParse(Path.GetFileNameWithoutExtension(f).Substring("INSTANCE_".Length), out nId) && nId != nOwnId && IsRunning(nId);
            });
        }

        private static bool IsRunning(int nId)
        {
            try
            {
                return !Process.GetProcessById(nId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public void UnRegister()
        {
            if (_stRegistrationFile != null && File.Exists(_stRegistrationFile))
                File.Delete(_stRegistrationFile);
            _stRegistrationFile = null;
            IsRegistered = false;
        }
    }
}
