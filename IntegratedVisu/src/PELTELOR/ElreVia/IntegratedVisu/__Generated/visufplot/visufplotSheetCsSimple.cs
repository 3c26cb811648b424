/*
 * Holds a plot-diagram configuration of two Int64 values and one flag behind
 * IVisuStructPlotDiagramConfig. The GlobalContext constructor calls arm, which resets every field
 * through __init. __getDeepCopy builds a bare instance and fills it through __MOVE, which copies
 * all three fields from another Qtm.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    
    public class Qtm : IVisuStructPlotDiagramConfig
    {
        public Int64 qtn;
        public Int64 qto;
        public Boolean qtp;
        public Qtm (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves qtp false, unlike __init; __getDeepCopy uses it because __MOVE then overwrites
        /// every field.
        /// </summary>
        public Qtm () {}
        public virtual void __init (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            qtn = 0L;
            qto = 0L;
            // qtp defaults to true, so a new config asks for a background unless it is turned off.
            qtp = true;
        }
        
        public virtual object __getDeepCopy (IGlobalContext GlobalContext) {
            __GlobalContext c = (__GlobalContext)GlobalContext;
            Qtm __instanceData = new Qtm();
            __instanceData.__MOVE(this, GlobalContext);
            return __instanceData;
        }
        
        public virtual void __MOVE (System.Object obj, IGlobalContext GlobalContext) {
            // A non-Qtm argument throws InvalidCastException; null passes the cast and then throws
            // NullReferenceException on the first field read.
            Qtm __instanceData = (Qtm)obj;
            this.qtn = (Int64)__instanceData.qtn;
            this.qto = (Int64)__instanceData.qto;
            this.qtp = (Boolean)__instanceData.qtp;
        }
        
        /// <summary>
        /// initRetains and inCopyCode are ignored, and the result is always false.
        /// </summary>
        public virtual bool arm (bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            Boolean __theResult = false;
            return __theResult;
        }
        
        // Funktionsgebundene Funktionen und Methoden
        public void Set_m_dwcolorbg (Int64 m_dwcolorbg) {
            // Stored as given, with no range check; the two setters below work the same way on qto
            // and qtp.
            this.qtn = m_dwcolorbg;
        }
        public void Set_m_dwcolorbgsel (Int64 m_dwcolorbgsel) {
            this.qto = m_dwcolorbgsel;
        }
        public void Set_m_xusebgcolor (bool m_xusebgcolor) {
            this.qtp = m_xusebgcolor;
        }
    }
}
