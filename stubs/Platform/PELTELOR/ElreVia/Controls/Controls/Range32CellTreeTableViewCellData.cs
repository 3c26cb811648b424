// Stand-in for the IDE platform: a cell that holds an integer value of a range, read from its text by the converter.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class Range32CellTreeTableViewCellData
    {
        public Range32CellTreeTableViewCellData(string stValue, long lMin, long lMax, bool bSigned, Func<string, bool, long> converter)
        {
            Value = stValue;
            Min = lMin;
            Max = lMax;
            Signed = bSigned;
            Converter = converter;
        }

        public string Value { get; }

        public long Min { get; }

        public long Max { get; }

        public bool Signed { get; }

        public Func<string, bool, long> Converter { get; }

        public override string ToString() => Value;
    }
}
