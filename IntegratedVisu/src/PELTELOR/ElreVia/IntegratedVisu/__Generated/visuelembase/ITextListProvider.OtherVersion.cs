/*
 * Declares two queries on a text list named by an __IecString: the number of its entries, and the
 * text ids it uses as an int array. Both take the global context last.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public interface ITextListProvider
{
	/// <summary>
	/// The count is returned as a short.
	/// </summary>
	short
	GetNumberOfEntriesOfTextlist(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textListName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
	int[]
	GetUsedTextids(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textListName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
}
}
