/*
 * Named short constants for date and time parts and formatting options, numbered one apart from
 * Year at 0 up to Prefix at 28. The class has no state or methods, so it works as a plain list of
 * values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    public class DateTimeFormat {
        
        public const short Year = 0;
        
        public const short Quarter = 1;
        
        public const short Week = 2;
        
        public const short Hour = 3;
        
        public const short Minute = 4;
        
        public const short Month = 5;
        
        public const short Day = 6;
        
        public const short Second = 7;
        
        public const short Millisecond = 8;
        
        public const short Microsecond = 9;
        
        public const short Nanosecond = 10;
        
        public const short Weekday = 11;
        
        public const short DayOfYear = 12;
        
        public const short Era = 13;
        
        public const short Period = 14;
        
        public const short Offset = 15;
        
        public const short Zone = 16;
        
        public const short DaylightSaving = 17;
        
        public const short Locale = 18;
        
        public const short Calendar = 19;
        
        public const short Format = 20;
        
        public const short Style = 21;
        
        public const short Width = 22;
        
        public const short Precision = 23;
        
        public const short Padding = 24;
        
        public const short Sign = 25;
        
        public const short Separator = 26;
        
        public const short Suffix = 27;
        
        public const short Prefix = 28;
        
        /// <summary>
        /// MaxValue is one past Prefix and equals the number of named parts before it, so the check
        /// value &gt;= 0 and value &lt; MaxValue accepts exactly Year through Prefix.
        /// </summary>
        public const short MaxValue = 29;
    }
}
