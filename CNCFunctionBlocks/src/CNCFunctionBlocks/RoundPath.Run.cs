/*
 * Runs the sm3cnc Smc_roundpath block to completion on a list of geo elements. The list is
 * converted into an input queue inside a fresh global context. The block is then called once per
 * cycle with the radius and angle tolerance until it sets done or error or the cycle budget is
 * used up. Its output queue is converted back into a list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	static public class RoundPath
	{
		static public List<IGeoData> Run(IList<IGeoData> queue, double dRadius, double dAngleTol, uint uiMaxIterations)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();
			var _ = new sm3cnc.Smc_roundpath(global);
			_.bexecute = true;
			_.bappend = false;
			_.poqdatain = Conversion.ConvertQueue(global, queue);
			_.nsizeoutqueue = queue.Count * 2 + 5;
			_.pbybufferoutqueue = new sm3cnc.Smc_geoinfo[_.nsizeoutqueue];

			uint uiCyc = uiMaxIterations;
			while (!_.bdone && !_.berror && uiCyc != 0)
			{
				_.dradius = dRadius;
				_.dangletol = dAngleTol;
				_.__main(global);

				uiCyc--;
			}

			if (_.berror)
				throw new Exception("Error in RoundPath: #" + _.werrorid);

			if (uiCyc == 0 && !_.bdone)
				throw new Exception("RoundPath: maximum number of iterations exceeded");

			return Conversion.ConvertQueue(global, _.poqdataout);
		}
	}
}
