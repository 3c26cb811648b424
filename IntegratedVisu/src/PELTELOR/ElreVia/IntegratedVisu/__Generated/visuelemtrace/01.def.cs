/*
 * Defines two sets of numeric constants and several data-holder classes that share one lifecycle.
 * In every class except Rib, the context constructor calls arm, and arm calls __init to set
 * default field values. __getDeepCopy creates a new instance and fills it through __MOVE, which
 * copies value fields and deep-copies nested objects, so a copy never shares mutable members with
 * its source. Ray holds two Raz records, and Rdz holds one Reg with two IEC strings. Rib stands
 * apart, because its constructor does nothing and its default comes only from __Init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;


	/// <summary>
	/// Values for the call state (ecomplexelementcallstate) range from 0 to 9.
	/// </summary>
	public class Qzv
	{



		public const short Qzw = 0;
		public const short Qzx = 1;
		public const short Qzy = 2;
		public const short Qzz = 3;
		public const short Raa = 4;
		public const short Rab = 5;
		public const short Rac = 6;
		public const short Rad = 7;
		public const short Rae = 8;
		public const short bxc = 9;





	}


	/// <summary>
	/// Holds a pair of Raz records, mfg and mfp, which are created fresh each time __init runs.
	/// </summary>
	public class Ray
	{

		public Ray(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when GlobalContext is not a __GlobalContext,
			// even though the local is not used afterwards.
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Each call to __init, and so each call to arm, swaps in new zeroed Raz objects and
			// drops the values held before.
			this.mfg = new visuelemtrace.Raz(GlobalContext);
			this.mfp = new visuelemtrace.Raz(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor first gives the copy its own Raz objects, and __MOVE then replaces
			// them with deep copies of the source's.
			Ray structInstance = new Ray(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// obj must be a Ray whose mfg and mfp are not null, or the cast or the __getDeepCopy
			// call throws.
			Ray s = (Ray)obj;
			// Both Raz members are deep-copied, so changes to the copy do not reach the source.
			this.mfg = (visuelemtrace.Raz)s.mfg.__getDeepCopy(GlobalContext);
			this.mfp = (visuelemtrace.Raz)s.mfp.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// initRetains and inCopyCode are ignored and the result is always false, so the only
		/// effect is running __init.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}


		public Raz mfg;
		public Raz mfp;


	}


	/// <summary>
	/// A flat record of six long fields, one bool and one short, all of which __init resets to zero
	/// or false.
	/// </summary>
	public class Raz
	{

		public Raz(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// Leaves every field at its CLR default, which matches what __init would set, so
		/// __getDeepCopy can skip the arm/__init path.
		/// </summary>
		public Raz()
		{
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.rba = 0L;
			this.rbb = 0L;
			this.rbc = 0L;
			this.rbd = 0L;
			this.rbe = 0L;
			this.rbf = false;
			this.qjg = 0;
			this.rbg = 0L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Uses the parameterless constructor, so no __init runs; __MOVE then sets every field.
			Raz structInstance = new Raz();
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		/// <summary>
		/// Every field is a value type, so plain assignment gives a copy that shares nothing with
		/// s.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Raz s = (Raz)obj;
			this.rba = s.rba;
			this.rbb = s.rbb;
			this.rbc = s.rbc;
			this.rbd = s.rbd;
			this.rbe = s.rbe;
			this.rbf = s.rbf;
			this.qjg = s.qjg;
			this.rbg = s.rbg;
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public long rba;
		public long rbb;
		public long rbc;
		public long rbd;
		public long rbe;
		public bool rbf;
		public short qjg;
		public long rbg;






	}


	/// <summary>
	/// Holds a short, two flags and a nested Reg, with non-zero defaults for rea and qsq.
	/// </summary>
	public class Rdz
	{

		public Rdz(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// rea starts at 1 and qsq at true; the other fields start with their default values.
			this.rea = 1;
			this.qsq = true;
			this.qsr = false;
			this.ree = new visuelemtrace.Reg(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rdz structInstance = new Rdz(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rdz s = (Rdz)obj;
			this.rea = s.rea;
			this.qsq = s.qsq;
			this.qsr = s.qsr;
			// The Reg is deep-copied rather than shared, so later edits to the source's strings do
			// not appear in the copy.
			this.ree = (visuelemtrace.Reg)s.ree.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public short rea;
		public bool qsq;
		public bool qsr;
		public Reg ree;


	}


	/// <summary>
	/// Two constants with the values 0 and 1.
	/// </summary>
	public class Reb
	{



		public const short Rec = 0;
		public const short Red = 1;


	}


	/// <summary>
	/// Holds two IEC strings, both empty after __init.
	/// </summary>
	public class Reg
	{

		public Reg(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.reh = new __Generated.__Predefined.__IecString("");
			this.rei = new __Generated.__Predefined.__IecString("");
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor must run first, because Reg.__MOVE writes into the existing reh and
			// rei objects and would throw on null fields.
			Reg structInstance = new Reg(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Reg s = (Reg)obj;
			// The strings are copied into the existing __IecString objects, so reh and rei keep
			// their own instances.
			this.reh.__MOVE(s.reh);
			this.rei.__MOVE(s.rei);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}


		public __Generated.__Predefined.__IecString reh;

		public __Generated.__Predefined.__IecString rei;






	}


	public class Rib
	{

		/// <summary>
		/// The constructor does not call __Init, so ric stays 0 until __Init is called; __Init then
		/// sets it to 500.
		/// </summary>
		public Rib(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Rib has no arm, __getDeepCopy or __MOVE, so __Init must be called explicitly to move ric
		/// from 0 to 500.
		/// </summary>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.ric = 500L;
		}

		public long ric;




	}


}
