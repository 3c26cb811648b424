// Stand-in for the IDE platform: "Tools > Options..." (batch "options dialog [ROOT]", needs the
// window): the options dialog of that area of the option storage (Project unless named).
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{C93B1F64-8E27-4D5A-A0C3-6F2D9B7E1A58}")]
    public class OptionsDialogCommand : MenuCommand
    {
        public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "options", "dialog" };

        public override string Name => "Options...";

        public override string Description => "Shows the option pages of the plug-ins";

        public override bool Enabled => SystemInstances.OptionStorage != null;

        public override string[] CreateBatchArguments() => new[] { OptionRoot.Project.ToString() };

        public override void ExecuteBatch(string[] arguments)
        {
            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            OptionRoot root = arguments.Length > 0 ? (OptionRoot)Enum.Parse(typeof(OptionRoot), arguments[0], true) : OptionRoot.Project;
            using (OptionsDialog dialog = new OptionsDialog(root))
                dialog.ShowDialog(SystemInstances.FrameForm);
        }
    }
}
