/*
 * Defines short constants Ohd to Ohg in Ohc as 0 to 3, the same names and values as Wcl.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Ohc
    {
    
        public const short Ohd = 0;
    
        public const short Ohe = 1;
    
        public const short Ohf = 2;
    
        public const short Ohg = 3;
    }
}
