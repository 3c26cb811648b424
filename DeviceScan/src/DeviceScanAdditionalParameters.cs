using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// An extra column that a bus plug-in adds to a found device in the scan's list: its index and
    /// title, the value's IEC type code and the value, and the factory that made it.
    /// </summary>
    public class DeviceScanAdditionalParameters
    {
        public int nColumnIndex;

        public string stColumnName;

        public ushort wType;

        public string stValue;

        public IDeviceScannerFactory factory;

        /// <summary>The device parameter (or the plug-in's own id) that the column shows.</summary>
        public long lParameterID;

        /// <summary>The column's place among the plug-in's parameters (its CheckInput tells them by it).</summary>
        public int nIndex;

        public bool bEditable;

        public bool bHidden;

        public HorizontalAlignment alignment;

        /// <summary>The cell editor of an editable column; null: a text box.</summary>
        public ITreeTableViewEditor editor;
    }
}
