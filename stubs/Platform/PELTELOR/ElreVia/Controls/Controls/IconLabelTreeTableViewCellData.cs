// Stand-in for the IDE platform: the value of a cell shown as an icon and a label.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconLabelTreeTableViewCellData
    {
        public IconLabelTreeTableViewCellData(Image image, object label)
        {
            Image = image;
            Label = label;
        }

        public Image Image { get; }

        public object Label { get; }

        public override string ToString() => Label?.ToString() ?? string.Empty;
    }
}
