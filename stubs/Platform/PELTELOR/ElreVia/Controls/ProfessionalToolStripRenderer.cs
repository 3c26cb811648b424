// Stand-in for the IDE platform: the renderer of the IDE's tool strips.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls
{
    public class ProfessionalToolStripRenderer : ToolStripProfessionalRenderer
    {
    }
}
