/*
 * Defines short constants in Gnj: gt is 0 and the eight members Gnk to Gnr are single bits 1 to
 * 128, so OR-ing all eight gives 255, which fits in one byte.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Gnj
    {
    
        public const short gt = 0;
    
        public const short Gnk = 1;
    
        public const short Gnl = 2;
    
        public const short Gnm = 4;
    
        public const short Gnn = 8;
    
        public const short Gno = 16;
    
        public const short Gnp = 32;
    
        public const short Gnq = 64;
    
        public const short Gnr = 128;
    }
}
