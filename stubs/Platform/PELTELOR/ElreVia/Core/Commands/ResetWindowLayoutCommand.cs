// Stand-in for the IDE platform: "Window > Reset window layout" puts the main window back to its
// default size and panes.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.Commands
{
    /// <summary>
    /// Resets the main window's layout from the menu or a batch, and only works when the frame is
    /// an IFrame7.
    /// </summary>
    [TypeGuid("{D2E6A8F3-4B19-4C7E-B05A-7E3C9F1D2B86}")]
    public class ResetWindowLayoutCommand : MenuCommand
    {
        public override Guid Category => new Guid("{B17D4E92-6A3C-4F85-9D20-E8C5F1A3B764}");

        public override string[] BatchCommand => new[] { "window", "resetlayout" };

        public override string Name => "Reset window layout";

        public override string Description => "Puts the windows back where they were at the first start";

        public override bool Enabled => SystemInstances.Engine.Frame is IFrame7;

        public override void ExecuteBatch(string[] arguments)
        {
            IFrame7 frame = SystemInstances.Engine.Frame as IFrame7;
            if (frame == null)
                throw new InvalidOperationException("No main window is open.");
            frame.ResetWindowLayout();
        }
    }
}
