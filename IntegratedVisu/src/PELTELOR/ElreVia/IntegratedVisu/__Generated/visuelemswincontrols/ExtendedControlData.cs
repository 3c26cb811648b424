/*
 * Extends Mad with one short, additionalValue, which __init resets to zero after running Mad's
 * reset. The constructor runs the base constructor and then FbInit, which calls __init and returns
 * false. __getDeepCopy builds a new instance and lets __MOVE copy cs, ifg and additionalValue from
 * the source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ExtendedControlData : Mad {
		
		public short additionalValue;
		
		public ExtendedControlData(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			FbInit(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext)GlobalContext;
			additionalValue = 0;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext)GlobalContext;
			ExtendedControlData vc = new ExtendedControlData(GlobalContext);
			vc.__MOVE(this, GlobalContext);
			return vc;
		}
		
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			ExtendedControlData f = (ExtendedControlData)obj;
			cs=f.cs;
			ifg=f.ifg;
			additionalValue=f.additionalValue;
		}
		
		public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) {
			// Both flags are ignored, so this call only resets the state.
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
