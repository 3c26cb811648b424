/*
 * Holds a short and an Ey reference that are reset to zero and the global context's
 * Visuelembase.Ct.zj value; deep copies build a fresh instance, then overwrite both fields through
 * __MOVE.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Kti
	{
		
		public short ktj;
		
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey ktk;
		
		public Kti(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			this.ktj = 0;
			this.ktk = f.Visuelembase.Ct.zj;
		}
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			Kti n = new Kti(GlobalContext);
			// ktk is copied as a reference, so the copy and the original point at the same Ey
			// object.
			n.__MOVE(this, GlobalContext);
			return n;
		}
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A non-Kti argument makes this cast throw InvalidCastException.
			Kti f = (Kti)obj;
			this.ktj = f.ktj;
			this.ktk = f.ktk;
		}
		
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Both flags are ignored; the only effect is resetting the fields, and the result is
			// always false.
			this.__init(GlobalContext);
			bool Result = false;
			return Result;
		}
	}
}
