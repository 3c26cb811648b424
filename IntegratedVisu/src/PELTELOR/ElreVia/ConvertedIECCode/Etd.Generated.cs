/*
 * Defines two short constants in Etd: aeu as 0 and dkb as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Etd
    {
    
        public const short aeu = 0;
    
        public const short dkb = 1;
    }
}
