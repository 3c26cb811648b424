/*
 * Defines two short constants in Roj, roi as 0 and Rok as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Roj
    {
    
        public const short roi = 0;
    
        public const short Rok = 1;
    }
}
