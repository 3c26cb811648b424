/*
 * Holds one boolean flag that arm resets to false, with copying done through __MOVE.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Iyk {
		public bool iyl;
		public Iyk(IGlobalContext GlobalContext){
			__GlobalContext GlobalContextP = (__GlobalContext)GlobalContext;
			// Construction goes through arm, so it shares the same reset path; the false result is
			// discarded.
			arm(false,false,GlobalContext);
		}
		public Iyk(){
		}
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext GlobalContextP = (__GlobalContext)GlobalContext;
			this.iyl = false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext GlobalContextP = (__GlobalContext)GlobalContext;
			// The parameterless constructor skips the reset, so the copy's state comes only from
			// __MOVE.
			Iyk localVar = new Iyk();
			localVar.__MOVE(this,GlobalContext);
			return localVar;
		}
		public virtual void __MOVE(Object obj,IGlobalContext GlobalContext){
			// Throws InvalidCastException if obj is not an Iyk.
			Iyk localVar = (Iyk)obj;
			this.iyl = localVar.iyl;
		}
		public virtual bool arm(bool dbd,bool baj,IGlobalContext GlobalContext){
			// dbd and baj are unused; arm only resets iyl and returns false.
			this.__init(GlobalContext);
			bool localVarRet = false;
			return localVarRet;
		}
	}
}
