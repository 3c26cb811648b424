/*
 * Holds a ValueBinding reference, opb, and a long, opc, the same shape as Lcd. The constructor
 * runs arm, which calls __init to clear opb and zero opc. __getDeepCopy makes a fresh instance
 * that __MOVE fills from the source.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor {

	public class Opa {
		public ValueBinding opb;
		public long opc;
		public Opa (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			arm(false,false,GlobalContext);
		}


		public virtual void __init (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			opb = null;
			opc =  (long)0;
		}


		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    __GlobalContext context = (__GlobalContext) GlobalContext;
			Opa copy = new Opa(GlobalContext);
			copy.__MOVE(this,GlobalContext);
			return copy;
		}


		/// <summary>
		/// opb is a shared reference; the copy points at the same object.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Throws InvalidCastException for another type; a null obj fails on the first field
			// read.
			Opa source = (Opa) obj;
			opb = source.opb;
			opc = (long)source.opc;
		}


		/// <summary>
		/// dfq and baj are ignored. result is false before and after __init, so the order of those
		/// two lines does not matter.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		    bool result = false;
			__init(GlobalContext);

			return result;

		}
	}
}
