using System;
using System.Text;

#if INTEGRATED_VISU
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined
#else
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined
#endif
{
    internal sealed class __DateTimeConverter
    {
        internal const string DATE_FORMAT_PREFIX = "D#";
        internal const string TIME_FORMAT_PREFIX = "T#";
        internal const string LTIME_FORMAT_PREFIX = "LTIME#";
        internal const string DT_FORMAT_PREFIX = "DT#";
        internal const string TOD_FORMAT_PREFIX = "TOD#";

        private __DateTimeConverter() { }

        /// <summary>
        /// Formats seconds since 1970-01-01 as prefix plus YYYY-MM-DD. Years are counted in 4-year
        /// blocks of 1461 days with the third year a leap year, so only 1970 through 2099 come out
        /// right.
        /// </summary>
        internal static string convertDate(string stPrefix, long dwValue)
        {
            int[] adwMonthDays = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
            long dwYear;
            long dwMonth;
            long dwDay;
            long dwRelDays;

            // -- Tage seit 1970 ---
            dwRelDays = dwValue / (24L*3600L);

            // Example: 1461 days gives 1974 with 0 days left into the block.
            dwYear = ((dwRelDays/1461L) * 4L) + 1970L;
            dwRelDays %= 1461L;
            // Offsets 0..729 fall in the two common years, 730..1095 in the leap year and
            // 1096..1460 in the last common year.
            if (dwRelDays < 730L) 
            {
                // Die ersten 2 Jahre von 4 nach 1970 sind keine Schaltjahre
                dwYear += dwRelDays / 365L;
                // The remainder is the zero-based day within that year, e.g. 400 days leaves 35 in
                // year +1.
                dwRelDays %= 365L;
                adwMonthDays[1] = 28;
            } 
            else if (dwRelDays < (3L * 365L + 1L)) 
            {
                // Das erste Schaltjahr der 4
                adwMonthDays[1] = 29;
                dwYear += 2;
                // 730 is 2 * 365, the days before the leap year in the block.
                dwRelDays -= (2L * 365L);
            } 
            else 
            {
                // Die letzten 2 Jahre von 4 nach 1970 sind keine Schaltjahre
                dwYear += 3;
                adwMonthDays[1] = 28;
                // 1096 is 3 * 365 + 1, the days before the last year of the block.
                dwRelDays -= (3L * 365L + 1L);
            }

            // --- Monat und Tag
            for (dwMonth = 0; dwRelDays >= adwMonthDays[(int)dwMonth]; dwRelDays -= 
                adwMonthDays[(int) dwMonth], dwMonth++);
            // The loop leaves a zero-based month and the zero-based day within it, so both are
            // shifted to one-based.
            dwMonth++;
            dwDay = dwRelDays + 1;

            return String.Format("{0}{1:D4}-{2:D2}-{3:D2}", stPrefix, dwYear, dwMonth, dwDay);
        }
        
        /// <summary>
        /// Splits seconds since 1970 into whole days and the seconds within the day, and prints
        /// them as DT#date-h:m:s.
        /// </summary>
        internal static string convertDateAndTime(long dwValue)
        {
            long dwTimeRes;
            long dwDateRes;
            dwDateRes = dwValue % (24L*3600L);
            // dwTimeRes holds the day part despite its name, and dwDateRes holds the time-of-day
            // part.
            dwTimeRes = dwValue - dwDateRes;

            StringBuilder stRetVal = new StringBuilder();

            stRetVal.Append(convertDate(DT_FORMAT_PREFIX, dwTimeRes));
            // convertTimeOfDay expects milliseconds, so the seconds of the day are scaled by 1000.
            stRetVal.Append(convertTimeOfDay("-", dwDateRes*1000L));

            return stRetVal.ToString();
        }
        
        /// <summary>
        /// Inverse of convertDate: returns seconds since 1970 and uses the same 4-year rule. Month
        /// must be 1..12 because it indexes the table.
        /// </summary>
        private static  long convertFromDate(int nYear, int nMonth, int nDay)
        {
            int []adwMonthDays = {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
            int nOffYear = nYear-1970;
            int nRemain = nOffYear/4;
            int nMod    = nOffYear%4;
            int nAdd    = 0;
            long lSecs;
            int i;

            // nAdd counts the leap days before the date. The leap year of a block is offset 2, so
            // its 29 February counts only from March on.
            switch (nMod)
            {
                case 0:
                case 1: nAdd = nRemain;
                    break;
                case 2: if (nMonth < 3)
                            nAdd = nRemain;
                        else
                            nAdd = nRemain+1;
                    break;
                case 3: 
                    nAdd = nRemain + 1;
                    break;
            }

            lSecs = ((nOffYear*365)+nAdd)*24L*3600L;
            
            for (i = 0;i < (nMonth - 1);i++)
            {
                lSecs += adwMonthDays[i]*24L*3600L;
            }
            
            // This product is in int but is at most about 2.6 million, so it cannot overflow.
            lSecs += (nDay-1)*24*3600;

            return lSecs;
        }
        
        /// <summary>
        /// Parses text such as "D#2020-3-5" after the first '#'. A year that is not exactly four
        /// digits, or a month or day that is not one or two digits, returns 0. Only month &gt; 12
        /// is range-checked.
        /// </summary>
        internal static long convertFromDate(string str)
        {
            int     nYear = 0;
            int     nMonth = 0;
            int     nDay = 0;
            string  stVal;

            stVal = str.Substring(str.IndexOf("#")+1);
            int nPos = stVal.IndexOf('-');
            if (4 == nPos)
            {
                nYear = Int32.Parse(stVal.Substring(0,nPos));
            } 
            else
            {
                return 0;
            }

            string stRemain = stVal.Substring(nPos+1);
            nPos = stRemain.IndexOf('-');
            if ((1 == nPos) || (2 == nPos))
            {
                nMonth = Int32.Parse(stRemain.Substring(0,nPos));
            }
            else
            {
                return 0;
            }

            if (nMonth > 12)
                return 0;

            stRemain = stRemain.Substring(nPos+1);
            nPos = stRemain.IndexOf('-');
            // A further '-' after the day is accepted, as in the DT# form, where the time follows.
            if ((1 == nPos) || (2 == nPos))
            {
                nDay = Int32.Parse(stRemain.Substring(0,nPos));
            }
            else if ((1 == stRemain.Length) || (2 == stRemain.Length))
            {
                nDay = Int32.Parse(stRemain.Substring(0,stRemain.Length));
            }
            else
            {
                return 0;
            }

            return convertFromDate(nYear, nMonth, nDay);
        }
        
        /// <summary>
        /// The date part stops at the '-' after the day, and the time is read after the last '-'.
        /// The time comes back in milliseconds and is divided down to seconds.
        /// </summary>
        internal static long convertFromDateAndTime(string str)
        {
            long    lDate;
            long    lTime;

            lDate = convertFromDate(str.Substring(str.IndexOf("#")+1));
            
            string stTime = str.Substring(str.LastIndexOf("-")+1);
            lTime = convertFromTime(stTime);
            
            return (lDate + (lTime/1000));
        }
        
        /// <summary>
        /// Parses h:m[:s[.f]] into milliseconds and returns 0 on a malformed field. The fraction is
        /// scaled to three digits, e.g. ".5" becomes 500 and "1:02:03.5" becomes 3723500.
        /// </summary>
        internal static long convertFromTime(string str)
        {
            long    lHour = 0;
            long    lMin = 0;
            long    lSec = 0;
            long    lMSec = 0;
            string  stTmp;

            stTmp = str.Substring(str.IndexOf("#")+1);
            int nPos = stTmp.IndexOf(':');
            if ((1 == nPos) || (2 == nPos))
            {
                lHour = Int64.Parse(stTmp.Substring(0,nPos));
            }
            else
            {
                return 0;
            }

            //Strip off hours

            string stRemain = stTmp.Substring(nPos+1);
            int    nLen = stRemain.Length;
            nPos = stRemain.IndexOf(':');
            if ((1 == nPos) || (2 == nPos))
            {
                lMin = Int64.Parse(stRemain.Substring(0,nPos));
            } 
            else if ((1 == nLen) || (2 == nLen))
            {
                lMin = Int64.Parse(stRemain);
            }
            else
            {
                return 0;
            }

            //No second part specified

            if ((1 == nLen) || (2 == nLen))
            {
                return ((lHour*3600) + (lMin*60))*1000;
            }

            stRemain = stRemain.Substring(nPos+1);
            nLen = stRemain.Length;

            //Check for millisec

            nPos = stRemain.IndexOf('.');
            if (-1 == nPos)
            {
                if ((1 == nLen) || (2 == nLen))
                {
                    lSec = Int64.Parse(stRemain);
                    return ((lHour*3600) + (lMin*60) + lSec)*1000;
                }
            }

            if ((1 == nPos) || (2 == nPos))
            {
                lSec = Int64.Parse(stRemain.Substring(0,nPos));
            } 
            else
            {
                return 0;
            }

            stTmp = stRemain.Substring(nPos+1);
            nLen = stTmp.Length;
            if ((1 == nLen) || (2 == nLen) || (3 == nLen))
            {
                lMSec = (Int64.Parse(stTmp))*((Int64)Math.Pow(10, (3-nLen)));
            }
            else
            {
                return 0;
            }

            return (((lHour*3600) + (lMin*60) + lSec)*1000)+lMSec;
        }

        /// <summary>
        /// Sums unit-suffixed parts such as "T#1h_30m" into milliseconds. Underscores between
        /// digits are skipped.
        /// </summary>
        internal static long convertFromTimeWithUnit(string stTime)
        {
            long                lTime = 0;
            string              stVal;

            stVal = stTime.Substring(stTime.IndexOf("#") + 1);
            StringBuilder sb = null;
            for(int i = 0; i < stVal.Length; i++)
            {
                sb = new StringBuilder();
                while((stVal[i] >= '0' && stVal[i] <= '9') || '_' == stVal[i])
                {
                    if('_' == stVal[i])
                        ++i;
                    else
                    {
                        sb.Append(stVal[i]);
                        ++i;
                    }
                }

                lTime += Int32.Parse(sb.ToString()) * convertTimeUnits(stVal.Substring(i));
                // The extra step skips the 's' of "ms" so that it is not read as a separate unit.
                // The loop's own i++ skips the first letter.
                if(stVal.Substring(i).StartsWith("ms"))
                    ++i;
            }
            return lTime;
        }

        /// <summary>
        /// Prints a millisecond value as m/s/ms parts and drops zero parts, e.g. 61500 becomes
        /// "1m1s500ms". There is no hour unit, so minutes can exceed 59. Zero prints "0ms" so that
        /// the result is never just the prefix.
        /// </summary>
        internal static string  convertTime(string stPrefix, long dwValue)
        {
            StringBuilder       stRetVal = new StringBuilder();
            long                dwMin;
            long                dwSec;
            long                dwMSec;

            stRetVal.Append(stPrefix);
            if (0 == dwValue)
            {
                stRetVal.Append("0ms");
                return stRetVal.ToString();
            }
            
            dwMin = dwValue/(60*1000);
            dwValue %= (60*1000);
            dwSec = dwValue/1000;
            dwMSec = dwValue%1000;
            if (0 != dwMin)
            {
                stRetVal.Append(dwMin+"m");
            }
            if (0 != dwSec)
            {
                stRetVal.Append(dwSec+"s");
            }
            if (0 != dwMSec)
            {
                stRetVal.Append(dwMSec+"ms");
            }

            return stRetVal.ToString();
        }

        /// <summary>
        /// Same as convertTime, but for nanoseconds with h down to ns parts, e.g. 3600000000001
        /// becomes "1h1ns".
        /// </summary>
        internal static string  convertLTime(string stPrefix, long lValue)
        {
            long        lNSec;
            long        lUSec;
            long        lMSec;
            long        lSec;
            long        lMin;
            long        lHour;
            long        lNs = 1000L;
            long        lUs = 1000L;
            long        lMs = 1000L;
            long        lSecInMin = 60L;
            long        lMinInHour = 60L;
            long        lHourVal = lNs * lUs * lMs * lSecInMin * lMinInHour;
            long        lMinVal = lNs * lUs * lMs * lSecInMin;
            long        lSecVal = lNs * lUs * lMs;
            long        lMsVal = lNs * lUs;
            StringBuilder       stRetVal = new StringBuilder();

            stRetVal.Append(stPrefix);
            if (0 == lValue)
            {
                stRetVal.Append("0ms");
                return stRetVal.ToString();
            }

            lHour = lValue / lHourVal;
            lValue %= lHourVal;
            lMin = lValue / lMinVal;
            lValue %= lMinVal;
            lSec = lValue / lSecVal;
            lValue %= lSecVal;
            lMSec = lValue / lMsVal;
            lValue %= lMsVal;
            lUSec = lValue / lUs;
            lNSec = lValue % lUs;
            
            if (0 != lHour)
            {
                stRetVal.Append(lHour+"h");
            }
            if (0 != lMin)
            {
                stRetVal.Append(lMin+"m");
            }
            if (0 != lSec)
            {
                stRetVal.Append(lSec+"s");
            }
            if (0 != lMSec)
            {
                stRetVal.Append(lMSec+"ms");
            }
            if (0 != lUSec)
            {
                stRetVal.Append(lUSec+"us");
            }
            if (0 != lNSec)
            {
                stRetVal.Append(lNSec+"ns");
            }

            return stRetVal.ToString();
        }

        internal static string convertTimeOfDay(long dwValue)
        {
            return convertTimeOfDay(TOD_FORMAT_PREFIX, dwValue);
        }
        
        /// <summary>
        /// Prints milliseconds as h:m:s with no zero padding, adding ".ms" only when it is
        /// non-zero, e.g. 3723004 becomes "1:2:3.4".
        /// </summary>
        internal static string convertTimeOfDay(string stPrefix, long dwValue)
        {
            StringBuilder       stRetVal = new StringBuilder();
            long                dwHour;
            long                dwMin;
            long                dwSec;
            long                dwMSec;

            dwHour = dwValue / (3600*1000);
            dwValue %= (3600*1000);
            dwMin = dwValue/(60*1000);
            dwValue %= (60*1000);
            dwSec = dwValue/1000;
            dwMSec = dwValue%1000;

            stRetVal.Append(stPrefix).Append(dwHour).Append(":").Append(dwMin).Append(":").Append(dwSec);
            if (0 != dwMSec)
            {
                stRetVal.Append(".").Append(dwMSec);
            }

            return stRetVal.ToString();
        }

        /// <summary>
        /// Reads the unit from the first character(s). "ms" must be told apart from "m", and an
        /// unknown unit weighs 0, so its digits add nothing.
        /// </summary>
        private static long convertTimeUnits(string str)
        {
            long nTimeUnit;
            switch(str[0])
            {
                case 'h':
                    nTimeUnit = (3600*1000);
                    break;
                
                case 's':
                    nTimeUnit = (1000);
                    break;

                case 'm':
                    if(str.Length > 1 && 's' == str[1])
                        nTimeUnit = 1;
                    else
                        nTimeUnit = (60*1000);
                    break;

                default:
                    nTimeUnit = 0;
                    break;
            }
            return nTimeUnit;
        }
    }
}
