/*
 * Defines short constants in Etv: gt is 0 and ht, hr, im, ip are the single bits 1, 2, 4 and 8, so
 * any OR of them gives a distinct sum, e.g. ht | ip is 9.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Etv
    {
    
        public const short gt = 0;
    
        public const short ht = 1;
    
        public const short hr = 2;
    
        public const short im = 4;
    
        public const short ip = 8;
    }
}
