/*
 * Defines short constants Ujd, Uje and gt in Ujc as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Ujc
    {
    
        public const short Ujd = 0;
    
        public const short Uje = 1;
    
        public const short gt = 2;
    }
}
