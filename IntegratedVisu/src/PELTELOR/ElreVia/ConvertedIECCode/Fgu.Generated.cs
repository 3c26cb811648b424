/*
 * Defines short constants gt, Fgv and Fgw in Fgu as 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Fgu
    {
    
        public const short gt = 0;
    
        public const short Fgv = 1;
    
        public const short Fgw = 2;
    }
}
