/*
 * Defines three short constants in Fbl with consecutive values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Fbl
    {
    
        public const short Fbm = 0;
    
        public const short Fbn = 1;
    
        public const short Fbo = 2;
    }
}
