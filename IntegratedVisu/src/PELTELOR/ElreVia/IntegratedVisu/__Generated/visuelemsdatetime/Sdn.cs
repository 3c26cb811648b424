/*
 * Holds a point gwv, two Sdp records and two Sel records. The constructor runs arm, which runs
 * __init to create all five, and __getDeepCopy gives a new instance whose members __MOVE replaces
 * with deep copies of the source's.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	#pragma warning disable 219
	public class Sdn 
	{		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gwv;
		public Sdp sdo;
		public Sdp sek;
		public Sel koc;
		public Sel kol;
				
		 		
		public Sdn (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
	__GlobalContext globalContext = (	__GlobalContext) GlobalContext;
			arm ( false, false, GlobalContext); 
	}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (	__GlobalContext)GlobalContext;
			this.gwv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.sdo = new Sdp(GlobalContext);
			this.sek = new Sdp(GlobalContext);
			this.koc = new Sel(GlobalContext);
			this.kol = new Sel(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext globalContext = (__GlobalContext) GlobalContext;
			Sdn result = new Sdn(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
	}
		public virtual void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext) {
	Sdn right = (Sdn)obj;
			// Each member is deep-copied, so the source's members must be non-null; for koc and
			// kol this yields a new Sel, which has no fields.
			this.gwv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) right.gwv.__getDeepCopy(GlobalContext);
			this.sdo = (Sdp) right.sdo.__getDeepCopy(GlobalContext);
			this.sek = (Sdp) right.sek.__getDeepCopy(GlobalContext);
			this.koc = (Sel) right.koc.__getDeepCopy(GlobalContext);
			this.kol = (Sel) right.kol.__getDeepCopy(GlobalContext);
	}
		/// <summary>
		/// crm and baj are not read; the call replaces all five members with new ones, discarding
		/// their earlier state, and returns false.
		/// </summary>
		public virtual bool arm(bool crm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext	 GlobalContext ) {
	__init(GlobalContext);
	bool result = false;
			
			return result;
	}
	}
}
