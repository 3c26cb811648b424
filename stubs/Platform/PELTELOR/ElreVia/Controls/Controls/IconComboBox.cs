// Stand-in for the IDE platform: a combo box whose items show an icon before their text.
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconComboBox : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                IconComboBoxItem item = Items[e.Index] as IconComboBoxItem;
                int x = e.Bounds.Left;
                if (item != null && item.Icon != null)
                {
                    e.Graphics.DrawIcon(item.Icon, new Rectangle(x, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height));
                    x += e.Bounds.Height + 2;
                }
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, new Point(x, e.Bounds.Top), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }
    }
}
