/*
 * Runs the velocity check block over the converted input queue using a new shared global context.
 * It then converts the block's output queue back to a list and throws if the block reports an
 * error.
 */
namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    using System;
    using System.Collections.Generic;
    using PELTELOR.ElreVia.CNCFBInstance;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

    /// <summary>
    /// 	Check velocities.
    /// </summary>
    /// 
    /// <params name="dAngleTol">Angle [deg] from which the direction change leads to velocity reduction.</params>.
    public static class CheckVelocities
    {
        public static List<IGeoData> Run(List<IGeoData> queue, double dAngleTol)
        {
            __GlobalContext globalContext = new __GlobalContext();
            Smc_checkvelocities instance = new Smc_checkvelocities(globalContext);

            instance.bexecute = true;
            instance.poqdatain = Conversion.ConvertQueue(globalContext, queue, 5);

            // Exactly three step calls run unless an error stops the loop first. bdone is never
            // checked here, so completion is not tested.
            for (uint iter = 3; !instance.berror && iter != 0; iter--)
            {
                instance.dangletol = dAngleTol;
                instance.__main(globalContext);
            }

            if (instance.berror)
            {
                throw new Exception("Error in CheckVelocities: #" + instance.werrorid);
            }

            return Conversion.ConvertQueue(globalContext, instance.poqdataout);
        }
    }
}
