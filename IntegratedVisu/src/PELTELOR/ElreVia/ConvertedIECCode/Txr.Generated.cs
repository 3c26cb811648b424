/*
 * Defines short constants in Txr: fjq is 0 and the other five are single bits 1 to 16, e.g. fjt |
 * cnc gives 17.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Txr
    {
    
        public const short fjq = 0;
    
        public const short fjt = 1;
    
        public const short Txs = 2;
    
        public const short Txt = 4;
    
        public const short cnb = 8;
    
        public const short cnc = 16;
    }
}
