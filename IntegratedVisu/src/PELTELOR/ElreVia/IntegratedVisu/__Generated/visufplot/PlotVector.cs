/*
 * Holds a 2D point as two floats, X and Y. Pqr and Prb use it both for the screen positions they
 * cast from the transform's ApplyToPoint2 and for line and polygon vertices. The context
 * constructor sets both coordinates to zero through Reset and __init, and __MOVE copies them by
 * value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
    
    public class PlotVector : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector
    {
        public Single X;

        public Single Y;

        public PlotVector(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        /// <summary>
        /// This constructor skips __init and is used only by __getDeepCopy, where __MOVE overwrites
        /// both fields right away.
        /// </summary>
        public PlotVector()
        {
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.X = ((Single)(0));
            this.Y = ((Single)(0));
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PlotVector __deepcopyobject = new PlotVector();
            __deepcopyobject.__MOVE(this, GlobalContext);
            // A PlotVector holds only two floats, so the copy is fully independent of its source.
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PlotVector __src = ((PlotVector)(obj));
            this.X = __src.X;
            this.Y = __src.Y;
        }

        /// <summary>
        /// Both flags are ignored; the point is set back to the origin and false is returned.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// The value is stored as given with no range check, so infinity or NaN passes through
        /// unchanged.
        /// </summary>
        public void Set_m_rx(float m_rx)
        {
            this.X = m_rx;
        }

        /// <summary>
        /// Like Set_m_rx, this stores the value as given.
        /// </summary>
        public void Set_m_ry(float m_ry)
        {
            this.Y = m_ry;
        }
    }
}
