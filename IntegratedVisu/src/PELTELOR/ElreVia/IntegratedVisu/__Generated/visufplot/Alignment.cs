/*
 * Named short codes for placing an item at the start (0), center (1) or end (2); the class holds
 * only these constants and an empty constructor.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class Alignment
    {
        public const short Start = (short) 0;

        public const short Center = (short) 1;

        public const short End = (short) 2;

        public Alignment()
        {
        }
    }

}
