/*
 * Wraps one Mah value in the init, copy and move pattern of the generated element types. The
 * constructor runs FbInit, which calls __init to create a fresh Mah. __getDeepCopy builds a new
 * holder that way, then __MOVE replaces that fresh data with a deep copy of the source's.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ControlDataHolder {
		
		public Mah data;
		
		public ControlDataHolder(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			data = new Mah(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			ControlDataHolder vc = new ControlDataHolder(GlobalContext);
			vc.__MOVE(this, GlobalContext);
			return vc;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			ControlDataHolder f = (ControlDataHolder)obj;
			// The holder gets its own copy of data rather than a shared reference. This throws if
			// the source's data is null.
			data=(Mah)f.data.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Both flags are ignored and the result is always false.
		/// </summary>
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
