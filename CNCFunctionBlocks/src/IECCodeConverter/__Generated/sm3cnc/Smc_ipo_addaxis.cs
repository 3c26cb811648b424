/*
 * Holds one double and two flags, with a reset to zero and false and a field-by-field copy between
 * instances.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Smc_ipo_addaxis : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy
	{
		public Smc_ipo_addaxis(IGlobalContext globalContext)
		{
			var UNUSED = (__GlobalContext)globalContext;
			// FB_Init only calls __init, so this constructor sets all three fields to zero or
			// false.
			this.FB_Init(bInitRetains: false, bInCopyCode: false, globalContext: globalContext);
		}

		/// <summary>
		/// Fields keep C# defaults, which equal the __init values, so the result matches the other
		/// constructor.
		/// </summary>
		public Smc_ipo_addaxis()
		{
		}

		public double dval;

		public bool bactive;

		public bool bsprofile;

		public virtual void __init(IGlobalContext globalContext)
		{
			var UNUSED = (__GlobalContext)globalContext;
			this.dval = 0.0;
			this.bactive = false;
			this.bsprofile = false;
		}

		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			var UNUSED = (__GlobalContext)globalContext;
			// The copy starts empty and __MOVE overwrites all three fields.
			Smc_ipo_addaxis copy = new Smc_ipo_addaxis();
			copy.__MOVE(this, globalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			// The cast throws if obj is not an Smc_ipo_addaxis.
			Smc_ipo_addaxis other = (Smc_ipo_addaxis)obj;
			this.dval = other.dval;
			this.bactive = other.bactive;
			this.bsprofile = other.bsprofile;
		}

		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
		{
			this.__init(globalContext);
			return false;
		}
	}
}
