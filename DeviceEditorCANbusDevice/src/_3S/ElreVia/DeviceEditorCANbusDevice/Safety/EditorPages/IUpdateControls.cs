/*
 * Lets a page refresh its controls, given the sending control.
 */
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.EditorPages
{
    public interface IUpdateControls
    {
        void UpdateControls(Control sender);
    }
}
