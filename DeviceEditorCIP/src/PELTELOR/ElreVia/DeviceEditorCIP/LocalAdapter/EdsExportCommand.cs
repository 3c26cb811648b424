using System;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter
{
    /// <summary>
    /// The EDS export of a local EtherNet/IP adapter where no page of its editor can be clicked
    /// (the tree holds no local adapter editor): "enip eds export DEVICE FILE" writes the adapter's
    /// EDS file, "enip eds install DEVICE" installs it in the device repository (EdsExport).
    /// </summary>
    [TypeGuid("{7C2D9E41-5A3B-4F86-B1E0-2D8C6F4A9B57}")]
    public class EdsExportCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "enip", "eds" };

        public override string Name => "EtherNet/IP adapter EDS file";

        public override string Description => "Exports the EDS file of a local EtherNet/IP adapter, or installs it";

        public override void ExecuteBatch(string[] arguments)
        {
            bool bInstall = arguments.Length == 2 && arguments[0].Equals("install", StringComparison.OrdinalIgnoreCase);
            if (!bInstall && (arguments.Length != 3 || !arguments[0].Equals("export", StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("Give export DEVICE FILE, or install DEVICE.");
            if (APEnvironment.Engine.Projects.PrimaryProject == null)
                throw new ArgumentException("No project is open.");
            int nProject = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            IDeviceObject device = APEnvironment.ObjectMgr.GetObjectToRead(nProject, ObjectPaths.Find(arguments[1])).Object as IDeviceObject;
            IConnector connector = device == null ? null : EtherNetIPHelper.GetLocalAdapterConnector(device);
            if (connector == null)
                throw new ArgumentException("'" + arguments[1] + "' is no local EtherNet/IP adapter.");
            if (bInstall)
            {
                new EdsExport(connector, device).InstallDevice();
                return;
            }
            if (!new EdsExport(connector, device).Export(arguments[2]))
                throw new InvalidOperationException("The EDS file of '" + arguments[1] + "' could not be written.");
            APEnvironment.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message("Exported '" + arguments[2] + "'.", Severity.Text));
        }
    }
}
