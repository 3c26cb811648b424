/*
 * Defines thirty short constants in Fpl numbered 0 through 29 without gaps, among them Month as 5,
 * Day as 6 and MaxValue as 29.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Fpl
    {
    
        public const short Fpm = 0;
    
        public const short Fpn = 1;
    
        public const short Fpo = 2;
    
        public const short Fpp = 3;
    
        public const short Fpq = 4;
    
        /// <summary>
        /// Month and Day here are 5 and 6, while Sdj uses the same names for 14 and 12, so
        /// Fpl.Month and Sdj.Month are different values.
        /// </summary>
        public const short Month = 5;
    
        public const short Day = 6;
    
        public const short Fpr = 7;
    
        public const short Fps = 8;
    
        public const short Fpt = 9;
    
        public const short Fpu = 10;
    
        public const short Fpv = 11;
    
        public const short Fpw = 12;
    
        public const short Fpx = 13;
    
        public const short Fpy = 14;
    
        public const short Fpz = 15;
    
        public const short Fqa = 16;
    
        public const short Fqb = 17;
    
        public const short Fqc = 18;
    
        public const short Fqd = 19;
    
        public const short Fqe = 20;
    
        public const short Fqf = 21;
    
        public const short Fqg = 22;
    
        public const short Fqh = 23;
    
        public const short Fqi = 24;
    
        public const short Fqj = 25;
    
        public const short Fqk = 26;
    
        public const short Fql = 27;
    
        public const short Fqm = 28;
    
        /// <summary>
        /// MaxValue is 29, one above the highest other member Fqm at 28 and equal to the count of
        /// members 0 through 28; an entry added after Fqm at 29 would share its value unless
        /// MaxValue moves up.
        /// </summary>
        public const short MaxValue = 29;
    }
}
