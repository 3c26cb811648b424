/*
 * A chart comment element that starts with one empty text, which can be modified, as its only own
 * text.
 */
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CFCObject
{
    /// <summary>A comment.</summary>
    [TypeGuid("{3487D131-7FD4-48ac-9E99-9E275C3B8FF8}")]
    public class CFCCommentElement : CFCElement
    {
        public CFCCommentElement()
        {
            AddText(string.Empty, true);
        }
    }
}
