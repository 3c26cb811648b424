/*
 * Keeps eleven ArrayDataSource references for one object. The constructor calls arm, which only
 * runs __init to clear them all and returns false. __getDeepCopy builds a new instance that way,
 * then has __MOVE fill it from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	///<summary> 
	///             Contains info about a restart.
	///         </summary>
	public partial class Ckk // Declaration in Global Context
	{
		// Created by Cii.CreateAnimationInstances (new ArrayDataSource) for their keys, null until then.
		public visuelembase.ArrayDataSource ckl, ckm, ckn, cko, ckp, ckq, ckr, cks, ckt, cku, ckv;
		public Ckk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ckl = null;
			ckm = null;
			ckn = null;
			cko = null;
			ckp = null;
			ckq = null;
			ckr = null;
			cks = null;
			ckt = null;
			cku = null;
			ckv = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckk ret = new Ckk(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ckk typeddestinationObj = (Ckk)obj;
			// Copies the references from the argument into this instance, so the copy and the
			// source share the same ArrayDataSource objects rather than clones of them.
			ckl = typeddestinationObj.ckl;
			ckm = typeddestinationObj.ckm;
			ckn = typeddestinationObj.ckn;
			cko = typeddestinationObj.cko;
			ckp = typeddestinationObj.ckp;
			ckq = typeddestinationObj.ckq;
			ckr = typeddestinationObj.ckr;
			cks = typeddestinationObj.cks;
			ckt = typeddestinationObj.ckt;
			cku = typeddestinationObj.cku;
			ckv = typeddestinationObj.ckv;
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Every call resets all eleven sources to null, including any already assigned,
			// whatever bwz and baj are.
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}
}
