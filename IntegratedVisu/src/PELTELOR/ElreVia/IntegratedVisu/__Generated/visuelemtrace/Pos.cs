/*
 * Pos keeps three __IecString values and three references, and arm resets all six through __init.
 * __getDeepCopy builds a new Pos, and __MOVE then copies the string contents into the new strings
 * while sharing the three references with the source.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pos {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pot;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pou;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pov;
		/// <summary>
		/// pow, ppn and pps start as null and are shared by reference in __MOVE, unlike the three
		/// strings, whose content is copied.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Pox pow;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces.Ppo ppn;
		public Ppt pps;
		public Pos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			pot = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			pou = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			pov = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			pow = null ;
			
			ppn = null ;
			
			pps = null ;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			// This constructor runs __init, which creates the three strings that __MOVE copies
			// into. Without them, pot.__MOVE would throw NullReferenceException.
			Pos __cpy = new Pos(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// obj must be a Pos, or the cast throws InvalidCastException.
			Pos __tmp = (Pos)obj;
			pot.__MOVE(__tmp.pot);
			pou.__MOVE(__tmp.pou);
			pov.__MOVE(__tmp.pov);
			pow = __tmp.pow;
			ppn = __tmp.ppn;
			pps = __tmp.pps;
		}

		
		
        /// <summary>
        /// Always returns false. On a live instance it replaces pot, pou and pov with new strings
        /// and sets pow, ppn and pps back to null.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}				
		
        public virtual void alb( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		}
	}
}
