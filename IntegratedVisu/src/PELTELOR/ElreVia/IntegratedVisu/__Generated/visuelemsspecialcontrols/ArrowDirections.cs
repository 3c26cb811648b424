/*
 * Names the two short direction codes, Left 0 and Down 1; ArrowElement's UpdateOnOffLabels tests
 * Direction against 0.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public class ArrowDirections
	{
		public const short Left = (short)0;
		public const short Down = (short)1;
	}
}
