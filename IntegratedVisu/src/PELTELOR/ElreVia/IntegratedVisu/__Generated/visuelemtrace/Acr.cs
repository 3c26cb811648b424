/*
 * Reads one online variable as a string, registering it lazily by path. The first gcp call runs
 * fh, which registers gxj through the online manager together with ea and resumes the returned
 * variable, and later calls reuse that registration. gcp returns the variable's string value only
 * when a variable was registered and it reports IsGood; otherwise it returns an empty __IecString.
 * Construction and arm run __init, which clears the registration state, while __MOVE gives the
 * copy the same variable and element references as its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	
	public class Acr : Acs
	{
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable gxh;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
		public bool gxi;
		public bool ff;
		public string gxj;
		
		public Acr(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			arm(false, false, GlobalContext);
		}
		
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			this.gxh = null;
			this.ea = null;
			this.gxi = false;
			this.ff = false;
			this.gxj = "";
		}
		
		public override Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			Acr	__res = new Acr(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		public override void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			Acr	_source = (Acr)obj;
			
			// Copy fields from FB base class
			this.gxd = _source.gxd;
			// gxh is copied as a reference and ff is copied too, so a copy made after registration
			// reads through the same online variable and does not register its own.
			this.gxh = _source.gxh;
			this.ea = _source.ea;
			this.gxi = _source.gxi;
			this.ff = _source.ff;
			this.gxj = _source.gxj;
		}
		
		public override bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	__result = false;
			
			return __result;
		}
		
		public virtual void fh(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			if((this.ff == false))
			{ 
				// gxj counts only when it differs by reference from the NullObject constant and is
				// not empty; otherwise no variable is registered and gcp returns an empty string.
				this.gxi = ((System.Object)(this.gxj)) != (__globalContext.Visuelembase.Constants2.NullObject) && (!this.gxj.Equals(""));
				if((this.gxi != false))
				{ 
					this.gxh = __globalContext.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.ea, this.gxj, GlobalContext);
					this.gxh.Resume(GlobalContext);
				}
				
				// ff is set even when nothing was registered, so a gxj assigned after the first
				// call is ignored until __init clears ff again.
				this.ff = true;
			}
		}
		
		public override void alb(IGlobalContext GlobalContext)
		{
		}
		
		public override __IecString gcp(IGlobalContext GlobalContext)
		{
			__IecString	__result = new __IecString();
			
			this.fh(GlobalContext);
			if(((this.gxi != false) && (this.gxh.IsGood(GlobalContext) != false)))
			{ 
				__result.__MOVE(this.gxh.GetValueAsString(GlobalContext));
			}
			return __result;
		}
	}
}
