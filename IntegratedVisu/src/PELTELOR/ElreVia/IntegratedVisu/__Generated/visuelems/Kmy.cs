/*
 * Holds two numeric fields that arm and __init reset to zero, and that __getDeepCopy copies into a
 * new instance through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Kmy
	{
		/// <summary>
		/// Zeroes both fields via arm, whose arguments are unused; its result is discarded.
		/// </summary>
		public Kmy(IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedContext = ((__GlobalContext)(GlobalContext));
			this.arm(false, false, GlobalContext);
		}
		public Kmy()
		{
		}
		public short kmz;
		public long agu;
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedContext = ((__GlobalContext)(GlobalContext));
			this.kmz = 0;
			this.agu = 0L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __CastedContext = ((__GlobalContext)(GlobalContext));
			Kmy __Copy = new Kmy();
			__Copy.__MOVE(this, GlobalContext);
			return __Copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not a Kmy.
			Kmy __Source = ((Kmy)(obj));
			this.kmz = __Source.kmz;
			this.agu = __Source.agu;
		}
		/// <summary>
		/// Always returns false after resetting the fields.
		/// </summary>
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __Result = false;
			return __Result;
		}
	}
}
