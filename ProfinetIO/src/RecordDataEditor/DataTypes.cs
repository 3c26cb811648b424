/*
 * Holds decoded record values that pair a value with a status byte, plus a timestamp split into
 * status, seconds and nanoseconds, and turns each into display text. The pair classes print the
 * value followed by the status as two hex digits with a 16# prefix. The timestamp prints a source
 * letter, its seconds and a trimmed fraction, or converts to a DateTime.
 */
using System;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
    internal class Unsigned8Unsigned8
    {
        internal byte Value;
        internal byte Status;

        internal string FormatIEC()
        {
            // Value prints in decimal and Status in uppercase hex, so Value 5 with Status 128
            // gives "5, 16#80".
            return String.Format("{0:D}, 16#{1:X2}", Value, Status);
        }
    }

    internal class Float32Unsigned8
    {
        internal float Value;
        internal byte Status;

        internal string FormatIEC()
        {
            string number = ValueFormatter.ConverterToIEC.GetReal(Value, TypeClass.Real);
            return String.Format("{0}, 16#{1:X2}", number, Status);
        }
    }

    internal class OctetString2Unsigned8
    {
        internal byte[] Value;
        internal byte Status;

        internal string FormatIEC()
        {
            // A null Value yields an empty string; otherwise only bytes 0 and 1 are read, so Value
            // needs at least two entries.
            if (Value != null)
                return String.Format("16#{0:X2}, 16#{1:X2} 16#{2:X2}", Value[0], Value[1], Status);
            else
                return String.Empty;
        }
    }

    internal class TimeStamp
    {
        internal ushort Status;
        internal ushort SecondsHigh;
        internal uint SecondsLow;
        internal uint Nanoseconds;

        internal string FormatTimestamp()
        {
            char cTS;
            // A Status other than 0, 1 or 2 gives an empty string instead of a timestamp.
            if (GetTimeSource(Status, out cTS))
            {
                // The seconds shown combine both fields, SecondsHigh as the upper bits. Example:
                // SecondsHigh 0, SecondsLow 12 gives 12.
                Int64 iSeconds = ((Int64)SecondsHigh << 32) + SecondsLow;
                // The fraction is Nanoseconds padded to nine digits with trailing zeros cut:
                // Status 0, seconds 12, Nanoseconds 500000000 gives "G12.5", and Nanoseconds 0
                // leaves "G12." with nothing after the dot.
                return String.Format("{0}{1}.{2:d}", cTS, iSeconds, Nanoseconds.ToString("D9").TrimEnd( '0' ));
            }
            else
                return String.Empty;
        }
        
        internal string FormatTimestampDifference()
        {
            // '+' is default, '-' stands for negative
            String strSign = Status == 0 ? "" : "-"; ;

            Int64 iSeconds = ((Int64)SecondsHigh << 32) + SecondsLow; ;
            return String.Format("{0}{1}.{2:d}", strSign, iSeconds, Nanoseconds.ToString("D9").TrimEnd( '0' ));
        }

        internal DateTime DateTime
        {
            get
            {
                long seconds = ((long)SecondsHigh << 32) + SecondsLow;
                // Nanoseconds / 100 converts to 100 ns ticks, and integer division drops any
                // remainder.
                long timeValue = seconds * TimeSpan.TicksPerSecond + Nanoseconds / 100;
                DateTime dateTime = new DateTime(timeValue);
                return dateTime;
            }
        }

        private bool GetTimeSource(ushort source, out char c)
        {
            switch (source)
            {
                case 0:
                    c = 'G';
                    return true;

                case 1:
                    c = 'L';
                    return true;

                case 2:
                    c = 'A';
                    return true;

                default:
                    c = ' ';
                    return false;
            }
        }
    }
}
