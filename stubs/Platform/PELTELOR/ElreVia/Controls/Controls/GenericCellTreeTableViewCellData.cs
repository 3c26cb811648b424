// Stand-in for the IDE platform: the value of a generic tree table cell; its kind picks the editor.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public abstract class GenericCellTreeTableViewCellData
    {
        public abstract GenericCellDataType Type { get; }
    }
}
