/*
 * Holds a short, an OnlineVariableValue reference and a long, whose defaults are set by __init.
 * The constructor reaches __init through arm. __getDeepCopy builds a defaulted instance and then
 * overwrites all three fields through __MOVE, so the copy ends up equal to its source.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System.Linq;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    public class Xva
    {
        public short xvb;
        public global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue xvf;
        public long xvg;
        public Xva(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.xvb = (short)0;
            this.xvf = null;
            // The literal fits the uint range, so it is typed uint and widened to long without any
            // change of value.
            this.xvg = (long)4294909984;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Xva __tmp = new Xva(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Xva src = (Xva)obj;
            this.xvb = src.xvb;
            // xvf is shared by reference between the source and the copy.
            this.xvf = src.xvf;
            this.xvg = src.xvg;
        }
        /// <summary>
        /// Both flags are ignored and the result is always false; the only effect is that every
        /// field is reset.
        /// </summary>
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
