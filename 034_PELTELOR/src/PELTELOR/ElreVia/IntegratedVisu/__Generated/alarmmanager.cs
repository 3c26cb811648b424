namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	namespace alarmmanager {
		using __Predefined;

		/// <summary>
		/// gzp takes a short index, so at most 32767 non-negative positions can be addressed
		/// through it.
		/// </summary>
		public interface Afb {
			short gzi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			Afi gzj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			Afp gzp(short gzt,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			short gzu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			__Predefined.__IecString GetName(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			bool gzv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			long gzw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}

		public interface Afi {
			short gzk(short gzl,short gzm,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			short gzn(short gzl,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			short gzo(short gzl,short gzm,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	using visuelemsalarm;
	namespace visuelemsalarm {
		using __Predefined;
		using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

		/// <summary>
		/// Compares two alarm entries and returns a short, as a sort comparer would.
		/// </summary>
		public interface Adx {
			short fzt(IAlarmMetaObjectStub3 gnk,IAlarmMetaObjectStub3 gnl,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}

		public interface Aeo {
			/// <summary>
			/// The two arrays travel with short counts gwi, gwj and hcl. Implementations should not
			/// assume the counts match the array lengths.
			/// </summary>
			void gwh(short gwi,short gwj,IAlarmMetaObjectStub3[] gwk,Acq gwl,IAlarmMetaObjectStub3[] hck,short hcl,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			/// <summary>
			/// Each long array is paired with a short count and a flag, and the trailing pair of
			/// shorts follows them.
			/// </summary>
			void hcm(long[] hcn,short hco,bool hcp,long[] hcq,short hcr,bool hcs,short hct,short hcu,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			void hcv(Acr gnj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			int hcw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			IAlarmDataBlock2 hcx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	using visuelemtrace;
	namespace visuelemtrace {
		using __Predefined;

		/// <summary>
		/// Inherits the members of both Aae and Aaf. FillData and fvw each take two Gt values and
		/// report success as a bool.
		/// </summary>
		public interface Abx: Aae,Aaf {
			bool FillData(Gt ful,Gt fum,Aab fun,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			bool fvw(Gt ful,Gt fum,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
		}
	}
}
