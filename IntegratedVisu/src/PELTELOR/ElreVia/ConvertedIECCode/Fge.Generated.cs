/*
 * Defines short constants in Fge: gt is 0 and the other fifteen members are single bits from 1 up
 * to 16384, one for each bit position 0 to 14.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Fge
    {
    
        public const short gt = 0;
    
        public const short Fgf = 1;
    
        public const short Fgg = 2;
    
        public const short Fgh = 4;
    
        public const short Fgi = 8;
    
        public const short Fgj = 16;
    
        public const short Fgk = 32;
    
        public const short Fgl = 64;
    
        public const short Fgm = 128;
    
        public const short Fgn = 256;
    
        public const short Fgo = 512;
    
        public const short Fgp = 1024;
    
        public const short Fgq = 2048;
    
        public const short Fgr = 4096;
    
        public const short Fgs = 8192;
    
        /// <summary>
        /// Fgt is the highest single bit a positive short can hold; OR-ing all fifteen bits gives
        /// 32767, which is short.MaxValue, so a further bit at 32768 cannot be a short constant.
        /// </summary>
        public const short Fgt = 16384;
    }
}
