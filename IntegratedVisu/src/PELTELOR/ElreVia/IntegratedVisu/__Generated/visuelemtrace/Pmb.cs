/*
 * Builds error text from the code in pmh.onz and hands it out one entry at a time. GetErrorCount2
 * rebuilds the list: it clears pmf. If the code differs from ErrorCode0 and is accepted, it writes
 * one message into pme[0] and sets pmf to 1. GetFirstError rewinds the read cursor pmg, and
 * GetNextError returns entries until pmg reaches pmf, so a count call has to come first.
 */
using System.Diagnostics;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pmb : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] pme;
		/// <summary>
		/// Number of messages stored by the last GetErrorCount2 call; each call leaves it at 0 or
		/// 1.
		/// </summary>
		public short pmf = 0;
		/// <summary>
		/// Read cursor for GetNextError; GetFirstError sets it back to 0.
		/// </summary>
		public short pmg = 0;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Oon pmh;
		public Pmb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			pme = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_9(new int[] {1}, GlobalContext);
			pme[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			
			pmf = 0 ;
			pmg = 0 ;
			
			pmh = new PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Oon(GlobalContext);
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Pmb __cpy = new Pmb(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pmb __tmp = (Pmb)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__tmp.pme, pme, GlobalContext);
			pmf = __tmp.pmf;
			pmg = __tmp.pmg;
			pmh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Oon)  __tmp.pmh.__getDeepCopy(GlobalContext);
		}

		
		
        /// <summary>
        /// Rebuilds every field through __init and returns false.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}				
		
        public virtual void alb( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		}

		// METHODS
		public virtual string GetFirstError( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			string pej = "" ;

			pmg = 0 ;

			pej = GetNextError( GlobalContext ) ;

			return pej ;
		}
		public virtual short GetErrorCount2( PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IErrorChecker onm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			short pej = 0;
			bool showError = false;
			
			pmf = 0 ;
			
			if ((__globalVar.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 != pmh.onz)) {
				
				showError = true ;
				
				// When onm is not the NullObject constant, its IsErrorToVisualize decides;
				// otherwise any code other than ErrorCode0 is shown.
				if (((object)onm != __globalVar.Visuelembase.Constants2.NullObject)) {
					
					showError = onm.IsErrorToVisualize( pmh.onz, GlobalContext ) ;
					
				}
				
				if (showError) {
					
					// Code 30440 takes a fixed predefined text; any other code becomes "Error
					// <code> occurred.".
					if ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(30440) == pmh.onz)) {
						pme[pmf].__MOVE(__GlobalContext.__lit69);
					} else {
						pme[pmf].__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("Error ", PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_STRING( pmh.onz)), " occurred."));
					}
					
					pmf++;
				}
			}
			
			pej = pmf ;
			
			return pej ;
		}
		public virtual string GetNextError( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			string pej = "" ;

			// Past the stored count, an empty string is returned and the cursor stays where it is.
			if ((pmg < pmf)) {
				
				pej = pme[pmg].GetString();
				
				pmg++;
			} else {
				
				pej = "" ;
			}
			
			return pej ;
		}
		public virtual short GetErrorCount( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			short pej = 0;

			pej = GetErrorCount2(null, GlobalContext ) ;

			return pej ;
		}
	}
}
