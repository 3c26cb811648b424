/*
 * Holds three BoolVariable references, laid out like Tcr with one slot fewer. The constructor
 * reaches __init through arm, so all three start null. __getDeepCopy creates a fresh Tcx, whose
 * fields are null, then __MOVE overwrites each field from the source. The result is a new object
 * that refers to the same targets. Tcp keeps one Tcx and copies it along this path.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Three Fj references, all null after construction or arm.
	/// </summary>
	public  class Tcx
	{
		public Tcx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// arm does not read its flags; it only runs __init, which nulls tcy, tcz and tda.
			arm(false, false, GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tcy;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tcz;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tda;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tcy=(null);
			tcz=(null);
			tda=(null);
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Tcx res = new Tcx(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// References are shared, not copied, so both instances refer to the same Fj objects.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// A non-Tcx obj makes this cast throw; a null obj fails on the first field read
			// instead.
			Tcx localObj = (Tcx)(obj);
			tcy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tcy);
			tcz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tcz);
			tda = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tda);
		}

		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Calling arm on a live instance clears all three references; the result is always
			// false.
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
