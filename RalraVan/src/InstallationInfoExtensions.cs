/*
 * Builds an installation's executable path by joining its root directory, relative common path and
 * executable file name.
 */
using System.IO;
using RalraVan.Interface;

namespace RalraVan
{
    /// <summary>
    /// Extensions for <see cref="IInstallationInfo"/>.
    /// </summary>
    public static class InstallationInfoExtensions
    {
        /// <summary>
        /// Get the path to the executable for the given <paramref name="info"/>.
        /// </summary>
        /// <param name="info">The info where to get the path from or <code>null</code>.</param>
        /// <returns>
        /// The path to the executable, or <code>null</code> if <paramref name="info"/>
        /// was <code>null</code>.
        /// </returns>
        public static string ExecutablePath(this IInstallationInfo info)
        {
            // Path.Combine inserts separators, so "C:\App", "bin" and "run.exe" give
            // "C:\App\bin\run.exe"; a rooted later part discards the earlier ones, and a null part
            // makes Path.Combine throw ArgumentNullException.
            return info == null ? null : Path.Combine(
                info.RootDirectory,
                info.RelativeCommonPath,
                info.ExecutableFileName);
        }
    }
}
