/*
 * Defines two short constants in Fdc: gt as 0 and Fdd as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Fdc
    {
    
        public const short gt = 0;
    
        public const short Fdd = 1;
    }
}
