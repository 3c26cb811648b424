namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	public class Cpe // Declaration in Global Context
	{
		public Cpe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             FALSE, if the subelement has not processed, yet
		///         </summary>
		public bool cpf; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cpf = false;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Cpe ret = new Cpe(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Cpe typeddestinationObj = (Cpe)obj;
			cpf = typeddestinationObj.cpf;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
		///<summary> 
		///             Automatically call after ctor call.
		///         </summary>
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             Resets cell data elements.
		///         </summary>
		public virtual void gv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// FALSE, if the subelement has not processed, yet
			cpf = false;
			// The processed flag is cleared before the state variables are reset. Overrides of
			// cpi, such as the one in Coz, also clear offsets and the centre flag.
			cpi(GlobalContext);
		}
		///<summary> 
		///             Returns TRUE if subelement requires adjustment,  else otherwise
		///         </summary>
		public virtual bool cph(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool return__ = false;
			bool bvz = false;
			// Should be returned TRUE if this is a new subelement which is not in the
			// correct order at all
			bvz = cpf;
			// The result is simply the processed flag. After gv it is false until something sets
			// cpf again.
			return__ = bvz;
			return return__;
		}
		///<summary> 
		///             Resets only state variables
		///         </summary>
		public virtual void cpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		///<summary> 
		///             This method is invoked, when the container gets an event.
		///             DynElem sets an ID which specifies which attribute has to be modified within the
			///             system
		///         </summary>
		public virtual void cpj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
}
