/*
 * Defines short constants Jdb, Jdc and Jdd in Jda as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Jda
    {
    
        public const short Jdb = 0;
    
        public const short Jdc = 1;
    
        public const short Jdd = 2;
    }
}
