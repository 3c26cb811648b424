using System.Drawing;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>Gives the completion items of an access path (the text before the caret).</summary>
    public delegate void IntelliSenseItemsCallback(string stAccessPath, out Icon[] icons, out string[] texts, out string[] descriptions, out bool bIncludeKeywordsIfAppropriate);
}
