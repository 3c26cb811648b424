// Stand-in for the IDE platform: "Window > Reset window layout" puts the main window back to its
// default size and panes.
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{D2E6A8F3-4B19-4C7E-B05A-7E3C9F1D2B86}")]
    public class ResetWindowLayoutCommand : IStandardCommand
    {
        public Guid Category => new Guid("{B17D4E92-6A3C-4F85-9D20-E8C5F1A3B764}");

        public string[] BatchCommand => new[] { "window", "resetlayout" };

        public string Name => "Reset window layout";

        public string Description => "Puts the windows back where they were at the first start";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => SystemInstances.Engine.Frame is IFrame7;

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
            IFrame7 frame = SystemInstances.Engine.Frame as IFrame7;
            if (frame == null)
                throw new InvalidOperationException("No main window is open.");
            frame.ResetWindowLayout();
        }
    }
}
