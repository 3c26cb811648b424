using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;

namespace ElreVia.Tests.TextEditing
{
    /// <summary>The platform with a project (and, where a job needs one, the window), driven by batch commands.</summary>
    internal static class Ide
    {
        public static void Start(bool bWindow = false)
        {
            Host.PrimaryProject();
            if (!(SystemInstances.MessageService is RecordingMessageService))
                ((IEngine2)SystemInstances.Engine).SetMessageService(new RecordingMessageService());
            Messages.Clear();
            if (bWindow && SystemInstances.Engine.Frame == null)
                SystemInstances.Engine.Frame = new Frame();
            EditorViews.ActiveView = null;
        }

        /// <summary>Closes the window that Start opened, so later tests find the platform without one.</summary>
        public static void CloseWindow()
        {
            Form frame = SystemInstances.Engine.Frame?.Form;
            SystemInstances.Engine.Frame = null;
            EditorViews.ActiveView = null;
            frame?.Dispose();
        }

        /// <summary>What the jobs told the user since the test started.</summary>
        public static List<string> Messages => ((RecordingMessageService)SystemInstances.MessageService).Messages;

        /// <summary>A name that no other test uses.</summary>
        public static string Unique(string stPrefix) => stPrefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static int Project => SystemInstances.Engine.Projects.PrimaryProject.Handle;

        public static Guid Find(string stPath) => ObjectPaths.Find(stPath);

        public static IObject Object(string stPath) => SystemInstances.ObjectMgr.GetObjectToRead(Project, Find(stPath)).Object;

        /// <summary>The n-th text of a POU or variable list.</summary>
        public static string Text(string stPath, int n) => ((ILanguageModelProvider)Object(stPath)).GetSourceDocuments()[n].Text;

        /// <summary>Runs the command as a click on its menu entry does.</summary>
        public static void Click(string stTypeGuid)
        {
            Frame.Run(SystemInstances.Engine.CommandManager.GetCommand(new Guid(stTypeGuid)));
        }
    }
}
