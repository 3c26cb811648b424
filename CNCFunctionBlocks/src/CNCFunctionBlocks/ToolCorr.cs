/*
 * Runs Smc_toolcorr cyclically on a converted copy of the input in its own global context, with
 * the tool radius and mode set each cycle. It throws on a block error or when the cycle budget
 * runs out, and otherwise returns the output queue as a list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	static public class ToolCorr
	{
		public enum EMode
		{
			BLIND_POS = 0,
			RAMP_IN = 1
		}

		static public List<IGeoData> Run(List<IGeoData> queue, double dRadius, EMode mode, uint uiMaxIterations)
		{
			var global = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext();
			var _ = new sm3cnc.Smc_toolcorr(global);
			_.bexecute = true;
			_.bappend = false;
			_.poqdatain = Conversion.ConvertQueue(global, queue);
			_.nsizeoutqueue = queue.Count * 2 + 5;
			_.pbybufferoutqueue = new sm3cnc.Smc_geoinfo[_.nsizeoutqueue];
			
			uint uiCyc = uiMaxIterations;
			while (!_.bdone && !_.berror && uiCyc != 0)
			{
				_.dtoolradius = dRadius;
				// BLIND_POS is passed as 0; every other value, RAMP_IN included, is passed as 1.
				_.emode = mode == EMode.BLIND_POS ? (short)0 : (short)1;
				_.__main(global);

				uiCyc--;
			}

			if (_.berror)
				throw new Exception("Error in ToolCorr: #" + _.werrorid);

			if (uiCyc == 0 && !_.bdone)
				throw new Exception("ToolCorr: maximum number of iterations exceeded");

			return Conversion.ConvertQueue(global, _.poqdataout);
		}
	}
}
