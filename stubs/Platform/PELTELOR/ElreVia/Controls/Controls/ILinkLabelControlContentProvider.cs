// Stand-in for the IDE platform: what a link label shows, and what a click on one of its links does.
using System.Collections.Generic;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ILinkLabelControlContentProvider
    {
        IEnumerable<AttributedString> GetStringTokens();

        void LinkLabelClicked(AttributedString attributedString);
    }
}
