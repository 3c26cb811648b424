/*
 * Groups a Kind code with a RangeBounds Header and a DateTimeElement4 Footer, using the same life
 * cycle as the record classes: the constructor resets through __init, and __getDeepCopy builds a
 * fresh instance that __MOVE then overwrites.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class DateTimeBinding
	{
		public short Kind;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.RangeBounds Header;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement4 Footer;
		public DateTimeBinding(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Kind = 0;
			Header = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.RangeBounds(GlobalContext);
			// Each __init builds new Header and Footer objects, so Reset discards the previous
			// ones rather than clearing them.
			Footer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement4(GlobalContext);
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			DateTimeBinding __result = new DateTimeBinding(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeBinding __local = (DateTimeBinding)obj;
			Kind = __local.Kind;
			// Header and Footer take what the source's nested __getDeepCopy calls return instead
			// of the source references; only Kind is copied directly.
			Header = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.RangeBounds)__local.Header.__getDeepCopy(GlobalContext);
			Footer = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime.DateTimeElement4)__local.Footer.__getDeepCopy(GlobalContext);
		} //__MOVE;
		/// <summary>
		/// Ignores both flags; always reinitialises and returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //DateTimeBinding;
} //Namespace;
