// Stand-in for the IDE platform: "Tools > Options..." (batch "options dialog [ROOT]", needs the
// window): the options dialog of that area of the option storage (Project unless named).
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C93B1F64-8E27-4D5A-A0C3-6F2D9B7E1A58}")]
    public class OptionsDialogCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "options", "dialog" };

        public string Name => "Options...";

        public string Description => "Shows the option pages of the plug-ins";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => SystemInstances.OptionStorage != null;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new[] { OptionRoot.Project.ToString() };

        public void ExecuteBatch(string[] arguments)
        {
            OptionRoot root = arguments.Length > 0 ? (OptionRoot)Enum.Parse(typeof(OptionRoot), arguments[0], true) : OptionRoot.Project;
            using (OptionsDialog dialog = new OptionsDialog(root))
                dialog.ShowDialog(SystemInstances.FrameForm);
        }
    }
}
