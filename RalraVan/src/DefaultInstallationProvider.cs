/*
 * Supplies installations of one product from the registry and builds command lines for its setup
 * program and its executable. GetInstallations takes the registry entries found for its
 * Identifier, highest ProductId.Generation first, and keeps only those whose profile file and
 * executable both exist. CreateSetupArguments checks the setup file name and product id type, then
 * assembles installer switches. CreateStartArguments passes start arguments through unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RalraVan.Common;
using RalraVan.Interface;
using log4net;
using Microsoft.Win32;

namespace RalraVan {
    public sealed class DefaultInstallationProvider: IInstallationProvider {
        public const RegistryHive HKLM = RegistryHive.LocalMachine;
        public readonly ISystemRegistry _registry;
        public readonly IShellService _shellService;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public string Identifier {
            get {
                return "BribeLor-AX";
            }
        }

        public string ProductType {
            get {
                return "BribeLor-AX";
            }
        }

        public string CustomizationKey {
            get {
                return null;
            }
        }

        public string DefaultAddOnChannel {
            get {
                return "Releases";
            }
        }

        public Version SupportedInstallerVersion {
            get;
        } = new Version(4096, 0);

        /// <summary>
        /// Runs lazily: the registry is queried and files are checked only when the result is
        /// enumerated, and again on every enumeration. The foreach casts each entry to
        /// DefaultInstallationInfo, so an entry of another type throws InvalidCastException.
        /// </summary>
        public IEnumerable<IInstallationInfo> GetInstallations() {
            var installationBaseInfos = SearchRegistry.GetDefaultInstallations(Identifier)
                                                      .OrderByDescending(version => version.ProductId.Generation);

            foreach(DefaultInstallationInfo baseInfo in installationBaseInfos) {
                string profileFilePath = Path.Combine(baseInfo.RootDirectory, baseInfo.RelativeProfilesPath,
                                                      baseInfo.ProfileName);
                string ExecutableFilePath = Path.Combine(baseInfo.RootDirectory, baseInfo.RelativeCommonPath,
                                                         baseInfo.ExecutableFileName);

                // Entries missing either file are skipped silently, so a registered but incomplete
                // installation is never returned.
                if(File.Exists(profileFilePath) && File.Exists(ExecutableFilePath)) {
                    yield return baseInfo;
                }
            }
        }
        /// <summary>
        /// Returns null when the setup name or product id is not accepted; otherwise it returns a
        /// switch string starting with a space. Example: silent, destinationFolder C:\D,
        /// logFilePath C:\l.txt and noPackages false give  /s /v/qn /v"INSTALLDIR=\"C:\D\"" /v"/l*v
        /// \"C:\l.txt\"".
        /// </summary>
        public string CreateSetupArguments(string setupPath, IProductId productId, bool silent, bool isModular,
                                           string destinationFolder, string installationName, string logFilePath, bool noPackages) {
            StringBuilder sb = new StringBuilder();
            string fileName = Path.GetFileName(setupPath);

            // Returns null unless the file name ends in ".exe" (case-sensitive) and starts with
            // "Setup" or "ELREVIA" (case-insensitive). For example, "SETUP.EXE" is rejected.
            if(!fileName.EndsWith(".exe") || (!fileName.StartsWith("Setup", StringComparison.OrdinalIgnoreCase) &&
                                              !fileName.StartsWith("ELREVIA", StringComparison.OrdinalIgnoreCase)))
                return null;

            // A null productId is accepted; only a non-null id of another type is rejected.
            if(productId != null && !(productId is DefaultProductId))
                return null;

            if(silent) {
                sb.Append(" /s /v/qn");
            }
            if(destinationFolder != null) {
                // Creates the destination folder as a side effect of building the arguments,
                // before any installer runs.
                if(!Directory.Exists(destinationFolder)) {
                    Directory.CreateDirectory(destinationFolder);
                }
                sb.Append(" /v\"INSTALLDIR=\\\"").Append(destinationFolder).Append("\\\"\"");
            }
            // The log switch is always added. A null logFilePath appends nothing between the
            // escaped quotes.
            sb.Append(" /v\"/l*v \\\"").Append(logFilePath).Append("\\\"\"");

            if(noPackages) {
                sb.Append(" /v\"FENVAVEL_INSTALL_NOPACK=1\"");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the proposal untouched, so this provider adds nothing to the start command line.
        /// </summary>
        public string CreateStartArguments(IInstallationInfo info, string profile, string projectPath,
                                           string proposedArguments) {
            return proposedArguments;
        }
    }
}
