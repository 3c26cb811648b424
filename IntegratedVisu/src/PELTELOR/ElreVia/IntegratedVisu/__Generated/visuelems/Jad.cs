/*
 * Holds a short and a long that start at zero; the context constructor zeroes them through arm and
 * __init, and __getDeepCopy copies both into a blank instance through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Jad {
		public short jae;
		public long agu;
		public Jad(IGlobalContext GlobalContext) {
			__GlobalContext GC = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public Jad() {}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext GC=(__GlobalContext)GlobalContext;
			jae=((short)(0));
			agu=((long)(0L));
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext GC=(__GlobalContext)GlobalContext;
			Jad _res=new Jad();
			_res.__MOVE(this,GlobalContext);
			return _res;
		}
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			// The cast throws InvalidCastException when obj is not a Jad.
			Jad o=(Jad)obj;
			this.jae=o.jae;
			this.agu=o.agu;
		}
		/// <summary>
		/// Both flags are ignored; the call only zeroes the fields and returns false.
		/// </summary>
		public virtual bool arm(bool dbd, bool baj, IGlobalContext GlobalContext){
			__init(GlobalContext);
			bool _FUNCTION_RES=false;
			return _FUNCTION_RES;
		}
	}
}
