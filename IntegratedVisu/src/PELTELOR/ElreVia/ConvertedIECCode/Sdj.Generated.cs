/*
 * Defines eighteen short constants in Sdj numbered 0 to 17 without gaps, with Millisecond, Second,
 * Minute, Hour, Day, Month and Year among them in rising order.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
    
    public class Sdj
    {
    
        public const short gt = 0;
    
        public const short Sdk = 1;
    
        public const short Millisecond = 2;
    
        public const short Sdl = 3;
    
        public const short Second = 4;
    
        public const short Sdm = 5;
    
        public const short Sdn = 6;
    
        public const short Minute = 7;
    
        public const short Sdo = 8;
    
        public const short Sdp = 9;
    
        public const short Hour = 10;
    
        public const short Sdq = 11;
    
        public const short Day = 12;
    
        public const short Sdr = 13;
    
        /// <summary>
        /// Month is 14 and Day 12 here, while Fpl uses the same names for 5 and 6, so these must be
        /// read with their class name.
        /// </summary>
        public const short Month = 14;
    
        public const short Sds = 15;
    
        public const short Sdt = 16;
    
        public const short Year = 17;
    }
}
