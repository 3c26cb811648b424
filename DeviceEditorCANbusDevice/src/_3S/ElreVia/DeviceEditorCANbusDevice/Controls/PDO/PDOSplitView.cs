/*
 * User control that places an RPDO editor and a TPDO editor in the two panels of a split container
 * and exposes both through getters.
 */
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO
{
    public partial class PDOSplitView : UserControl
    {
        public PDOSplitView()
        {
            InitializeComponent();
        }

        public PDOEditorControl TPDOEditor
        {
            get
            {
                return _TPDOEditor;
            }
        }

        public PDOEditorControl RPDOEditor
        {
            get
            {
                return _RPDOEditor;
            }
        }
    }
}
