/*
 * Defines two long constants in Kjq, bxg as 0 and Kjr as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Kjq
    {
    
        public const long bxg = 0;
    
        public const long Kjr = 1;
    }
}
