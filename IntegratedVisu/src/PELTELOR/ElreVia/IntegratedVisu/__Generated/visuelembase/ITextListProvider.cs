/*
 * Declares two queries on a text list named by an __IecString: its entry count and the array of
 * text ids it uses. Nothing in the contract ties the array length to the count, so a caller that
 * walks the ids can rely only on the array's own Length.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  public interface ITextListProvider
  {
    /// <summary>
    /// GetUsedTextids returns ints while the entry count is a short.
    /// </summary>
    short GetNumberOfEntriesOfTextlist(__IecString textListName, IGlobalContext GlobalContext);
    int[] GetUsedTextids(__IecString textListName, IGlobalContext GlobalContext);
  }
}
