/*
 * Chooses start arguments from a set of installation providers. Providers with a customization key
 * are tried first, in enumeration order, and the first provider without a key serves as the
 * fallback.
 */
using System.Collections.Generic;
using System.Linq;
using RalraVan.Interface;

namespace RalraVan
{
    public static class InstallationProviderExtensions
    {
        /// <summary>
        /// Create the start arguments.
        /// </summary>
        public static string CreateStartArguments(
            this IEnumerable<IInstallationProvider> providers,
            IInstallationInfo info,
            string profile,
            string projectPath,
            string proposedArguments)
        {
            if (providers == null)
            {
                return null;
            }
            // Providers with a null key or one reserved key are never asked in the loop; if
            // several have a null key, only the first becomes the default.
            var providersToUse = providers.Where(
                p => p.CustomizationKey != null && p.CustomizationKey != "Apaddon Target");
            var defaultProvider = providers
                .FirstOrDefault(p => p.CustomizationKey == null);
            foreach (var provider in providersToUse)
            {
                // A provider that throws or returns null is skipped, so the first non-null answer
                // wins.
                try
                {
                    var arguments = provider.CreateStartArguments(info, profile, projectPath, proposedArguments);
                    if (arguments != null)
                    {
                        return arguments;
                    }
                }
                catch
                {
                    // Just try the next provider
                }
            }
            try
            {
                // Returns null when there is no default provider, when it returns null, or when it
                // throws.
                return defaultProvider?.CreateStartArguments(info, profile, projectPath, proposedArguments);
            }
            catch
            {
                return null;
            }
        }
    }
}
