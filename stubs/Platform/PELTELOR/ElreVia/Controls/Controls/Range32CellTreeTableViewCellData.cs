// Stand-in for the IDE platform: a cell that shows a number (as text) with its bounds.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class Range32CellTreeTableViewCellData : GenericCellTreeTableViewCellData
    {
        private readonly string _stValue;

        public Range32CellTreeTableViewCellData(string stValue, bool bSigned)
            : this(stValue, bSigned ? int.MinValue : 0, bSigned ? int.MaxValue : uint.MaxValue, bSigned, null)
        {
        }

        public Range32CellTreeTableViewCellData(string stValue, long lMin, long lMax, bool bSigned, object converter)
        {
            _stValue = stValue;
            Min = lMin;
            Max = lMax;
            Signed = bSigned;
            Converter = converter;
        }

        public override GenericCellDataType Type => GenericCellDataType.Range32Value;

        public long Min { get; }

        public long Max { get; }

        public bool Signed { get; }

        public object Converter { get; }

        public override string ToString() => _stValue ?? string.Empty;
    }
}
