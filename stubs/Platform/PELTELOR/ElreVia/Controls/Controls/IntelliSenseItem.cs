// Stand-in for the IDE platform: an entry of the IntelliSense list of the text editor.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IntelliSenseItem
    {
        public IntelliSenseItem(Image image, string stText, string stDescription)
        {
            Image = image;
            Text = stText;
            Description = stDescription;
        }

        public Image Image { get; }

        public string Text { get; }

        public string Description { get; }

        public override string ToString() => Text;
    }
}
