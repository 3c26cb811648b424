/*
 * Defines short constants phq to Phu in Phr as 1 to 4, with no member at 0.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Phr
    {
    
        public const short phq = 1;
    
        public const short Phs = 2;
    
        public const short Pht = 3;
    
        public const short Phu = 4;
    }
}
