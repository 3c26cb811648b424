/*
 * Declares two interfaces for the generated alarm code. Afi has three methods that each take one
 * or two shorts plus the global context and return a short. Adx compares two alarm entries. The
 * visuelemtrace namespace declares nothing.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	namespace alarmmanager {
		using __Predefined;

		public interface Afi {
			short gzk(short gzl,short gzm,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			short gzn(short gzl,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
			/// <summary>
			/// gzk and gzo have the same signature, so swapping them in an implementation still
			/// compiles.
			/// </summary>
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
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	using visuelemtrace;
	namespace visuelemtrace {
		using __Predefined;
	}
}
