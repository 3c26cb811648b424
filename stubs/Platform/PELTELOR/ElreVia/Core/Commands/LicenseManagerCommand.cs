// Stand-in for the IDE platform: "Tools > License Manager..." opens the licence-manager dialog of
// the licensing library (PELTELOR.ElreVia.CodeMeter) when a profile loads it; it needs the window.
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5B0E7C29-3F61-4A8D-B2C4-7D9E1F0A6C35}")]
    public class LicenseManagerCommand : MenuCommand
    {
        private const string DIALOG_TYPE = "PELTELOR.ElreVia.CodeMeter.LicenseManagerDialog, PELTELOR.ElreVia.CodeMeter";

        public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public override string[] BatchCommand => new[] { "licensing", "manager" };

        public override string Name => "License Manager...";

        public override string Description => "Shows the licences of the dongles and licence servers.";

        public override bool Enabled => Type.GetType(DIALOG_TYPE) != null;

        public override void ExecuteBatch(string[] arguments)
        {
            if (arguments.Length != 0)
                throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
            if (SystemInstances.Engine.Frame == null)
                throw new BatchInteractiveException(BatchCommand);
            Type dialogType = Type.GetType(DIALOG_TYPE);
            if (dialogType == null)
                throw new InvalidOperationException("No licensing library is loaded.");
            using (var dialog = (Form)Activator.CreateInstance(dialogType))
                dialog.ShowDialog(SystemInstances.FrameForm);
        }
    }
}
