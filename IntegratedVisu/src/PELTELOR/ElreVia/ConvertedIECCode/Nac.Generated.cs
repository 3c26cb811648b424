/*
 * Defines five short constants in Nac, Nad through Nah, numbered consecutively from 0 to 4.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Nac
    {
    
        public const short Nad = 0;
    
        public const short Nae = 1;
    
        public const short Naf = 2;
    
        public const short Nag = 3;
    
        public const short Nah = 4;
    }
}
