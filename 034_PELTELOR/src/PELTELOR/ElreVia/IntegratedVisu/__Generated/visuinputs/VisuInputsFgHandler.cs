namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    /// <summary>
    /// The input library's element info values (the _3S constructor creates this class as its holder Fg;
    /// the PELTELOR constructor did not). ali is the info that an input handler's GetElementInfo compares
    /// with: equal, the element takes the default handling (Gv) and its input as it comes; other values
    /// are the host input delegate's own. No line gives ali a value: this build's own, 0, the info that
    /// VisuFbInputBase.GetElementInfo reports where the host set no input delegate.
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
            this.ali = 0L;
        }
    }
}
