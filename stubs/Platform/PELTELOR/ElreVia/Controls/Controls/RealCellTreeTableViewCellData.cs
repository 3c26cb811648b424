// Stand-in for the IDE platform: a cell that holds a REAL value as its text.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class RealCellTreeTableViewCellData
    {
        public RealCellTreeTableViewCellData(string stValue)
        {
            Value = stValue;
        }

        public string Value { get; }

        public override string ToString() => Value;
    }
}
