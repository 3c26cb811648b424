/*
 * Holds six long, two short and one bool value as a plain record; __init sets all of them to zero
 * or false, and the context constructor reaches __init through arm. __getDeepCopy uses the
 * parameterless constructor, which skips arm, and then overwrites every field through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Str
	{
		public Str(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):this()
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}
		public Str()
		{
		}

		public long sts;
		public long stt;
		public long stu;
		public long stv;
		public long stw;
		public bool stx;
		public short sgc;
		public long sty;
		public short stz;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			sts=(0);
			stt=(0);
			stu=(0);
			stv=(0);
			stw=(0);
			stx=(false);
			sgc=(0);
			sty=(0);
			stz=(0);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Str res = new Str();
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// Copies each of the nine fields from obj by value; obj is cast to Str, so passing any
		/// other type throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Str localObj = (Str)(obj);
			sts = localObj.sts;
			stt = localObj.stt;
			stu = localObj.stu;
			stv = localObj.stv;
			stw = localObj.stw;
			stx = localObj.stx;
			sgc = localObj.sgc;
			sty = localObj.sty;
			stz = localObj.stz;
		}

		/// <summary>
		/// Ignores both flags, resets every field through __init and returns false.
		/// </summary>
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
