/*
 * Defines short constants in Xaz numbered 0 to 11, where two pairs share a value: Xba and Uuq at
 * 0, and Uva and Xbb at 11.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Xaz
    {
    
        public const short Xba = 0;
    
        /// <summary>
        /// Because Uuq equals Xba, one switch cannot list both as case labels, since the compiler
        /// rejects duplicate case values; the same holds for Uva and Xbb.
        /// </summary>
        public const short Uuq = 0;
    
        public const short Uur = 1;
    
        public const short Uus = 2;
    
        public const short Uut = 3;
    
        public const short value = 4;
    
        public const short Uuv = 5;
    
        public const short Uuw = 6;
    
        public const short Uux = 7;
    
        public const short ei = 8;
    
        public const short Uuy = 9;
    
        public const short Uuz = 10;
    
        public const short Uva = 11;
    
        public const short Xbb = 11;
    }
}
