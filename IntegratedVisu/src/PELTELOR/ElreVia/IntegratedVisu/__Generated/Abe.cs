/*
 * Holds two Hk objects and gives each instance, and each deep copy, its own pair. The constructor
 * runs arm, which runs __init to create fresh fsw and fsx. A deep copy builds a new Abe that way
 * and then __MOVE swaps in deep copies of the source's two objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace visuelemtrace
{
		
		/// <summary>
		/// Holds two Hk objects. Each copy of this class gets its own instances of both.
		/// </summary>
		public class Abe
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk fsw; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk fsx; 
			public Abe(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				// arm ignores both flags; calling it here runs __init, which creates both fields.
				arm( false ,  false , GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				fsw = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
				fsx = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
			}

			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abe __c = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abe(GlobalContext);
				__c.__MOVE(this, GlobalContext);
				return __c;
			}

			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abe __copysrc = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abe) obj;
				// Each field is deep-copied rather than shared, so changes to the copy leave the
				// source alone; the source's fields must not be null.
				fsw = (Hk)__copysrc.fsw.__getDeepCopy(GlobalContext);
				fsx = (Hk)__copysrc.fsx.__getDeepCopy(GlobalContext);
			}

			public virtual bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
				// The result is always false.
				bool arn = false;
				return arn;
			}
		}
}
}
