/*
 * Declares two state objects whose constructors call arm, which runs __init to reset every field
 * and then returns false. Pti resets its three arrays to null and its short and flag to zero,
 * while Ptr sets pts to 1 and ptt to 2. __getDeepCopy builds a fresh instance, then __MOVE
 * overwrites that instance's fields from the source.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    // totally auto generated file. Do not change it.
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
	public class Pti
	{
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] ptj;
		public float[] ptk;
		public bool[] ptl;
		public short ptm;
		public bool ptn;
		public Pti(IGlobalContext GlobalContext)
		{
			var g = ((__GlobalContext)GlobalContext);
			arm(false, false, GlobalContext);
		}	public virtual void __init(IGlobalContext GlobalContext) {
               // Throws InvalidCastException if the context is not a __GlobalContext.
               var g = ((__GlobalContext)GlobalContext);
ptj = null;
ptk = null;
ptl = null;
ptm=(short)0;
ptn=false;
    }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			       var g = ((__GlobalContext)GlobalContext);
// The constructor resets the new object first, so __MOVE must copy every field for the copy to
// match the source.
Pti newObj=new Pti(GlobalContext);
newObj.__MOVE(this, GlobalContext);
			return newObj;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Pti __obj = (Pti)obj;
// Only array references are copied, so the copy and the source share the same ptj, ptk and ptl
// arrays.
ptj = (PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[])__obj.ptj;
ptk = (System.Single[])__obj.ptk;
ptl = (System.Boolean[])__obj.ptl;
ptm = __obj.ptm;
ptn = __obj.ptn;
		}

		public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			var act_ccnx=false;
			return act_ccnx; 
		}
	}
	public class Ptr
	{
		public int pts;
		public int ptt;
		public Ptr(IGlobalContext GlobalContext)
		{
			var g = ((__GlobalContext)GlobalContext);
			arm(false, false, GlobalContext);
		}
        /// <summary>
        /// Leaves pts and ptt at 0; __getDeepCopy uses this constructor because __MOVE then
        /// overwrites both fields.
        /// </summary>
        public Ptr()
        {
        }
      public virtual void __init(IGlobalContext GlobalContext) {
               var g = ((__GlobalContext)GlobalContext);
pts=(int)1;
ptt=(int)2;
    }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			       var g = ((__GlobalContext)GlobalContext);
Ptr newObj=new Ptr();
newObj.__MOVE(this, GlobalContext);
			return newObj;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Ptr __obj = (Ptr)obj;
pts = __obj.pts;
ptt = __obj.ptt;
		}

		public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			var act_ccny=false;
			return act_ccny; 
		}
	}
}
