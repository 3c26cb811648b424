/*
 * Wraps one IEC string, Text, in the same life cycle as the other records: the constructor resets
 * through __init, and __getDeepCopy builds a fresh instance that __MOVE then fills from the
 * source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class SpecialControlText
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
		public SpecialControlText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		} //constructor;
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			// Each __init builds a new __IecString from a literal, so Reset replaces the string
			// object instead of clearing it.
			Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		} //__init;
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			SpecialControlText __result = new SpecialControlText(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		} //__getDeepCopy;
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			SpecialControlText __local = (SpecialControlText)obj;
			// The source string is moved into this object's existing Text instance rather than
			// assigned, so Text keeps the instance from __init.
			Text.__MOVE(__local.Text);
		} //__MOVE;
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		} //Reset;
	} //SpecialControlText;
} //Namespace;
