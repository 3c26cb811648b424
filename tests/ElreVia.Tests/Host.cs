using System.IO;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace ElreVia.Tests
{
    /// <summary>
    /// The platform started in the test process as the launcher's console mode starts it: the plug-in
    /// cache of the tests' folder (which holds the launcher's plug-ins and profiles), the default
    /// profile, the system instances, the engine. Once a process.
    /// </summary>
    internal static class Host
    {
        private static readonly object s_lock = new object();
        private static bool s_started;

        public static void Start()
        {
            lock (s_lock)
            {
                if (s_started)
                    return;
                new ComponentManager5();
                bool bRestart;
                ComponentManager.Singleton.InitializePlugInCache(Path.GetDirectoryName(typeof(Host).Assembly.Location), null, out bRestart);
                ComponentManager.Singleton.ActiveProfileName = "ElreVia";
                ComponentManager.Singleton.CreateSystemInstances(null);
                SystemInstances.Engine.Initialize();
                s_started = true;
            }
        }

        /// <summary>The primary project, made by "project new" if no test has made one yet.</summary>
        public static IProject PrimaryProject()
        {
            Start();
            if (SystemInstances.Engine.Projects.PrimaryProject == null)
                Batch("project new Tests");
            return SystemInstances.Engine.Projects.PrimaryProject;
        }

        /// <summary>Runs one batch line as the console mode does.</summary>
        public static void Batch(string stLine)
        {
            Start();
            SystemInstances.Engine.CommandManager.ExecuteBatchLine(stLine);
        }

        /// <summary>The repository is shared by the tests: takes installed descriptions out again, from its list and from what its next SaveDeviceCache writes.</summary>
        public static void Uninstall(PELTELOR.ElreVia.DeviceObject.IDeviceRepository repository, params PELTELOR.ElreVia.DeviceObject.IDeviceDescription[] installed)
        {
            System.Collections.IList devices = Field(repository, "_devices"), imported = Field(repository, "_imported");
            foreach (PELTELOR.ElreVia.DeviceObject.IDeviceDescription description in installed)
            {
                // each install adds to both lists, in the same order
                int nImported = devices.IndexOf(description) - (devices.Count - imported.Count);
                if (nImported >= 0)
                    imported.RemoveAt(nImported);
                devices.Remove(description);
            }
        }

        private static System.Collections.IList Field(object o, string stName) =>
            (System.Collections.IList)o.GetType().GetField(stName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);
    }
}
