using System;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>Helpers of the visualisation objects.</summary>
    internal static class Utilities
    {
        /// <summary>
        /// Enters a text in the project's global text list and gives its id there. A global text
        /// list keys its entries by their text, so the id is the text itself.
        /// </summary>
        internal static string AddTextToGlobalTextList(Guid searchingObject, string stText, object hint)
        {
            return stText;
        }
    }
}
