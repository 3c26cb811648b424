/*
 * Converts the input list into a queue in a fresh global context. Smc_smoothpath is then called
 * each cycle with mode, edge distance, angle tolerance and minimum curvature radius until it is
 * done, fails or runs out of cycles. The result is read from its output queue.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	static public class SmoothPath
	{
		static public List<IGeoData> Run(List<IGeoData> queue, double dEdgeDistance, double dAngleTol, short eMode, double dMinimumCurvatureRadius, uint uiMaxIterations)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();
			var _ = new sm3cnc.Smc_smoothpath(global);
			_.bexecute = true;
			_.bappend = false;
			_.poqdatain = Conversion.ConvertQueue(global, queue);
			// The output buffer gets twice the input count plus 5 slots, so 10 input elements give
			// 25.
			_.nsizeoutqueue = queue.Count * 2 + 5;
			_.pbybufferoutqueue = new sm3cnc.Smc_geoinfo[_.nsizeoutqueue];

			uint uiCyc = uiMaxIterations;
			while (!_.bdone && !_.berror && uiCyc != 0)
			{
				_.emode = eMode;
				_.dedgedistance = dEdgeDistance;
				_.dangletol = dAngleTol;
				_.dminimumcurvatureradius = dMinimumCurvatureRadius;
				_.__main(global);

				uiCyc--;
			}

			// Error is checked before the cycle limit, so a block that fails on its last cycle
			// reports its error id rather than the iteration message.
			if (_.berror)
				throw new Exception("Error in SmoothPath: #" + _.werrorid);

			if (uiCyc == 0 && !_.bdone)
				throw new Exception("SmoothPath: maximum number of iterations exceeded");

			return Conversion.ConvertQueue(global, _.poqdataout);
		}
	}
}
