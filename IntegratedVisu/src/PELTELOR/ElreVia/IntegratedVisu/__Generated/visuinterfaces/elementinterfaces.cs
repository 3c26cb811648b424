/*
 * Declares a contract that merges two short values into one and tests a single value, each call
 * receiving a global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {

using PELTELOR.ElreVia.ConvertedIECCode;
	public interface IShortOperations {
		short Combine(short first, short second, IGlobalContext GlobalContext);
		bool Test(short value, IGlobalContext GlobalContext);
}
}
