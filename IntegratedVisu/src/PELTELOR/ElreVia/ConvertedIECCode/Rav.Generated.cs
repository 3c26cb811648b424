/*
 * Defines five short constants in Rav numbered 0 to 4; Raw, Ray and Raz share names and values
 * with Swi.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Rav
    {
    
        public const short Raw = 0;
    
        public const short Rax = 1;
    
        public const short fms = 2;
    
        public const short Ray = 3;
    
        public const short Raz = 4;
    }
}
