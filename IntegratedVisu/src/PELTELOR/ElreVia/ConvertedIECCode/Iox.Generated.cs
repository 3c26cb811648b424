/*
 * Defines six short constants in Iox, Ioy through Ipd, numbered consecutively from 0 to 5.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Iox
    {
    
        public const short Ioy = 0;
    
        public const short Ioz = 1;
    
        public const short Ipa = 2;
    
        public const short Ipb = 3;
    
        public const short Ipc = 4;
    
        public const short Ipd = 5;
    }
}
