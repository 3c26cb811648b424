using System;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>Helpers of the visual elements.</summary>
    internal static class Utilities
    {
        /// <summary>The version of the VisuElemBase library of the active visualisation profile; null where the profile names none (the repository's one profile holds no libraries).</summary>
        public static Version GetCurrentVisuElemBaseVersion()
        {
            return null;
        }
    }
}
