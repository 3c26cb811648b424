// Stand-in for the IDE platform: a cell that holds an integer value of a range (as text), read from its text by the converter.
using System;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class Range32CellTreeTableViewCellData : GenericCellTreeTableViewCellData
    {
        public Range32CellTreeTableViewCellData(string stValue, bool bSigned)
            : this(stValue, bSigned ? int.MinValue : 0, bSigned ? int.MaxValue : uint.MaxValue, bSigned, null)
        {
        }

        public Range32CellTreeTableViewCellData(string stValue, long lMin, long lMax, bool bSigned, Func<string, bool, long> converter)
        {
            Value = stValue;
            Min = lMin;
            Max = lMax;
            Signed = bSigned;
            Converter = converter;
        }

        public override GenericCellDataType Type => GenericCellDataType.Range32Value;

        public string Value { get; }

        public long Min { get; }

        public long Max { get; }

        public bool Signed { get; }

        public Func<string, bool, long> Converter { get; }

        public override string ToString() => Value ?? string.Empty;
    }
}
