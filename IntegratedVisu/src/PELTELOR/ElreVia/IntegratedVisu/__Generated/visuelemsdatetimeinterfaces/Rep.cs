/*
 * Extends Qyp with ten members. Its qyt takes one more bool than Qyo.qyt, so the two have
 * different signatures; res accepts a Qyo. rez and rew have the same names and parameters as in
 * Rfg, and rfd and rfe return long.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces
{
	public interface Rep : visuinterfaces.Qyp
	{
		void req(bool rer, IGlobalContext GlobalContext);
		void res(Qyo ret, IGlobalContext GlobalContext);
		void reu(long pry, long prz, bool rev, IGlobalContext GlobalContext);
		void rew(bool pst, IGlobalContext GlobalContext);
		void qyt(long qyu, long qyv, bool rex, IGlobalContext GlobalContext);
		visuinterfaces.Qyr rey(IGlobalContext GlobalContext);
		void rez(bool rfa, visuinterfaces.Rfb ran, visuinterfaces.Rfc rao, IGlobalContext GlobalContext);
		long rfd(IGlobalContext GlobalContext);
		long rfe(IGlobalContext GlobalContext);
		void SetAbsoluteTimestamps(bool qxw, IGlobalContext GlobalContext);
	}

}
