/*
 * Runs a loop-removal block in cycles. It converts the input list into the block's queue and sets
 * up an output buffer. It then calls the block's step until the block reports done or error, or
 * the iteration count runs out. Finally it converts the output queue back to a list. One new
 * global context is shared by the conversions and every step call.
 */
namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    using System;
    using System.Collections.Generic;
    using PELTELOR.ElreVia.CNCFBInstance;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

    /// <summary>
    /// 	Removes CNC blocks that cause a loop to occur.
    /// </summary>
    /// 
    /// <params name="dangletol">Angle tolerance [default=10deg].</params>.
    public static class AvoidLoop
    {
        public static List<IGeoData> Run(List<IGeoData> queue, uint uiMaxIterations)
        {
            __GlobalContext globalContext = new __GlobalContext();
            Smc_avoidloop    instance     = new Smc_avoidloop(globalContext);

            instance.bexecute         = true;
            instance.bappend          = false;
            instance.poqdatain        = Conversion.ConvertQueue(globalContext, queue, 0);
            // The output buffer holds twice the input count plus five, so 10 input blocks give 25
            // slots.
            instance.nsizeoutqueue    = queue.Count * 2 + 5;
            instance.pbybufferoutqueue = new Smc_geoinfo[instance.nsizeoutqueue];

            uint iter = uiMaxIterations;
            for (; !instance.bdone && !instance.berror && iter != 0; iter--)
            {
                instance.__main(globalContext);
            }

            if (instance.berror)
            {
                throw new Exception("Error in AvoidLoop: #" + instance.werrorid);
            }
            // This is reached only without an error. With uiMaxIterations of 0 no step runs and
            // this throws.
            if (!instance.bdone && iter == 0)
            {
                throw new Exception("AvoidLoop: maximum number of iterations exceeded");
            }

            return Conversion.ConvertQueue(globalContext, instance.poqdataout);
        }
    }
}
