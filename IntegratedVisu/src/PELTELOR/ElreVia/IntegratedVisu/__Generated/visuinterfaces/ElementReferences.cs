/*
 * Plain holder for three independent interface references; nothing here reads them, so users must
 * null-check each one, and calling __Init drops any references assigned so far.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    /// <summary>
    /// Three optional interface references. The constructor leaves them null, and __Init sets them
    /// to null again explicitly.
    /// </summary>
    public class ElementReferences
    {
        public IVisuSelectorAlt PrimaryReference;
        public IVisuSelector SecondaryReference;
        public IVisuShortRangeChecker TertiaryReference;
        public ElementReferences(IGlobalContext GlobalContext)
        {
            return;
        }
        public void __Init(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for any context that is not a __GlobalContext,
            // even though the result is never used.
            __GlobalContext ocGlobalContext = (__GlobalContext) GlobalContext;
            this.PrimaryReference = null;
            this.SecondaryReference = null;
            this.TertiaryReference = null;
            return;
        }
    }
}
