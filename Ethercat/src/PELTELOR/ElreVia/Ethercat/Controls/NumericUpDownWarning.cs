using System.Windows.Forms;

namespace PELTELOR.ElreVia.Ethercat.Controls
{
    /// <summary>
    /// A numeric up-down box of the slave page; the page's error provider marks a value that it
    /// does not take.
    /// </summary>
    public class NumericUpDownWarning : NumericUpDown
    {
    }
}
