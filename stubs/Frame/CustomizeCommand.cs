// Stand-in for the IDE platform: "Tools > Customize..." shows the customisation dialog (needs the
// window).
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;

namespace PELTELOR.ElreVia.Frame
{
    [TypeGuid("{7C4E2A91-3B58-4D06-A1F7-9E2D5C8B3A64}")]
    public class CustomizeCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "tools", "customize" };

        public override string Name => "Customize...";

        public override string Description => "Shows the commands of each category for keys, icons and menus";

        public override void ExecuteBatch(string[] arguments)
        {
            if (SystemInstances.FrameForm == null)
                throw new InvalidOperationException("The customisation dialog needs the main window.");
            using (CustomizationDialog2 dialog = new CustomizationDialog2())
                dialog.ShowDialog(SystemInstances.FrameForm);
        }
    }
}
