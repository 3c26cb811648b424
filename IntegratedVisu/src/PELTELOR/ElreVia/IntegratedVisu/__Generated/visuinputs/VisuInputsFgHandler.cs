namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    /// <summary>
    /// The input library's element info values.
    /// ali is the info that an input handler's GetElementInfo compares
    /// with: equal, the input defers and the default handling (DefaultHandleInput) replaces its result (ImageElement,
    /// VisualElement2, Hof); other values are the input's own. ali is 1, what the do-nothing input Nop's
    /// GetElementInfo returns (visuelemswincontrols/VisuElemNop.g.cs, "info = 1"), the one input whose
    /// info is a fixed value.
    /// </summary>
    public class VisuInputsFgHandler
    {
        public long ali;
        public VisuInputsFgHandler(IGlobalContext GlobalContext)
        {
            this.__Init(GlobalContext);
        }
        public void __Init(IGlobalContext GlobalContext)
        {
            this.ali = 1L;
        }
    }
}
