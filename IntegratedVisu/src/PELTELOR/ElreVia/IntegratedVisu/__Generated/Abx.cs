/*
 * Declares Abx, an interface extending Aae and Aaf whose two methods each take two ElementBase2
 * values and return bool.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using visuelemtrace;
namespace visuelemtrace
{
		using __Predefined;

		public interface Abx: Aae,Aaf {
			bool FillData(ElementBase2 ful,ElementBase2 fum,Aab fun,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			bool fvw(ElementBase2 ful,ElementBase2 fum,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
}
}
