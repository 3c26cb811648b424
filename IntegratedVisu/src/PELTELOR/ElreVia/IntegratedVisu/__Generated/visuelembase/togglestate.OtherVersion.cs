/*
 * Names a toggle's two states as short constants, Off equal to 0 and On equal to 1; the
 * parameterless constructor does nothing.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public  partial class ToggleState
	{
		public const short Off = (short) 0;
		public const short On = (short) 1;
		public ToggleState(){}
	}
}
