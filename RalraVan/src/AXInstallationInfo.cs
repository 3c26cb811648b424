/*
 * Finds locally installed copies through a list of installation providers, keeps the latest result
 * in a cache, and launches a chosen installation's executable with a built command line. The
 * constructor wires in one DefaultInstallationProvider and a ShellService. GetLocalInstallations
 * asks each provider for its IInstallationInfo entries and wraps each one in an Installation.
 * Start builds arguments in two stages, first with CreateStartArguments here and then through the
 * provider collection, and hands a process to the shell service. GetLocalInstallations and Start
 * both take _lock, so a refresh and a launch do not overlap.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using RalraVan.Interface;

namespace RalraVan {
    public class AXInstallationInfo: IInstallationTarget {
        private readonly IEnumerable<IInstallationProvider> _installationProviders;
        private readonly IShellService _shellService;
        /// <summary>
        /// Guards CachedInstallationsInternal and serializes launches. Monitor locks are reentrant,
        /// so GetLocalInstallations can hold this lock while FindLocalInstallations takes it again.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// Holds only the installations from the most recent lookup. FindLocalInstallations clears
        /// it, and GetLocalInstallations then refills it with the fresh list.
        /// </summary>
        private List<Installation> CachedInstallationsInternal {
            get;
        } = new List<Installation>();

        public AXInstallationInfo() {
            _installationProviders = new List<IInstallationProvider> {
                new DefaultInstallationProvider(),
            };

            _shellService = new ShellService();
        }

        /// <summary>
        /// Builds the launch argument string. It adds --profile and a project switch only when
        /// startArgs does not already carry them, then appends startArgs verbatim with no
        /// separating space. Example: profile empty, installation.Name "N", projectPath
        /// "C:\p.projectarchive" and startArgs "-x" give  --profile="N"
        /// --projectarchive="C:\p.projectarchive"-x.
        /// </summary>
        public string CreateStartArguments(Installation installation, string profile, string projectPath, string startArgs) {
            StringBuilder sb = new StringBuilder();

            // This is a plain substring test, so any occurrence of --profile anywhere in startArgs
            // suppresses both profile branches below.
            bool hasNoProfileArg = string.IsNullOrEmpty(startArgs) || !startArgs.Contains("--profile");

            if (!string.IsNullOrEmpty(profile) && hasNoProfileArg) {
                sb.Append(" --profile=\"").Append(profile).Append('"');
            }
            else if (!string.IsNullOrEmpty(installation.Name) && hasNoProfileArg) {
                // The installation's name is the fallback profile, so installation must be
                // non-null whenever profile is empty.
                sb.Append(" --profile=\"").Append(installation.Name).Append('"');
            }

            // The text --projectarchive contains --project, so any startArgs holding either one
            // already fails the first Contains test.
            if (!string.IsNullOrEmpty(projectPath) && (string.IsNullOrEmpty(startArgs) || (!startArgs.Contains("--project") && !startArgs.Contains("--projectarchive"))) ) {
				// The extension test ignores case, so "X.PROJECTARCHIVE" also selects
				// --projectarchive. Every other extension gets --project.
				if (Path.GetExtension(projectPath).Equals(".projectarchive", StringComparison.InvariantCultureIgnoreCase)) {
                    sb.Append(" --projectarchive=\"").Append(projectPath).Append('"');
				} else {
                    sb.Append(" --project=\"").Append(projectPath).Append('"');
				}
            }

            if (!string.IsNullOrEmpty(startArgs)) {
                sb.Append(startArgs);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the freshly found list and appends it to the cache that FindLocalInstallations
        /// has just cleared, so the cache mirrors this return value.
        /// </summary>
        public IEnumerable<Installation> GetLocalInstallations() {
            lock(_lock) {
				IEnumerable<Installation> localInstallations = FindLocalInstallations();
                CachedInstallationsInternal.AddRange(localInstallations);
                return localInstallations;
            }
        }

        /// <summary>
        /// Walks the providers in order and each of their installations, wrapping every
        /// IInstallationInfo in a new Installation. The result keeps provider order, then each
        /// provider's own order.
        /// </summary>
        private List<Installation> FindLocalInstallations() {
            List<Installation> toReturn = new List<Installation>();

            lock(_lock) {
                // The cache is cleared before the lookup so that repeated calls do not pile up
                // duplicates.
                CachedInstallationsInternal.Clear();

                var providers = new List<(IInstallationProvider provider, ICollection<Installation> installations)>();
                foreach(IInstallationProvider provider in _installationProviders) {
                    List<Installation> providerinstallations = new List<Installation>();
                    providers.Add((provider, providerinstallations));

                    foreach(IInstallationInfo localInstallation in provider.GetInstallations()) {
                        Installation toAdd = new Installation(localInstallation);
                        providerinstallations.Add(toAdd);

                        toReturn.Add(toAdd);
                    }
                }
            }

            return toReturn;
        }

        /// <summary>
        /// Runs on a thread-pool task. It resolves to false when installation is null or its
        /// executable file is missing; otherwise it resolves to whatever StartProcess reports for
        /// the new process and pidFile.
        /// </summary>
        public Task<bool> Start(Installation installation, string profile, string projectPath, string startArgs, string pidFile = null) {
            return Task.Run(() => {
                lock(_lock) {
                    if(installation != null) {
                        string path = installation.Info.ExecutablePath();

						if (File.Exists(path)) {

                            string startArguments = CreateStartArguments(installation, profile, projectPath, startArgs);
                            // The string built above is passed through CreateStartArguments on the
                            // provider collection, and its return value is what the process
                            // receives.
                            startArguments = _installationProviders.CreateStartArguments(installation.Info, profile, projectPath, startArguments);

                            return _shellService.StartProcess(new Process { StartInfo = new ProcessStartInfo(path, startArguments) }, pidFile);
                        }

                    }
                    return false;
                }
            });
        }
    }
}
