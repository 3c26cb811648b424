namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
	using System.Diagnostics.CodeAnalysis;

	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3error;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3error_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3fb;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3fb_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3off;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3off_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rotpal;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rotpal_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3shm;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3shm_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3sl;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3sl_1_2_16_0;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3syserr;
	using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3syserr_1_2_16_0;
	
	
	public partial class __GlobalContext:IGlobalContext3
	{
		#region Function/FB Definitions
		
		public partial class __Sm3error
			{
			}
		#endregion
	}
}
