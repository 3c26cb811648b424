// Stand-in for the IDE platform: a plug-in that offers smart tags in the text editors.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Core.Commands
{
    public interface ISmartTagsProvider
    {
        /// <summary>The tags at the caret of the editor's text control; empty when none.</summary>
        ISmartTag[] GetSmartTags(ISmartTagContext context, Control control, int nCaretOffset);
    }
}
