/*
 * Names the browsing command category, taking its menu text from the string resources and using
 * that same text as its description.
 */
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.CrossReferenceView
{
    /// <summary>The "Browse" menu.</summary>
    [TypeGuid("{8E3A5F12-C4D7-4B96-A0E1-5D2F7B9C3E48}")]
    public class BrowsingCommandCategory : ICommandCategory
    {
        public string Text => Strings.BrowsingCommandCategory;

        public string Description => Text;
    }
}
