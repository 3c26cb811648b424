/*
 * Holds an array of visual elements, an array of shorts and a short value, and lets them be reset
 * and copied. Construction calls arm, which resets all three fields through __init and returns
 * false. __getDeepCopy builds a fresh instance and then runs __MOVE on it, which copies the field
 * references. The copy therefore shares both arrays with its source instead of duplicating them.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
    public class Hme
    {
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
        public short[] hmf;
        public short wn;
        public Hme(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextValue = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }
        // INIT
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextValue = (__GlobalContext)GlobalContext;
            this.ahx = null;
            this.hmf = null;
            this.wn = 0;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextValue = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hme Variable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hme(GlobalContext);
            Variable.__MOVE(this, GlobalContext);
            return Variable;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not an Hme, and a null obj fails on
            // the next line.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hme Variable = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Hme)obj;
            this.ahx = Variable.ahx;
            this.hmf = Variable.hmf;
            this.wn = Variable.wn;
        }
        /// <summary>
        /// Always clears all three fields to null or zero and returns false.
        /// </summary>
        public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool arm = false;
            return arm;
        }
    }
}
