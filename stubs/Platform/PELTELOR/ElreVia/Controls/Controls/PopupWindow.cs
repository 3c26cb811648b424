// Stand-in for the IDE platform: a drop-down window that shows a control below another one.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class PopupWindow : ToolStripDropDown
    {
        public PopupWindow(Control content)
        {
            Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size });
        }
    }
}
