/*
 * A fixed-size, centred window titled with the application name that shows one waiting message. It
 * has no control box and no logic of its own, so the code that opens it must also close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELREVIA.Forms
{
  /// <summary>Shown while the plug-in cache is built.</summary>
  internal class PleaseWaitForm : Form
  {
    public PleaseWaitForm()
    {
      Text = ElreVia.Program.application;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      ControlBox = false;
      ClientSize = new Size(320, 60);
      Controls.Add(new Label { Text = "Please wait, the plug-ins are being loaded...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
    }
  }
}
