/*
 * Defines six short constants in Swi numbered 0 to 5; Raw, Ray and Raz equal Rav's 0, 3 and 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Swi
    {
    
        public const short Raw = 0;
    
        public const short Swj = 1;
    
        public const short Swk = 2;
    
        public const short Ray = 3;
    
        public const short Raz = 4;
    
        public const short Swl = 5;
    }
}
