/*
 * Declares Combine, which takes two long values and the global context and returns one long.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public interface ILongCombiner : Crj {
		long Combine(long first, long second, IGlobalContext GlobalContext);
}
}
