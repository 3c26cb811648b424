/*
 * Defines four short constants in Vnq, Vnr through Vnu, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Vnq
    {
    
        public const short Vnr = 0;
    
        public const short Vns = 1;
    
        public const short Vnt = 2;
    
        public const short Vnu = 3;
    }
}
