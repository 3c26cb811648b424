/*
 * Defines short constants Upd, iq and Qgn in Upc as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Upc
    {
    
        public const short Upd = 0;
    
        public const short iq = 1;
    
        public const short Qgn = 2;
    }
}
