// Stand-in for the IDE platform: an entry of a combo box with a text, an icon and a value of the caller's.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconComboBoxItem
    {
        public IconComboBoxItem(string stText, Icon icon, object tag)
        {
            Text = stText;
            Icon = icon;
            Tag = tag;
        }

        public string Text { get; }

        public Icon Icon { get; }

        public object Tag { get; }

        public override string ToString() => Text ?? string.Empty;
    }
}
