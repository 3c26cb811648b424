/*
 * Builds two composite values from visuelembase types: Pku pairs a FilledColorScheme with an
 * ElementLook, and Plc holds three Ij members. Initialize gives Pku's pair its starting values,
 * and pkz and pla hand out copies that callers can change without touching the stored pair. Both
 * classes follow the same pattern. The constructor calls arm, arm calls __init to create fresh
 * members, and __getDeepCopy builds a new instance and then uses __MOVE to replace those members
 * with deep copies of the source.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	/// <summary>
	/// Pairs an FilledColorScheme and an ElementLook from visuelembase. Both are created in __init, so they are never null
	/// after construction.
	/// </summary>
	public class Pku {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme pkv;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook pkw;
		public Pku(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			pkv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			pkw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Pku __cpy = new Pku(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pku __tmp = (Pku)obj;
			// Both members are deep-copied, so a copied Pku never shares its FilledColorScheme or ElementLook with the
			// source.
			pkv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)  __tmp.pkv.__getDeepCopy(GlobalContext);
			pkw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)  __tmp.pkw.__getDeepCopy(GlobalContext);
		}

		
		
        /// <summary>
        /// csv and baj are not read; every call re-creates both members through __init and returns
        /// false, discarding any values Initialize set.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
		/// <summary>
		/// Empty, so calling it has no effect on pkv or pkw.
		/// </summary>
		public virtual void alb( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		}
		
		
		// METHODS
		public virtual void Initialize( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			// The mask keeps only the low 32 bits as a non-negative long; for example a source
			// value of -1 would become 4294967295, while any value from 0 to 4294967295 passes
			// unchanged.
			pkv.PrimaryColor = __globalVar.Visuelembase.Constants2.ColorArgbRed & 4294967295L;
			
			// Initialize must run after construction because __init only creates empty FilledColorScheme and ElementLook
			// objects.
			pkw.Version = 1 ;
			// ValueA and ValueB start as 1 and 0; these writes go to the ElementLook already held
			// in pkw, so a copy taken earlier through pla keeps its old values.
			pkw.ValueA = 1L ;
			pkw.ValueB = 0L ;
		}
		/// <summary>
		/// Returns a copy of pkv that is two deep copies removed from the stored object, so the
		/// caller can change it freely; the objects created at the two declarations are replaced,
		/// and only the second copy is returned.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme pkz( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			copy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) pkv.__getDeepCopy(GlobalContext);
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) copy.__getDeepCopy(GlobalContext);
			return result ;
		}
		/// <summary>
		/// Works like pkz but for pkw: the returned ElementLook never aliases pkw, so later calls
		/// to Initialize do not change it and changes made to it do not reach pkw.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook pla( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			copy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) pkw.__getDeepCopy(GlobalContext);
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) copy.__getDeepCopy(GlobalContext);
			return result ;
		}
	}
	/// <summary>
	/// Holds three Ij members that are never null after construction; __MOVE replaces each with its
	/// own deep copy, so a copied Plc shares none of them with its source.
	/// </summary>
	public class Plc {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij pld;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij ple;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij plf;
		public Plc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			pld = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
			ple = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
			plf = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Plc __cpy = new Plc(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Plc __tmp = (Plc)obj;
			pld = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)  __tmp.pld.__getDeepCopy(GlobalContext);
			ple = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)  __tmp.ple.__getDeepCopy(GlobalContext);
			plf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ij)  __tmp.plf.__getDeepCopy(GlobalContext);
		}

		
		
        /// <summary>
        /// Ignores both flags and returns false; calling it again replaces pld, ple and plf with
        /// new objects.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}					
	}
}
