/*
 * Wraps one short element index that the constructor sets to -1. __Init leaves the index
 * unchanged, so only construction sets the starting value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    public class ElementIndexHolder
    {
        public short ElementIndex;
        public ElementIndexHolder(IGlobalContext GlobalContext)
        {
            this.ElementIndex = (short) -1;
            return;
        }
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            return;
        }
    }
}
