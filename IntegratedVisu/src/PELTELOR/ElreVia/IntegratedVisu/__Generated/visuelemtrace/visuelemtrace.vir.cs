/*
 * Defines Pli, which owns two Plj records, and Plj, a flat record of six long fields, one bool and
 * one short that all start at zero or false. A deep copy of Pli copies both Plj values field by
 * field, so the copy shares no state with its source.
 */
using System.Diagnostics;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pli {
		public Plj kvi;
		public Plj kvr;
		public Pli(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			// kvi and kvr are separate objects from the start, so writing to one never changes the
			// other.
			kvi = new Plj(GlobalContext);
			kvr = new Plj(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Pli __cpy = new Pli(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pli __tmp = (Pli)obj;
			kvi = (Plj)  __tmp.kvi.__getDeepCopy(GlobalContext);
			kvr = (Plj)  __tmp.kvr.__getDeepCopy(GlobalContext);
		}

		
		
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
	}
	public class Plj {
		public long plk = 0L;
		public long pll = 0L;
		public long plm = 0L;
		public long pln = 0L;
		public long plo = 0L;
		public bool plp = false;
		public short otv = 0;
		public long plq = 0L;
		public Plj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		/// <summary>
		/// Skips arm and __init; the field initializers already give zero and false, and
		/// __getDeepCopy uses it because __MOVE then overwrites every field.
		/// </summary>
		public Plj() {
		}
		public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			plk = 0L ;
			pll = 0L ;
			plm = 0L ;
			pln = 0L ;
			plo = 0L ;
			plp = false ;
			otv = 0 ;
			plq = 0L ;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Plj __cpy = new Plj();
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		/// <summary>
		/// Copies all eight fields by value; a field added to Plj must also be added here, or deep
		/// copies will leave it at its default.
		/// </summary>
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plj __tmp = (Plj)obj;
			plk = __tmp.plk;
			pll = __tmp.pll;
			plm = __tmp.plm;
			pln = __tmp.pln;
			plo = __tmp.plo;
			plp = __tmp.plp;
			otv = __tmp.otv;
			plq = __tmp.plq;
		}

		
		
        /// <summary>
        /// Resets every field to zero or false through __init and returns false; csv and baj are
        /// unused.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
	}
}
