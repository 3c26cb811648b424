// Stand-in for the IDE platform's controls: message boxes shown before the frame exists.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.MessageBoxes
{
    public static class DisplayMessage
    {
        public static void Error(string stMessage)
        {
            MessageBox.Show(stMessage, "ElreVia", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
