/*
 * Breaks the value held by a DateTimeVariable into a SysTimeDate of calendar or duration fields.
 * ConvertToDateTime asks GetType for a code derived from RawValue. That code picks a reader:
 * ReadTimestamp for one group, ReadSeconds for two others. The number read is then split into
 * fields, either by repeated division or by the context's UTC-to-date converter. Construction runs
 * Reset, which runs __init, so a new instance starts with RawValue 0 and its own ElementTexts
 * buffer. __getDeepCopy builds a fresh instance and then overwrites it through __MOVE.
 */
using System;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class DateTimeVariable
    
    {
        
        public bool IsDirty;
        
        public long RawValue;
        
        public long Seconds;
        
        public int TypeCode;
        
        public ElementTexts Buffer;
        
        public char[] Characters;
        
        public long Length;
        
        /// <summary>
        /// Reset ignores both flags, so construction amounts to __init. Characters and Length are
        /// not touched there and keep their defaults, null and 0.
        /// </summary>
        public DateTimeVariable( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// RawValue 0 is what GetType converts, giving code 0, which matches none of the groups
        /// ConvertToDateTime handles. Buffer is replaced with a new ElementTexts. Characters and
        /// Length are left as they were, so a Reset on a used instance keeps them.
        /// </summary>
        public virtual void __init( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.IsDirty = false;
            this.RawValue = 0;
            this.Seconds = 0;
            this.TypeCode = 1;
            this.Buffer = new ElementTexts(GlobalContext);
        }
        
        /// <summary>
        /// The new instance already has its own Buffer from construction; __MOVE then replaces it
        /// with a deep copy of this one's.
        /// </summary>
        public virtual object __getDeepCopy( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            DateTimeVariable s = 
                new DateTimeVariable(GlobalContext);
            s.__MOVE(this, GlobalContext);
            return s;
        }
        
        /// <summary>
        /// Buffer is deep-copied, but Characters is an array reference, so both instances share one
        /// char array and an edit through either shows in the other. The cast throws
        /// InvalidCastException if obj is not a DateTimeVariable.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DateTimeVariable __soTypeCast;
            __soTypeCast = ((DateTimeVariable)(obj));
            this.IsDirty = __soTypeCast.IsDirty;
            this.RawValue = __soTypeCast.RawValue;
            this.Seconds = __soTypeCast.Seconds;
            this.TypeCode = __soTypeCast.TypeCode;
            this.Buffer = ((ElementTexts)(__soTypeCast.Buffer.__getDeepCopy(GlobalContext)));
            this.Characters = __soTypeCast.Characters;
            this.Length = __soTypeCast.Length;
        }
        
        /// <summary>
        /// Both arguments are ignored and the result is always false, so the return value says
        /// nothing about the reset.
        /// </summary>
        public virtual bool Reset(bool retain, bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool retVal = false;
            return retVal;
        }
        
        public virtual SysTimeDate ConvertToDateTime( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = 
                ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            SysTimeDate retVal = 
                new SysTimeDate(GlobalContext);
            short __piType = (short)0;
            long elapsed = 0;
            long utcTime = 0;
            SysTimeDate dateParts = 
                new SysTimeDate(GlobalContext);
            // A code outside all three groups leaves elapsed and utcTime at 0, so the caller gets
            // the SysTimeDate exactly as it was constructed.
            __piType = this.GetType(GlobalContext);
            // Codes 18 and 20 and the two named constants form the timestamp group: the value goes
            // to utcTime and elapsed stays 0, so this group always ends in the calendar branch
            // further down.
            if ((((__piType == 18) 
                        || ((__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyThree) 
                        || ((__piType == 20) 
                        || (__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyFour))))))
            {
                utcTime = this.ReadTimestamp(GlobalContext);
            }
            else
            {
                // Codes 7 and 19 read a count whose lowest unit is the millisecond, since the
                // shared split below takes elapsed % 1000 as Millisecond.
                if ((((__piType == 7) 
                            || (__piType == 19))))
                {
                    elapsed = this.ReadSeconds(GlobalContext);
                }
                else
                {
                    // For these two codes the count starts two units lower: nanoseconds and
                    // microseconds are taken off first, leaving milliseconds for the shared split.
                    // Example: 5,000,123,456 gives Nanosecond 456, Microsecond 123, and elapsed
                    // 5,000, which then becomes Millisecond 0 and Second 5.
                    if ((((__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) 
                                || (__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))))
                    {
                        elapsed = this.ReadSeconds(GlobalContext);
                        // Each field is masked with 65535 to keep the low 16 bits of the converted
                        // value.
                        retVal.Nanosecond = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 1000))) & 65535);
                        elapsed = (elapsed / 1000);
                        retVal.Microsecond = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 1000))) & 65535);
                        elapsed = (elapsed / 1000);
                    }
                }
            }
            // Shared duration split from milliseconds up to days. Example: elapsed 90,061,001
            // gives Millisecond 1, Second 1, Minute 1, Hour 1 and Day 1. A count of exactly 0
            // skips the split and leaves every field at its starting value.
            if ((elapsed != 0))
            {
                retVal.Millisecond = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 1000))) & 65535);
                elapsed = (elapsed / 1000);
                retVal.Second = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 60))) & 65535);
                elapsed = (elapsed / 60);
                retVal.Minute = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 60))) & 65535);
                elapsed = (elapsed / 60);
                retVal.Hour = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT((elapsed % 24))) & 65535);
                elapsed = (elapsed / 24);
                // Day takes the whole remainder after hours, so it counts days without wrapping
                // into months or years, limited only by the 16-bit mask.
                retVal.Day = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT(elapsed)) & 65535);
            }
            else
            {
                // The timestamp group always reaches this test, whatever its value, because it
                // never sets elapsed.
                if ((((__piType == 18) 
                            || ((__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyThree) 
                            || ((__piType == 20) 
                            || (__piType == __GlobalContext.Visuelembase.VariableNames.ScalarCodeThirtyFour))))))
                {
                    // Codes 20 and 18 are multiplied by 10^9 before conversion, while the two
                    // named codes pass unscaled. The nanosecond and microsecond split below reads
                    // the low six digits of this value, so for codes 20 and 18 both always come
                    // out 0.
                    if ((((__piType == 20) 
                                || (__piType == 18))))
                    {
                        utcTime = (utcTime * 1000000000);
                    }
                    SysTimeDate _p_dateParts = dateParts;
                    // dateParts is handed to the converter, and its fields are read back
                    // afterwards; _p_dateParts refers to the same object.
                    __GlobalContext.Visuelembase.VisuFctSysTimeRtcConvertUtcToDate(utcTime, _p_dateParts, GlobalContext);
                    retVal.Year = (dateParts.Year & 65535);
                    retVal.Month = (dateParts.Month & 65535);
                    retVal.Day = (dateParts.Day & 65535);
                    retVal.Hour = (dateParts.Hour & 65535);
                    retVal.Minute = (dateParts.Minute & 65535);
                    retVal.Second = (dateParts.Second & 65535);
                    retVal.Millisecond = (dateParts.Millisecond & 65535);
                    // Example: utcTime 1,234,567,890 gives Nanosecond 890 and Microsecond 567.
                    retVal.Nanosecond = ((__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT((utcTime % 1000))) & 65535);
                    utcTime = (utcTime / 1000);
                    retVal.Microsecond = ((__Generated.__Predefined.__ConversionFunctions.ULINT_TO_UINT((utcTime % 1000))) & 65535);
                    utcTime = (utcTime / 1000);
                    retVal.DayOfWeek = (dateParts.DayOfWeek & 65535);
                    retVal.DayOfYear = (dateParts.DayOfYear & 65535);
                }
            }
            return retVal;
        }
        
        public virtual long GetChecksum( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0;
            return retVal;
        }
        
        public virtual bool Validate(bool copying, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            return retVal;
        }
        
        public virtual void Render( PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, char[] text, char[] characters, long length, ElementTexts texts, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            DynamicTexts tbl1 = 
                new DynamicTexts(GlobalContext);
        }
        
        public virtual long ReadRawValue( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0;
            return retVal;
        }
        
        public virtual bool AssignString(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            return retVal;
        }
        
        public virtual long ReadSeconds( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0;
            return retVal;
        }
        
        /// <summary>
        /// Narrows RawValue through DWORD_TO_INT to the short code that ConvertToDateTime branches
        /// on; TypeCode is not consulted.
        /// </summary>
        public virtual short GetType( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short retVal = 0;
            retVal = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_INT(this.RawValue);
            return retVal;
        }
        
        public virtual long ReadTimestamp( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long retVal = 0;
            return retVal;
        }
        
        public virtual bool IsValid( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool retVal = false;
            return retVal;
        }
        
        public virtual void Commit( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
