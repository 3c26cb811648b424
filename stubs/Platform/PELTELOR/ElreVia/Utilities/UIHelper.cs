// Stand-in for the IDE platform: user interface helpers.
using System.Collections.Generic;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Utilities
{
    public static class UIHelper
    {
        /// <summary>
        /// The chain of focused controls, from the active form down to the innermost. Without an
        /// active window (batch mode) the editor that the user works in has the focus, with its parts.
        /// </summary>
        public static Control[] GetFocusedControls()
        {
            List<Control> controls = new List<Control>();
            Control c = Form.ActiveForm;
            if (c == null && Core.Views.EditorViews.ActiveView != null)
            {
                AddWithParts(controls, Core.Views.EditorViews.ActiveView.Control);
                return controls.ToArray();
            }
            while (c != null)
            {
                controls.Add(c);
                c = c is ContainerControl ? ((ContainerControl)c).ActiveControl : null;
            }
            return controls.ToArray();
        }

        private static void AddWithParts(List<Control> controls, Control control)
        {
            controls.Add(control);
            foreach (Control part in control.Controls)
                AddWithParts(controls, part);
        }
    }
}
