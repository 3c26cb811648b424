/*
 * Holds six negative status codes, -1 to -5 and -8, as instance fields that are filled in by
 * __Init.
 */
using PELTELOR.ElreVia;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    
    /// <summary>
    /// Definiert Statuscodes.
    /// </summary>
    public class StatusCodes
    {
        public short CodeMinusOne;
        
        public short CodeMinusTwo;
        
        public short CodeMinusThree;
        
        public short CodeMinusFour;
        
        public short CodeMinusFive;
        
        public short CodeMinusEight;
        
        /// <summary>
        /// The constructor assigns nothing, so every code reads 0 until __Init is called, and a
        /// comparison against these fields made before then sees 0.
        /// </summary>
        public StatusCodes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Initialisiert die globalen Variablen.
        /// </summary>
        /// <param name="GlobalContext"></param>
        public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException for any other IGlobalContext implementation,
            // before any code is set.
            __GlobalContext @__global = (__GlobalContext) GlobalContext;
            CodeMinusOne = -1;
            CodeMinusTwo = -2;
            CodeMinusThree = -3;
            CodeMinusFour = -4;
            CodeMinusFive = -5;
            CodeMinusEight = -8;
        }
    }
}
