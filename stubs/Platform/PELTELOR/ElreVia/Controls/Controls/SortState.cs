// Stand-in for the IDE platform: how a column of a tree table is sorted.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum SortState
    {
        Unknown,
        Ascending,
        Descending,
    }
}
