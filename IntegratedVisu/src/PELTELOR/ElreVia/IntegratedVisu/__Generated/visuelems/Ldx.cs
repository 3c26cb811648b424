/*
 * Holds one Boolean, ldy, that can be reset to false and copied between instances; the context
 * constructor resets it through arm, and __getDeepCopy fills a fresh instance through __MOVE.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public  class Ldx
	{
		public  Boolean ldy;
		public Ldx (IGlobalContext GlobalContext)
		{
			__GlobalContext gc = (__GlobalContext) GlobalContext;
			this.arm (false, false, GlobalContext);
		}
		public Ldx ()
		{
		}
		public virtual void __init (IGlobalContext GlobalContext)
		{
			__GlobalContext gc = (__GlobalContext) GlobalContext;
			this.ldy = false;
		}
		public virtual Object __getDeepCopy (IGlobalContext GlobalContext)
		{
			__GlobalContext gc = (__GlobalContext) GlobalContext;
			
			// The parameterless constructor skips __init, so __MOVE alone supplies ldy.
			Ldx __targetcopy = new Ldx ();
			
			__targetcopy.__MOVE (this, GlobalContext);
			return __targetcopy;
		}
		public virtual void __MOVE (Object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not an Ldx.
			Ldx gob = (Ldx) obj;
			this.ldy = gob.ldy;
		}
		/// <summary>
		/// Ignores dtl and baj; every call resets ldy to false and returns false.
		/// </summary>
		public virtual Boolean arm (Boolean dtl, Boolean baj, IGlobalContext GlobalContext)
		{
			this.__init (GlobalContext);
			Boolean __result = false;
			return __result;
		}
	}
	//End of class Ldx
}
//End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
