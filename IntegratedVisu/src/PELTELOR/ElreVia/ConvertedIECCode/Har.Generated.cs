/*
 * Defines twenty short constants in Har: Has is 0, and Hat through Hbl run consecutively from 2 to
 * 20.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Har
    {
    
        public const short Has = 0;
    
        /// <summary>
        /// No member of Har holds 1; the values jump from Has at 0 to Hat at 2, so a value of 1
        /// matches none of these names.
        /// </summary>
        public const short Hat = 2;
    
        public const short Hau = 3;
    
        public const short Hav = 4;
    
        public const short Haw = 5;
    
        public const short Hax = 6;
    
        public const short Hay = 7;
    
        public const short Haz = 8;
    
        public const short Hba = 9;
    
        public const short Hbb = 10;
    
        public const short Hbc = 11;
    
        public const short Hbd = 12;
    
        public const short Hbe = 13;
    
        public const short Hbf = 14;
    
        public const short Hbg = 15;
    
        public const short Hbh = 16;
    
        public const short Hbi = 17;
    
        public const short Hbj = 18;
    
        public const short Hbk = 19;
    
        public const short Hbl = 20;
    }
}
