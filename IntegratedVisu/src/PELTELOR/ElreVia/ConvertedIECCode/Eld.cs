/*
 * Defines six short constants in Eld, numbered 0 through 5 in declaration order with no gaps.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Eld
    {
    
        public const short Ele = 0;
    
        public const short Elf = 1;
    
        public const short Elg = 2;
    
        public const short Elh = 3;
    
        public const short Eli = 4;
    
        public const short Elj = 5;
    }
}
