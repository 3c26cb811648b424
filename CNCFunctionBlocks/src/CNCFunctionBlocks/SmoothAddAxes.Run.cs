/*
 * Drives Smc_smoothaddaxes to completion in its own global context, passing the smoothing part and
 * angle tolerance each cycle, and returns its output queue as a list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	static public class SmoothAddAxes
	{
		static public List<IGeoData> Run(List<IGeoData> queue, double dsmoothingpart, double dangletol, uint uiMaxIterations)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();
			var _ = new sm3cnc.Smc_smoothaddaxes(global);
			_.bexecute = true;
			_.bappend = false;
			_.poqdatain = Conversion.ConvertQueue(global, queue);
			_.nsizeoutqueue = queue.Count * 2 + 5;
			_.pbybufferoutqueue = new sm3cnc.Smc_geoinfo[_.nsizeoutqueue];

			uint uiCyc = uiMaxIterations;
			// With uiMaxIterations 0 the loop is skipped, bdone stays false and the second check
			// below throws. A block that finishes on its last allowed cycle leaves uiCyc at 0 with
			// bdone true, so the call succeeds.
			while (!_.bdone && !_.berror && uiCyc != 0)
			{
				_.dsmoothingpart = dsmoothingpart;
				_.dangletol = dangletol;
				_.__main(global);

				uiCyc--;
			}

			if (_.berror)
				throw new Exception("Error in SmoothAddAxes: #" + _.werrorid);

			if (uiCyc == 0 && !_.bdone)
				throw new Exception("SmoothAddAxes: maximum number of iterations exceeded");

			return Conversion.ConvertQueue(global, _.poqdataout);
		}
	}
}
