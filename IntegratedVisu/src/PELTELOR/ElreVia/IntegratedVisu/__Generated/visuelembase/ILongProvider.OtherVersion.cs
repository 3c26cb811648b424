/*
 * Declares one call, Register, that takes a Dq target and the global context and returns a long.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface ILongProvider
{
	long
	Register(Dq target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
