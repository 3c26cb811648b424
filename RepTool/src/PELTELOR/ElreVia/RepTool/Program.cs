using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.RepTool
{
    /// <summary>
    /// Starts the platform with the default profile (the tool opens the libraries as projects) and
    /// shows the release form.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            new ComponentManager5();
            bool bRestart;
            ComponentManager.Singleton.InitializePlugInCache(AppDomain.CurrentDomain.BaseDirectory, null, out bRestart);
            ComponentManager.Singleton.ActiveProfileName = "ElreVia";
            ComponentManager.Singleton.CreateSystemInstances(null);
            SystemInstances.Engine.Initialize();
            Application.EnableVisualStyles();
            Application.Run(new ReleaseLibrariesUI());
        }
    }
}
