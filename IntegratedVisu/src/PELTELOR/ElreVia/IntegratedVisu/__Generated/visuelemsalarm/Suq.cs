/*
 * Declares twelve members, each ending in the global context. Three parameterless methods return
 * an __IecString and three void methods take one. The rest return short or bool, or take a short
 * or an ITypedValue. sut has the same name and signature as the sut method of Sza.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public interface Suq
	{
		void sur(short sus, IGlobalContext GlobalContext);
		short sut(IGlobalContext GlobalContext);
		bool suu(IGlobalContext GlobalContext);
		void suv(IGlobalContext GlobalContext);
		__Predefined.__IecString suw(IGlobalContext GlobalContext);
		void sux(__Predefined.__IecString suy, IGlobalContext GlobalContext);
		void suz(__Predefined.__IecString sva, IGlobalContext GlobalContext);
		bool svb(IGlobalContext GlobalContext);
		void svc(ITypedValue svd, IGlobalContext GlobalContext);
		void sve(__Predefined.__IecString svf, IGlobalContext GlobalContext);
		__Predefined.__IecString svg(IGlobalContext GlobalContext);
		__Predefined.__IecString svh(IGlobalContext GlobalContext);
	}

}
