/*
 * Defines six short constants in Yvx, ymk through ymb, numbered consecutively from 0 to 5.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Yvx
    {
    
        public const short ymk = 0;
    
        public const short yml = 1;
    
        public const short ysg = 2;
    
        public const short Yvy = 3;
    
        public const short Yvz = 4;
    
        public const short ymb = 5;
    }
}
