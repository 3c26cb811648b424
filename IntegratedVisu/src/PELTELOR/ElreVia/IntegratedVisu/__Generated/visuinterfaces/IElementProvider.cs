/*
 * Lets a caller obtain an Nyh element from an implementer, given the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces {
	using PELTELOR.ElreVia.ConvertedIECCode;
	public interface IElementProvider {
		Nyh GetElement(IGlobalContext GlobalContext);
}
}
