using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    /// <summary>
    /// A numeric up-down box for object indices and COB-IDs; with Hexadecimal set it shows and
    /// reads the value in hex.
    /// </summary>
    public class NumericalHexControl : NumericUpDown
    {
    }
}
