using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// Tools "Check and fix CANopen node IDs and COB-IDs": shows the node ids and COB-IDs that the
    /// devices of a CANopen manager take more than once (COBIDConflictsForm) and lets the user fix
    /// them. It acts on the manager selected in the project tree, in batch mode on the one named
    /// ("canopen fix MANAGER"; the dialog is modal there too).
    /// </summary>
    [TypeGuid("{9D2C6A41-3E7B-4F05-8C1A-6B4E2D9F0A37}")]
    public class COBIDConflictsCommand : IStandardCommand
    {
        public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

        public string[] BatchCommand => new[] { "canopen", "fix" };

        public string Name => "Check and fix CANopen node IDs and COB-IDs";

        public string Description => "Shows the node IDs and COB-IDs that the devices of the selected CANopen manager take more than once, and fixes them";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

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
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                throw new ArgumentException("No project is open.");
            Guid manager = arguments.Length > 0 ? ObjectPaths.Find(arguments[0])
                : project.SelectedSVNodes.Select(n => n.ObjectGuid).FirstOrDefault();
            IDeviceObject device = manager == Guid.Empty ? null : CANHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, manager));
            if (device == null || device.DeviceIdentification.Type != CANConstants.CANOPEN_MANAGER)
                throw new ArgumentException("Select a CANopen manager (or name it: canopen fix MANAGER).");
            using (COBIDConflictsForm form = new COBIDConflictsForm(device))
                form.ShowDialog(APEnvironment.Engine.Frame as IWin32Window);
        }
    }
}
