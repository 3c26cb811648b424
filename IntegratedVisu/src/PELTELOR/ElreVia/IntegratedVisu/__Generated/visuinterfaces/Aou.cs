/*
 * Declares an interface whose one method builds an Aov from an IGlobalContext.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces

{
	public interface Aou
	{
        Aov kip(IGlobalContext GlobalContext);
    }
}
