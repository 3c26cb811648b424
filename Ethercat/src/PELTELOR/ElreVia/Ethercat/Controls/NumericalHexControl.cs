using System.Windows.Forms;

namespace PELTELOR.ElreVia.Ethercat.Controls
{
    /// <summary>A numeric up-down box for a register address; with Hexadecimal set it shows and reads hex.</summary>
    public class NumericalHexControl : NumericUpDown
    {
    }
}
