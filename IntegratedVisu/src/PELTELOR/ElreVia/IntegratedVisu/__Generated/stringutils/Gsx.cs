/*
 * Declares four methods that each map one int to a char array; gsy and gtc take a parameter named
 * gsz, while gta and gtd take gtb.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils
{
	public interface Gsx
	{
		char[] gsy(int gsz, IGlobalContext GlobalContext);
		char[] gta(int gtb, IGlobalContext GlobalContext);
		char[] gtc(int gsz, IGlobalContext GlobalContext);
		char[] gtd(int gtb, IGlobalContext GlobalContext);
	}

}
