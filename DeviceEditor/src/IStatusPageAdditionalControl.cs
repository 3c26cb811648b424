using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor
{
    /// <summary>
    /// A control that a plug-in adds to the status page of a connector.
    /// </summary>
    [ReleasedInterface]
    public interface IStatusPageAdditionalControl
    {
        int ConnectorId { get; set; }

        IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        UserControl GetControl();
    }
}
