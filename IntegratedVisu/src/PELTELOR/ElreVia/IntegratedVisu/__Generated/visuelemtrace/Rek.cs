/*
 * Rek holds three __IecString values and three references. arm runs __init, which creates the
 * strings and sets the references to null. __getDeepCopy builds a new Rek before __MOVE copies
 * into it.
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

	public class Rek
	{

		public Rek(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.rel = new __Generated.__Predefined.__IecString();
			this.rem = new __Generated.__Predefined.__IecString();
			this.ren = new __Generated.__Predefined.__IecString();
			this.reo = null;
			this.rff = null;
			this.rfk = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The new Rek must come from this constructor, because __MOVE copies into rel, rem and
			// ren, which only __init creates.
			Rek structInstance = new Rek(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// obj must be a Rek, or the cast throws InvalidCastException.
			Rek s = (Rek)obj;
			this.rel.__MOVE(s.rel);
			this.rem.__MOVE(s.rem);
			this.ren.__MOVE(s.ren);
			// reo, rff and rfk are copied by reference and are shared with the source; the three
			// strings are copied by value.
			this.reo = s.reo;
			this.rff = s.rff;
			this.rfk = s.rfk;
		}

		/// <summary>
		/// Always returns false. On a live instance it drops the old strings and the three
		/// references.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}


		public __Generated.__Predefined.__IecString rel;

		public __Generated.__Predefined.__IecString rem;

		public __Generated.__Predefined.__IecString ren;

		/// <summary>
		/// reo, rff and rfk stay null until they are assigned from outside or copied in by __MOVE.
		/// </summary>
		public visuelemsdatetimeinterfaces.Rep reo;

		public visuelemsdatetimeinterfaces.Rfg rff;

		public visuelemtrace.Rfl rfk;






	}
}
