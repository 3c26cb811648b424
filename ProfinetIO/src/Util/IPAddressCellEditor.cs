using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProfinetIO.Util
{
    /// <summary>The editor of an IP address cell of the scan's list: a text box (the scanner's CheckInput checks the address).</summary>
    internal class IPAddressCellEditor : TextBoxTreeTableViewEditor
    {
    }
}
