// Stand-in for the IDE platform: the kinds of value of a generic tree table cell.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum GenericCellDataType
    {
        Text,
        Choice,
        Range32Value,
    }
}
