// Stand-in for the IDE platform: user interface helpers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Utilities
{
    public static class UIHelper
    {
        /// <summary>The chain of focused controls, from the active form down to the innermost.</summary>
        public static Control[] GetFocusedControls()
        {
            List<Control> controls = new List<Control>();
            Control c = Form.ActiveForm;
            while (c != null)
            {
                controls.Add(c);
                c = c is ContainerControl ? ((ContainerControl)c).ActiveControl : null;
            }
            return controls.ToArray();
        }
    }
}
