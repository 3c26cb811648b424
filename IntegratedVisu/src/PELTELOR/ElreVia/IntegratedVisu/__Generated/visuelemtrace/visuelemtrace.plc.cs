/*
 * Holds three small data classes that share one life cycle. Each constructor calls arm, which
 * ignores its flags, runs __init to set the fields and returns false. __getDeepCopy builds a fresh
 * instance that way, then lets __MOVE overwrite it from the source. Poi nests a Poo and copies it
 * deeply, Poo keeps two __IecString values, and Psi keeps one long that only __Init sets.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Poi {
		public short poj= 0 ;
		public bool pdh= false ;
		public bool pdi= false ;
		/// <summary>
		/// Never null after construction: __init creates it, and __MOVE replaces it with a deep
		/// copy, so a copied Poi never shares its Poo with the source.
		/// </summary>
		public Poo pon;
		public Poi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			// These values replace the field initializers, so a freshly built Poi has poj 1 and
			// pdh true, not 0 and false.
			poj = 1 ;
			pdh = true ;
			pdi = false ;
			pon = new Poo(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Poi __cpy = new Poi(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Poi __tmp = (Poi)obj;
			poj = __tmp.poj;
			pdh = __tmp.pdh;
			pdi = __tmp.pdi;
			pon = (Poo)  __tmp.pon.__getDeepCopy(GlobalContext);
		}

		
		
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
	}
	public class Pok {
		public const short Pol=0;
		public const short Pom=1;
		public Pok() {

		}
	}
	public class Poo {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pop;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString poq;
		public Poo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			pop = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			poq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Poo __cpy = new Poo(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Poo __tmp = (Poo)obj;
			// Copies into the strings this object already owns rather than taking the source's,
			// which relies on __init having created pop and poq first.
			pop.__MOVE(__tmp.pop);
			poq.__MOVE(__tmp.poq);
		}

		
		
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
	}
	public class Psi {
		public long psj;
		/// <summary>
		/// Unlike the other constructors this one runs no init step, so psj reads 0 until __Init is
		/// called, after which it is 500.
		/// </summary>
		public Psi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			psj = 500L ;
		}
	}
}
