/*
 * Declares Aeo, an interface of alarm-table members. gwh takes two IAlarmMetaObjectStub3 arrays
 * with shorts, hcm takes two long arrays with shorts and flags, hcv takes an Acr, hcw returns an
 * int and hcx an IAlarmDataBlock2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using visuelemsalarm;
namespace visuelemsalarm
{
		using __Predefined;
		using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

		public interface Aeo {
			void gwh(short gwi,short gwj,IAlarmMetaObjectStub3[] gwk,Acq gwl,IAlarmMetaObjectStub3[] hck,short hcl,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			void hcm(long[] hcn,short hco,bool hcp,long[] hcq,short hcr,bool hcs,short hct,short hcu,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			void hcv(Acr gnj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			int hcw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			IAlarmDataBlock2 hcx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
}
}
