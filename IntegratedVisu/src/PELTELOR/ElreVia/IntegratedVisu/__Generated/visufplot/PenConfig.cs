/*
 * Holds a pen's Color and Width as plain value fields, both zero after construction because the
 * constructor runs Reset, which runs __init. Deep copy builds a fresh instance and __MOVE copies
 * both values, so a copy shares nothing with its source. Pqr and Prb hand this structure to
 * Pen.ApplyConfig before drawing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System;
    
    public class PenConfig : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig
    {
        /// <summary>
        /// Stored as a 64-bit value, but Prb keeps only the low 32 bits: masking -16777216 with
        /// 4294967295 gives 4278190080.
        /// </summary>
        public long Color;

        public System.Int16 Width;

        public PenConfig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            this.Color = 0;
            this.Width = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
            PenConfig __deepcopyobject = new PenConfig(GlobalContext);
            __deepcopyobject.__MOVE(this, GlobalContext);
            return __deepcopyobject;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PenConfig __src = ((PenConfig)(obj));
            this.Color = __src.Color;
            this.Width = __src.Width;
        }

        /// <summary>
        /// Both flags are ignored, every call sets Color and Width back to zero, and the result is
        /// always false.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
