/*
 * Holds three IEC strings and three object references and gives them reset and copy operations.
 * Construction calls arm, which calls __init to allocate fresh strings and clear the references;
 * __getDeepCopy builds a new instance that way and then fills it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

	public class Txe {
// Orginal line VAR
		public __Predefined.__IecString txf;
// Orginal line VAR
		public __Predefined.__IecString txg;
// Orginal line VAR
		public __Predefined.__IecString txh;
// Orginal line VAR
		public visuelemsdatetimeinterfaces.Txj txi;
// Orginal line VAR
		public visuelemsdatetimeinterfaces.Tya txz;
// Orginal line VAR
		public Tyf tye;
		public Txe(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			txf = new __Predefined.__IecString();
			txg = new __Predefined.__IecString();
			txh = new __Predefined.__IecString();
			txi=null;
			txz=null;
			tye=null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __IECGlobalContext = (__GlobalContext)GlobalContext;
			Txe __deepCopyObject=new Txe(GlobalContext);
			__deepCopyObject.__MOVE(this, GlobalContext);
			return __deepCopyObject;
		}
		/// <summary>
		/// The cast throws InvalidCastException when obj is not a Txe, and a null obj fails at the
		/// first field read. Strings are copied into this instance's own string objects, while txi,
		/// txz and tye end up pointing at the same objects as the source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Txe __MOVE_TYPE = (Txe)obj;
			txf.__MOVE(__MOVE_TYPE.txf);
			txg.__MOVE(__MOVE_TYPE.txg);
			txh.__MOVE(__MOVE_TYPE.txh);
			txi=__MOVE_TYPE.txi;
			txz=__MOVE_TYPE.txz;
			tye=__MOVE_TYPE.tye;
		}
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool __CurrentMethod_arm = false;
			return __CurrentMethod_arm;
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
	} // class Txe
}
