/*
 * Declares three lookups by slot index. Each takes the index in a ShortWrapper rather than a plain
 * short and reports through its bool result whether it succeeded.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.elementcollections;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
  // ================================================ 


  public interface IStringLookup
  {
    /// <summary>
    /// Unlike the other two, it also takes the name as an __IecString.
    /// </summary>
    bool TrySetName(ShortWrapper index, __IecString name, IGlobalContext GlobalContext);
    bool TryFindFree(ShortWrapper index, IGlobalContext GlobalContext);
    bool TryGetSlot(ShortWrapper index, IGlobalContext GlobalContext);
  }
}
