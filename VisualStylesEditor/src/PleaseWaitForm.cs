/*
 * A small, fixed, centred dialog with no control box or taskbar button that only shows a wait
 * message under the editor's title; it closes only when the code that shows it closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.VisualStylesEditor
{
    /// <summary>The small window shown while the plug-in cache is read.</summary>
    internal class PleaseWaitForm : Form
    {
        public PleaseWaitForm()
        {
            Text = Properties.Resources.VisualStylesEditor;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ControlBox = false;
            ClientSize = new Size(260, 60);
            Controls.Add(new Label { Text = "Please wait...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
