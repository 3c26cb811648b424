/*
 * Declares Afb, an interface of seven methods in the alarmmanager namespace. Each method takes
 * only the global context except gzp, which also takes a short, and GetName returns an IEC string.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace alarmmanager
{
		using __Predefined;

		public interface Afb {
			short gzi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			Afi gzj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			Afp gzp(short gzt,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			short gzu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			__Predefined.__IecString GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			bool gzv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			long gzw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
}
}
