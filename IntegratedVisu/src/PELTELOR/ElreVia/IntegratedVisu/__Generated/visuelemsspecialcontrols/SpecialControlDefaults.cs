/*
 * Holds the shared EmptyName string. The constructor does nothing, so EmptyName stays null until
 * __Init runs. PaintContent in SpecialControlElement2 reads it as its default name, so __Init must
 * run before PaintContent reads it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class SpecialControlDefaults
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyName;
		public SpecialControlDefaults(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		} //constructor;
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __FileScope = (__GlobalContext)GlobalContext;
			EmptyName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		} //__Init;
	} //SpecialControlDefaults;
} //Namespace;
