// Stand-in for the IDE platform: how a page looks on a vertical tab.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IVerticalTabPageAppearance
    {
    }
}
