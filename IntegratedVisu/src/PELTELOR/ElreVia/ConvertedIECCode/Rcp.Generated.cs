/*
 * Defines short constants Rcq, DrawBackground and jfg in Rcp as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Rcp
    {
    
        public const short Rcq = 0;
    
        public const short DrawBackground = 1;
    
        public const short jfg = 2;
    }
}
