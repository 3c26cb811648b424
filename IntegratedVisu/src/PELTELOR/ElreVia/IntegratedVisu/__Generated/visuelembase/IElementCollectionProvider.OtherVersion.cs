/*
 * Declares a provider that returns an Fvj for the global context it is given, and extends Fvd.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// interface of the visu element collection

public interface IElementCollectionProvider : PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections.Fvd
{
	Fvj
	GetCollection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
