// Stand-in for the platform's "Build > Clean all" (batch "clean all [--force]"): drops the compile
// information of every application of the primary project, here the code that the online session
// keeps for it, so the next login downloads again. Without --force it asks first.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{6C1A8E35-D247-4B9F-A3E0-8B5D2F7C4A16}")]
    public class CleanAllCommand : IStandardCommand
    {
        public Guid Category => new Guid("{8F1C3D5E-6B27-4A90-9D4E-2C7A5B3F1E86}");

        public string[] BatchCommand => new[] { "clean", "all" };

        public string Name => "Clean all";

        public string Description => "Drops the compile information of all applications.";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => SystemInstances.Engine.Projects.PrimaryProject != null;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new string[0];

        public void ExecuteBatch(string[] arguments)
        {
            bool bForce = Array.IndexOf(arguments, "--force") >= 0;
            if (!bForce && SystemInstances.MessageService.Prompt("Drop the compile information of all applications?", PromptChoice.YesNo, PromptResult.No) != PromptResult.Yes)
                return;
            int nCleaned = OnlineSession.CleanAll();
            SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Clean all: " + nCleaned + " applications cleaned.", Severity.Text));
        }
    }
}
