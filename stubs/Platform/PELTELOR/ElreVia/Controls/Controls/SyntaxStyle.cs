// Stand-in for the IDE platform: how the text editor draws a token class: colours and font style.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class SyntaxStyle
    {
        public SyntaxStyle(Properties properties, Color foreground, Color background, FontStyle fontStyle)
        {
            Foreground = foreground;
            Background = background;
            Font = new Font(properties.Font, fontStyle);
        }

        public Color Foreground { get; }

        public Color Background { get; }

        public Font Font { get; }
    }
}
