// Stand-in for the IDE platform: one piece of the text of a link label, plain or a link (a link to something not available is drawn grey).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class AttributedString
    {
        public AttributedString(string stText, bool bLink) : this(stText, bLink, true)
        {
        }

        public AttributedString(string stText, bool bLink, bool bAvailable)
        {
            Text = stText ?? string.Empty;
            IsLink = bLink;
            Available = bAvailable;
        }

        public static AttributedString CreateNormalString(string stText) => new AttributedString(stText, false);

        public string Text { get; }

        public bool IsLink { get; }

        public bool Available { get; }

        public override string ToString() => Text;
    }
}
