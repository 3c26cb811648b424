using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    /// <summary>
    /// Scans the ASi bus of a master: opens the scan dialog with the slaves found; "Copy to
    /// project" adds the selected slave, "Copy all devices to project" all slaves found, below the
    /// master (or updates those it has at their addresses).
    /// </summary>
    internal static class ScanASiCommandHelper
    {
        internal static ScanDialogController ScanDevice(IDeviceObject rootDevice)
        {
            ScanDialogController controller = new ScanDialogController(rootDevice);
            controller.ScanControl = new ScanControl(controller);
            controller.ScanDialog = new DeviceScanForm(controller.ScanControl);
            controller.ScanDialog.CopyClicked += (s, e) => controller.CopyAllToProject();
            controller.ScanDialog.CopyAllClicked += (s, e) =>
            {
                // All devices: every row found, whatever was selected.
                foreach (TreeTableViewNode row in controller.ScanControl.Slaves.Nodes)
                    row.Selected = true;
                controller.CopyAllToProject();
            };
            controller.ScanDialog.Show(SystemInstances.FrameForm);
            controller.Scan();
            return controller;
        }
    }
}
