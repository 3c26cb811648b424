using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Interface to query/set redirected placeholders
    /// </summary>
    [ReleasedInterface]
    public interface IPlaceholderRedirection
    {
        /// <summary>
        /// Get placeholder names to be redirected.
        /// </summary>
        /// <returns>Array of placeholder names.</returns>
        string[] GetRedirectedPlaceholderNames();

        /// <summary>
        /// Get resolution of the placeholder to be redirected
        /// </summary>
        /// <param name="stPlaceholderName">Placeholder name.</param>
        /// <returns>Resolution of the placeholder to be redirected.</returns>
        string GetRedirectedPlaceholderResolution(string stPlaceholderName);

        /// <summary>
        /// Set resolution of the placeholder to be redirected
        /// </summary>
        /// <param name="stPlaceholderName">Placeholder name.</param>
        /// <param name="stPlaceholderResolution">Resolution of the placeholder to be redirected.</param>
        void SetRedirectedPlaceholderResolution(string stPlaceholderName, string stPlaceholderResolution);
    }
}
