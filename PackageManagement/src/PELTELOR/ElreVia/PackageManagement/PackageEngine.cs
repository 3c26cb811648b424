/*
 * Loads packages from zip archives or extracted manifests, queries the installed-package database,
 * and runs installs, uninstalls and profile additions either in process through Installer and
 * Uninstaller or out of process through PackageManagerCLI.exe. Compressed packages are unpacked
 * into GUID-named temp directories whose paths collect in _tempDirs and are deleted when the
 * engine raises Exiting. In-process operations set Common.DuringPackageInstallation while they run
 * and pick an effective or simulating database and item-executor pair; Install and Uninstall then
 * rebuild whatever caches the context asks for. The out-of-process variants pass the context as
 * command-line arguments, poll a progress file written by the child process, answer through a
 * cancel file, and turn progress lines into calls on the context. Before installing, blacklist
 * checks read an XML file of package GUIDs and version bounds.
 */
using PELTELOR.ElreVia.Compression.Zip;
using ZipFile = PELTELOR.ElreVia.Compression.Zip.ZipFile;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.PackageManagement.Properties;
using PELTELOR.ElreVia.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;

namespace PELTELOR.ElreVia.PackageManagement
{
    /// <summary>
    /// Global declarations of the package manager.
    /// </summary>
    [TypeGuid("{EC45D9AD-B9B5-43dd-B51A-4E4EDC1C54BD}")]
    [SystemInterface("PELTELOR.ElreVia.PackageManagement.IPackageEngine")]
    public class PackageEngine : IPackageEngine9,
        IPackageEngine8,
        IPackageEngine7,
        IPackageEngine6,
        IPackageEngine5,
        IPackageEngine4,
        IPackageEngine3,
        IPackageEngine2,
        IPackageEngine,
        ISystemInstanceRequiresInitialization
    {
        #region ISystemInstanceRequiresInitialization Members

        /// <summary>
        /// Called after all ElreVia core components are available in the [SYS] CoSys directory 
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            // The handlers are attached only once this callback runs. OnEngineExiting later
            // deletes the directories gathered in _tempDirs and stops the update timer, and
            // OnUIReady creates the UpdateManager singleton.
            APEnvironment.Engine.Exiting += new EngineStateHandler(OnEngineExiting);
            APEnvironment.Engine.UIReady += new EngineStateHandler(OnUIReady);
        }
        #endregion

        #region IPackageEngine Members

        /// <summary>
        /// Load a *.package file.
        /// </summary>
        /// <param name="stream">Must be a seekable stream, that contains a zipped package.</param>
        /// <returns>A valid <see cref="IPackage"/> instance.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="FormatException"/>
        /// <exception cref="IOException"/>
        public IPackage LoadCompressedPackage(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // Each call gets a fresh GUID-named directory under the system temp path. It is
            // registered in _tempDirs before any extraction, so even a failed or partial
            // extraction is removed when the engine exits.
            string stTempDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(stTempDir);
            _tempDirs.Add(stTempDir);
            try
            {
                ZipFile zip = new ZipFile(stream);
                foreach (ZipEntry zipEntry in zip)
                {
                    // Entries with an empty name are skipped, and each remaining entry becomes
                    // either a directory or a file under stTempDir.
                    if (!String.IsNullOrEmpty(zipEntry.Name))
                    {
                        string stTarget = zipEntry.Name;
                        // Zip entry names use forward slashes. Leading backslashes are trimmed so
                        // Path.Combine does not treat the name as rooted and drop stTempDir; for
                        // example "/content/a.txt" becomes "content\a.txt" and lands at
                        // stTempDir\content\a.txt.
                        stTarget = stTarget.Replace('/', '\\');
                        stTarget = stTarget.TrimStart('\\');

                        // The entry is written only when the full path of the combined target
                        // begins with the full path of stTempDir. Entries that resolve anywhere
                        // else are skipped silently, without an exception.
                        stTarget = System.IO.Path.Combine(stTempDir, stTarget);

                        // Secure against path escape operations
                        if (System.IO.Path.GetFullPath(stTarget).StartsWith(System.IO.Path.GetFullPath(stTempDir)))
                        {
                            // Directory entries are created, including empty ones, and the entry's
                            // DateTime is copied to their creation, write and access times through
                            // Common.ExecuteHaveMercy.
                            if (zipEntry.IsDirectory)
                            {
                                Directory.CreateDirectory(stTarget);
                                Common.ExecuteHaveMercy(() =>
                                {
                                    Directory.SetCreationTime(stTarget, zipEntry.DateTime);
                                    Directory.SetLastWriteTime(stTarget, zipEntry.DateTime);
                                    Directory.SetLastAccessTime(stTarget, zipEntry.DateTime);
                                });
                            }
                            else
                            {
                                // The parent folder is created first because a file entry may
                                // appear before, or without, an entry for its directory. The
                                // content is then copied in chunks through the shared static
                                // BUFFER.
                                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(stTarget));
                                using (var outputStream = PELTELOR.ElreVia.Utilities.AuthFile.Create(stTarget))
                                using (var inputStream = zip.GetInputStream(zipEntry))
                                {
                                    int count;
                                    while ((count = inputStream.Read(BUFFER, 0, BUFFER.Length)) > 0)
                                    {
                                        outputStream.Write(BUFFER, 0, count);
                                    }
                                }
                                // File timestamps are restored only after the output stream is
                                // closed, because closing the stream would otherwise update the
                                // last write time again.
                                Common.ExecuteHaveMercy(() =>
                                {
                                    PELTELOR.ElreVia.Utilities.AuthFile.SetCreationTime(stTarget, zipEntry.DateTime);
                                    PELTELOR.ElreVia.Utilities.AuthFile.SetLastWriteTime(stTarget, zipEntry.DateTime);
                                    PELTELOR.ElreVia.Utilities.AuthFile.SetLastAccessTime(stTarget, zipEntry.DateTime);
                                });

                            }
                        }
                    }
                }
            }
            catch (PELTELOR.ElreVia.Compression.ZipException)
            {
                // A zip-level error means the stream is not a valid package and is reported as
                // FormatException. Any other exception, such as IOException, propagates unchanged,
                // and the partly filled temp directory remains registered for cleanup at exit.
                throw new FormatException(Properties.Resources.InvalidPackageFileFormat);
            }
            catch
            {
                throw;
            }

            // The manifest must sit at the archive root under the fixed name held in MANIFEST. It
            // is handed to LoadExtractedPackage with the temp directory as base, so any nested
            // *.package files from the archive are loaded as well.
            string stManifestPath = System.IO.Path.Combine(stTempDir, MANIFEST);
            if (!AuthFile.Exists(stManifestPath))
                throw new FormatException(Properties.Resources.ManifestNotFound);

            IPackage package;
            using (Stream manifestStream = AuthFile.OpenRead(stManifestPath))
            {
                package = LoadExtractedPackage(manifestStream, stTempDir);
            }
            return package;
        }

        /// <summary>
        /// Load a package.manifest file.
        /// </summary>
        /// <param name="stream">Must be a seekable stream, that contains a package.manifest file.</param>
        /// <param name="stBaseDir">The root directory containing also the package content</param>
        /// <returns>A valid <see cref="IPackage"/> instance.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="WellFormedException"/>
        /// <exception cref="ArgumentException"/>
        public IPackage LoadExtractedPackage(Stream stream, string stBaseDir)
        {
            // Public entry point that always turns file-reference checking on.
            // GetPackagesForImport calls the internal variant directly so it can turn this off.
            return _LoadExtractedPackage(stream, stBaseDir, true);
        }

        /// <summary>
        /// Load a package.manifest file together with the packages contained in the base directory.
        /// </summary>
        /// <param name="stream">Must be a seekable stream, that contains a package.manifest file.</param>
        /// <param name="stBaseDir">The root directory containing also the package content</param>
        /// <param name="bCheckFileReferences">set to false to deactivate the Package mode</param>
        /// <returns>A valid <see cref="IPackage"/> instance.</returns>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="WellFormedException"/>
        /// <exception cref="ArgumentException"/>
        internal IPackage _LoadExtractedPackage(Stream stream, string stBaseDir, bool bCheckFileReferences)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // The whole manifest is parsed into a DOM first, so malformed XML fails here, inside
            // XmlDocument.Load, before any Package is built.
            XmlDocument document = new XmlDocument();
            document.Load(stream);

            Package package = new Package(document.DocumentElement, stBaseDir, this, bCheckFileReferences);
            IList<IPackage> lstAdditionalPackages = null;
            // With a base directory, every *.package file below it, at any depth, is loaded
            // through LoadCompressedPackage. Each nested file is therefore extracted into its own
            // temp directory, and that directory is scanned in turn. With no base directory, or no
            // nested files, AdditionalPackages stays null before MergeAdditionalPackages(false)
            // runs.
            if (!String.IsNullOrEmpty(stBaseDir))
            {
                foreach (string packageFile in Directory.GetFiles(stBaseDir, "*.package", SearchOption.AllDirectories))
                {
                    if (lstAdditionalPackages == null)
                        lstAdditionalPackages = new LList<IPackage>();

                    using (Stream substream = AuthFile.OpenRead(packageFile))
                    {
                        lstAdditionalPackages.Add(LoadCompressedPackage(substream));
                    }
                }
            }
            package.AdditionalPackages = lstAdditionalPackages;
            package.MergeAdditionalPackages(false);
            return package;
        }

        /// <summary>
        /// Create a new <see cref="IPackageInstallationContext"/> instance.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <returns><see cref="IPackageInstallationContext"/> instance.</returns>
        public IPackageInstallationContext CreateContext(IPackage package)
        {
            return CreateContext(package, InstallationMode.Standard, false);
        }

        public IPackageInstallationContext CreateContext(IPackage package, string packagePath)
        {
            return CreateContext(package, InstallationMode.Standard, false, packagePath);
        }

        /// <summary>
        /// Create a new <see cref="IPackageInstallationContext"/> instance.
        /// </summary>
        /// <param name="package">The package.</param>
        /// <param name="mode">For normal installation ElreVia uses <see cref="InstallationMode.Standard"/>. Internal components might install packages with <see cref="InstallationMode.Internal"/>.</param>
        /// <param name="bHideInUI">Set to true in order to avoid showing this package in the package manager dialog.</param>
        /// <returns><see cref="IPackageInstallationContext"/> instance.</returns>
        public IPackageInstallationContext CreateContext(IPackage package, InstallationMode mode, bool bHideInUI)
        {
            return CreateContext(package, mode, bHideInUI, null);
        }

        /// <summary>
        /// All other CreateContext overloads end here with Standard mode, UI visibility on and a
        /// null package path as defaults. The context only stores these values; nothing is
        /// installed until it is passed to Install, UACAwareInstall or a similar method.
        /// </summary>
        public IPackageInstallationContext CreateContext(IPackage package, InstallationMode mode, bool bHideInUI, string packagePath = null)
        {
            return new PackageInstallationContext(package, mode, bHideInUI, packagePath);
        }

        /// <summary>
        /// Retrieve the list of installed packages.
        /// </summary>
        /// <returns><see cref="IPackageInstallationInfo"/> array.</returns>
        public IPackageInstallationInfo[] GetInstalledPackages()
        {
            // Returns one info per installation key, in the order the database reports them. The
            // database is disposed before the array is returned, so the infos must not depend on
            // it staying open.
            using (AbstractPackageDatabase database = new EffectivePackageDatabase())
            {
                string[] keys = database.GetInstallationKeys();
                Debug.Assert(keys != null);

                IPackageInstallationInfo[] infos = new IPackageInstallationInfo[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                {
                    infos[i] = database.GetInstallationInfo(keys[i]);
                }
                return infos;
            }
        }

        /// <summary>
        /// Retrieve an installation context of an already installed package.
        /// </summary>
        /// <param name="id">The package ID.</param>
        /// <param name="version">The version of package.</param>
        /// <returns><see cref="IPackageInstallationContext"/> instance or null.</returns>
        public IPackageInstallationContext GetInstalledPackage(Guid id, Version version)
        {
            // Rebuilds a context for an installed package from the data stored in the database.
            // Every lookup must succeed, the stored package file must still exist, and an install
            // log must be present; the first missing piece makes the method return null instead of
            // throwing.
            using (AbstractPackageDatabase database = new EffectivePackageDatabase())
            {
                string stInstallationKey = database.GetInstallationKey(id, version);
                if (stInstallationKey == null)
                    return null;

                string filePath = database.GetPackageFile(stInstallationKey);
                if (filePath == null)
                    return null;

                if (!AuthFile.Exists(filePath))
                    return null;

                // The stored package file is fully extracted again through LoadCompressedPackage,
                // so every call adds another temp directory to _tempDirs. _Install and the
                // UAC-aware methods call this as an is-installed test, so each such test pays that
                // cost too.
                using (Stream stream = AuthFile.OpenRead(filePath))
                {
                    IPackage package = LoadCompressedPackage(stream);
                    if (package == null)
                        return null;

                    int[] nComponentIds = database.GetSelectedComponentIds(stInstallationKey);
                    if (nComponentIds == null)
                        return null;

                    string[] profiles = database.GetSelectedTargetProfiles(stInstallationKey);
                    if (profiles == null)
                        return null;

                    IDictionary<int, string> dicTargetDirectories = database.GetTargetDirectories(stInstallationKey);
                    if (dicTargetDirectories == null)
                        return null;

                    IPackageInstallationInfo info = database.GetInstallationInfo(stInstallationKey);
                    if (info == null)
                        return null;

                    string stLog = database.GetLog(stInstallationKey, "Install");
                    if (stLog == null)
                        return null;

                    bool bHideInUI = database.GetHideInUI(stInstallationKey);

                    // This constructor builds a context in installed state: it carries the saved
                    // component ids, profiles, target directories, timestamp, key and install log
                    // rather than the defaults of CreateContext.
                    return new PackageInstallationContext(package, bHideInUI, nComponentIds, profiles, dicTargetDirectories, info.Timestamp, stInstallationKey, stLog);
                }
            }
        }

        /// <summary>
        /// Performs an installation that affects the currently running process.
        /// </summary>
        /// <param name="context">An installation context, created by <see cref="CreateContext(IPackage)"/>).</param>
        /// <returns>true, if installation was sucessful.</returns>
        public bool Install(IPackageInstallationContext context)
        {
            // UpdateCaches runs in finally, so requested cache rebuilds happen even when _Install
            // throws. The exception still propagates, and bResult stays false in that case.
            bool bResult = false;
            try
            {
                bResult = _Install(context, false);
            }
            finally
            {
                UpdateCaches(context);
            }
            return bResult;
        }

        /// <summary>
        /// Saves the device cache when the context asks for it. It ends the library repository's
        /// compound operation only when that rebuild was requested and an operation is actually
        /// open on Common.LibraryRepository.
        /// </summary>
        private void UpdateCaches(IPackageInstallationContext context)
        {
            if (IsToRebuild(context, KindOfCaches.DeviceCache))
            {
                APEnvironment.DeviceRepository.SaveDeviceCache();
            }
            if (IsToRebuild(context, KindOfCaches.LibraryCache) && APEnvironment.ManagedLibraryMgr.IsInCompoundOperation(Common.LibraryRepository))
            {
                APEnvironment.ManagedLibraryMgr.EndCompoundOperation(Common.LibraryRepository);
            }
        }

        /// <summary>
        /// Only contexts implementing IPackageInstallationContext7 with a non-null CachesToRebuild
        /// can ask for a rebuild; anything else returns false. For example, if CachesToRebuild
        /// holds DeviceCache alone, the DeviceCache query returns true and the LibraryCache query
        /// returns false.
        /// </summary>
        private bool IsToRebuild(IPackageInstallationContext context, KindOfCaches cache)
        {
            var context7 = context as IPackageInstallationContext7;
            if (context7 != null)
            {
                if (context7.CachesToRebuild != null)
                {
                    return context7.CachesToRebuild.Value.HasFlag(cache);
                }
            }
            return false;
        }

        /// <summary>
        /// Performs an installation simulation which implies the ElreVia file system stays pristine.
        /// </summary>
        /// <param name="context">An installation context, created by <see cref="CreateContext(IPackage)"/>).</param>
        /// <returns>true, if installation was sucessful.</returns>
        public bool SimulateInstall(IPackageInstallationContext context)
        {
            // Runs the same Installer against the simulating database and executor. Unlike
            // Install, it never calls UpdateCaches afterwards.
            return _Install(context, true);
        }

        /// <summary>
        /// Every update-search member forwards to the UpdateManager singleton. Calling any of them
        /// before the UI is ready would create that singleton earlier than OnUIReady does.
        /// </summary>
        public void AutomaticUpdateSearch(bool enabled)
        {
            if (enabled)
            {
                UpdateManager.Instance().StartTimer();
            }
            else
            {
                UpdateManager.Instance().StopTimer();
            }
        }

        public IDictionary<string, IUpdateInfo> SearchForNewPackageUpdates()
        {
            return UpdateManager.Instance().SearchForNewPackageUpdates();
        }

        public IAsyncResult BeginSearchForNewPackageUpdates()
        {
            return UpdateManager.Instance().BeginSearchForNewPackageUpdates();
        }

        public IDictionary<string, IUpdateInfo> EndSearchForNewPackageUpdates(IAsyncResult result)
        {
            return UpdateManager.Instance().EndSearchForNewPackageUpdates(result);
        }


        /// <summary>
        /// Returns last installed package, which is installed from the manager store..
        /// </summary>
        /// <returns>The installation info or null.</returns>
        public IPackageInstallationInfo GetLastInstalledStorePackage()
        {
            // An empty or null key from the database means no package was installed from the
            // store, and null is returned without calling GetInstallationInfo.
            using (AbstractPackageDatabase database = new EffectivePackageDatabase())
            {
                string installationKey = database.GetLastInstalledStoreInstallationKey();
                if (string.IsNullOrEmpty(installationKey))
                {
                    return null;
                }
                return database.GetInstallationInfo(installationKey);
            }
        }

        /// <summary>
        /// Returns information about an installed package.
        /// </summary>
        /// <param name="id">Id of the installed package.</param>
        /// <param name="version">Version of the installed package.</param>
        /// <returns>The installation info of the package.</returns>
        public IPackageInstallationInfo GetPackageInstallationInfo(Guid id, Version version)
        {
            // The key from GetInstallationKey is passed on unchecked, so the result for an unknown
            // id and version depends on GetInstallationInfo.
            using (AbstractPackageDatabase database = new EffectivePackageDatabase())
            {
                string installationKey = database.GetInstallationKey(id, version);
                return database.GetInstallationInfo(installationKey);
            }
        }

        /// <summary>
        /// Add device description files of a package to ElreVia' device repository.
        /// </summary>
        /// <param name="context">An installation context, created by <see cref="CreateContext(IPackage)"/>).</param>
        /// <param name="profile">The profile name.</param>
        /// <returns>True, if installation was sucessful.</returns>
        public bool AddProfile(IPackageInstallationContext context, string profile)
        {
            // Defaults to an empty blacklist path, which makes the three-argument overload skip
            // the blacklist check entirely.
            return AddProfile(context, profile, string.Empty);
        }

        public bool PackageIsInBlacklist(Guid guid, Version version, string stBlackListFile)
        {
            try
            {
                if (!AuthFile.Exists(stBlackListFile))
                    return false;

                XmlTextReader reader = new XmlTextReader(AuthFile.OpenRead(stBlackListFile));
                LList<Tuple<Guid, Version>> forbiddenList = new LList<Tuple<Guid, Version>>();
                Guid guidFromXml = Guid.Empty;
                Version versionFromXmlAll = new Version(0, 0, 0, 0);
                Version versionFromXml = versionFromXmlAll;
                LList<Guid> forbiddenListRest = new LList<Guid>();

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Element contents are read as they are met.
                            // ReadElementContentAsString moves the reader past the element's end
                            // tag, so the next Read call continues with the following node.
                            if (reader.Name.Equals("PackageGuid", StringComparison.OrdinalIgnoreCase))
                            {
                                Guid.TryParse(reader.ReadElementContentAsString(), out guidFromXml);
                            }
                            else if (reader.Name.Equals("VersionOlderThan", StringComparison.OrdinalIgnoreCase))
                            {
                                string attributeValue = reader.ReadElementContentAsString();

                                // A "*" value turns versionFromXml into null, and the checks at
                                // the loop end treat null as blocking every version of the GUID.
                                if (!Version.TryParse(attributeValue, out versionFromXml) && !string.IsNullOrEmpty(attributeValue) && attributeValue.Equals("*", StringComparison.InvariantCultureIgnoreCase))
                                    versionFromXml = null;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            //blacklist
                            guidFromXml = Guid.Empty;
                            versionFromXml = versionFromXmlAll;
                            break;
                    }

                    // This pair test runs after every node, not only at the end of an entry.
                    // Entries with a real version bound go to forbiddenList, and wildcard entries
                    // go to forbiddenListRest.
                    if (guidFromXml != Guid.Empty && versionFromXml > versionFromXmlAll)
                        forbiddenList.Add(new Tuple<Guid, Version>(guidFromXml, versionFromXml));
                    else if (guidFromXml != Guid.Empty && versionFromXml == null)
                        forbiddenListRest.Add(guidFromXml);
                }

                // A version-bound entry matches when the GUIDs are equal and the queried version
                // is strictly lower than the bound. If wildcard entries exist, the answer is
                // simply whether the GUID is among them.
                if (forbiddenList.Count > 0 && forbiddenList.Any(p => p.Item1 == guid && version < p.Item2))
                    return true;

                if (forbiddenListRest.Any())
                    return forbiddenListRest.Contains(guid);
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        private String BlackListFile
        {
            get
            {
                // Resolved on every access to BlackList\BlackList.xml next to this assembly. An
                // empty string signals that the file does not exist.
                string stFile = System.IO.Path.Combine(Common.GetCurrentExecutingDirectory(this.GetType().Assembly), "BlackList", "BlackList.xml");

                if (!AuthFile.Exists(stFile))
                    stFile = string.Empty;

                return stFile;
            }
        }

        /// <summary>
        /// Same matching as the path-based overload, but it uses the built-in BlackListFile and
        /// also reports each entry's PreventInstallation flag. That flag tells _Install whether a
        /// match blocks installation or is only informational.
        /// </summary>
        public bool PackageIsInBlacklist(Guid guid, Version version, out bool bPreventInstallation)
        {
            bPreventInstallation = false;

            try
            {
                if (!AuthFile.Exists(BlackListFile) || string.IsNullOrEmpty(BlackListFile))
                    return false;

                XmlTextReader reader = new XmlTextReader(AuthFile.OpenRead(BlackListFile));
                LList<Tuple<Guid, Version>> forbiddenList = new LList<Tuple<Guid, Version>>();
                Guid guidFromXml = Guid.Empty;
                Version versionFromXmlAll = new Version(0, 0, 0, 0);
                Version versionFromXml = versionFromXmlAll;
                LList<Guid> forbiddenListRest = new LList<Guid>();
                LList<Tuple<GuidAndVersion, bool>> forbiddenVersionList = new LList<Tuple<GuidAndVersion, bool>>();
                bool bPreventInstallationFromXml = false;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (reader.Name.Equals("PackageGuid", StringComparison.OrdinalIgnoreCase))
                            {
                                Guid.TryParse(reader.ReadElementContentAsString(), out guidFromXml);
                            }
                            else if (reader.Name.Equals("VersionOlderThan", StringComparison.OrdinalIgnoreCase))
                            {
                                string attributeValue = reader.ReadElementContentAsString();

                                if (!Version.TryParse(attributeValue, out versionFromXml) && !string.IsNullOrEmpty(attributeValue) && attributeValue.Equals("*", StringComparison.InvariantCultureIgnoreCase))
                                    versionFromXml = null;
                            }
                            else if (reader.Name.Equals("PreventInstallation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A missing or unparsable PreventInstallation value leaves the
                                // flag false, because bool.TryParse writes false on failure.
                                bool.TryParse(reader.ReadElementContentAsString(), out bPreventInstallationFromXml);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            
                            // Here an entry is committed only at the closing BlackListEntry tag,
                            // and the GUID, version and flag are reset only there, so child end
                            // tags cannot clear an entry half way.
                            if (reader.Name.Equals("BlackListEntry", StringComparison.InvariantCultureIgnoreCase))
                            {
                                //check one node of the blacklist
                                if (guidFromXml != Guid.Empty && versionFromXml > versionFromXmlAll)
                                {
                                    forbiddenList.Add(new Tuple<Guid, Version>(guidFromXml, versionFromXml));
                                    forbiddenVersionList.Add(new Tuple<GuidAndVersion, bool>(new GuidAndVersion(guidFromXml, versionFromXml), bPreventInstallationFromXml));
                                }
                                else if (guidFromXml != Guid.Empty && versionFromXml == null)
                                {
                                    forbiddenListRest.Add(guidFromXml);
                                    forbiddenVersionList.Add(new Tuple<GuidAndVersion, bool>(new GuidAndVersion(guidFromXml, versionFromXml), bPreventInstallationFromXml));
                                }

                                guidFromXml = Guid.Empty;
                                versionFromXml = versionFromXmlAll;
                                bPreventInstallationFromXml = false;
                            }
                            break;
                    }
                }

                var key = new GuidAndVersion(guid, version);

                //check if package in forbidden list
                if (forbiddenList.Count > 0 && forbiddenList.Any(p => p.Item1 == guid && version < p.Item2))
                {
                    var specialVersion = forbiddenVersionList.FirstOrDefault(p => p.Item1.GUID == guid && p.Item1.VERSION != null && version < p.Item1.VERSION);
                    if (specialVersion != null)
                        bPreventInstallation = specialVersion.Item2;
                    return true;
                }

                if (forbiddenListRest.Any())
                {
                    // For the wildcard case the flag comes from the first wildcard entry for the
                    // GUID. If the GUID has no such entry, the flag stays false and the method
                    // returns false.
                    var specialVersion = forbiddenVersionList.FirstOrDefault(p => p.Item1.GUID == guid && p.Item1.VERSION == null);
                    if (specialVersion != null)
                        bPreventInstallation = specialVersion.Item2;
                    return forbiddenListRest.Contains(guid);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Runs only the post-install actions of the context's package, always against the
        /// effective database and executor. Any simulation mode, cache handling or
        /// DuringPackageInstallation flag is left out here.
        /// </summary>
        public bool ExecutePostInstallActions(IPackageInstallationContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (!(context is PackageInstallationContext))
            {
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");
            }
            using (AbstractPackageDatabase database = CreatePackageDatabase(false))
            {
                using (AbstractItemExecutor executor = CreateItemExecutor(false))
                {
                    PELTELOR.ElreVia.PackageManagement.Installer installer = new PELTELOR.ElreVia.PackageManagement.Installer((PackageInstallationContext)context, executor, database);
                    return installer.ExecutePostInstallActions("Execute post install actions");
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Local paths are read through AuthFile. Anything else goes to XmlDocument.Load(url),
        /// which resolves it as a URI. File-reference checking is off, and no nested packages are
        /// loaded.
        /// </summary>
        internal IPackage LoadPackageFromManifest(string url, string stBaseDir)
        {
            if (url == null)
                throw new ArgumentNullException("url");

            XmlDocument document = new XmlDocument();
            if (Common.IsLocalPath(url))
            {
                using (AuthFileStream stream = PELTELOR.ElreVia.Utilities.AuthFile.OpenRead(url))
                {
                    document.Load(stream);
                }
            }
            else
            {
                document.Load(url);
            }
            return new Package(document.DocumentElement, stBaseDir, this, false);
        }

        /// <summary>
        /// Order matters here. The context is validated first, then installation is refused if the
        /// package is already installed, then the blacklist is checked, and only then are
        /// environment variables set and the Installer run, so a refused install changes nothing.
        /// </summary>
        private bool _Install(IPackageInstallationContext context, bool simulate)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (!(context is PackageInstallationContext))
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");
            if (GetInstalledPackage(context.Package.Id, context.Package.Version) != null)
                throw new InvalidOperationException(PELTELOR.ElreVia.PackageManagement.Properties.Resources.PackageAlreadyInstalled);

            bool bAllProfilesInstalled = false;
            // A blacklist match alone does not stop installation. Only entries whose
            // PreventInstallation flag is set raise PackageHasBeenBlocked, with the package's
            // localized name and version.
            if (PackageIsInBlacklist(context.Package.Id, context.Package.Version, out bAllProfilesInstalled))
            {
                if (bAllProfilesInstalled)
                    throw new InvalidOperationException(String.Format(PELTELOR.ElreVia.PackageManagement.Properties.Resources.PackageHasBeenBlocked, context.Package.Name.LocalizedString, context.Package.Version.ToString()));
            }

            // The selected target profiles are written to process environment variables before the
            // Installer starts, so any child process it launches can read them.
            if (context.RequiresTargetProfile())
                DumpToEnvironment(context.GetSelectedTargetProfiles());

            // The user log goes to a fixed UserInstall.log in the temp folder, which
            // GetLogFileName empties first. In finally, the context records that file only when it
            // holds text, then the logger is disposed and the global installation flag is cleared,
            // even when Installer.Execute throws.
            UserLogger userLogger = new UserLogger(context, GetLogFileName(true, true));
            try
            {
                Common.DuringPackageInstallation = true;
                using (AbstractPackageDatabase database = CreatePackageDatabase(simulate))
                {
                    using (AbstractItemExecutor executor = CreateItemExecutor(simulate))
                    {
                        Installer installer = new Installer((PackageInstallationContext)context, executor, database);
                        return installer.Execute("Install");
                    }
                }
            }
            finally
            {
                SetUserLogFile(context, userLogger.GetLogFile());
                userLogger.Dispose();
                Common.DuringPackageInstallation = false;
            }
        }

        /// <summary>
        /// A true simulate value selects the simulating database, paired with
        /// SimulatingItemExecutor by CreateItemExecutor, so the two always operate in the same mode
        /// within one operation.
        /// </summary>
        private static AbstractPackageDatabase CreatePackageDatabase(bool simulate)
        {
            if (simulate)
            {
                return new SimulatingPackageDatabase();  
            }
            else
            {
                return new EffectivePackageDatabase();
            }
        }

        private static AbstractItemExecutor CreateItemExecutor(bool simulate)
        {
            if (simulate)
            {
                return new SimulatingItemExecutor();
            }
            else
            {
                return new EffectiveItemExecutor();
            }
        }

        ///<summary>
        ///Uninstall the package contained in the context:
        ///</summary>
        ///<exception cref="ArgumentNullException">
        ///context == null
        ///</exception>
        ///<exception cref="ArgumentException">
        ///should not happen: erorr in installer
        ///</exception>
        public void Uninstall(IPackageInstallationContext context)
        {
            // Uninstalls in process with the effective database and executor. It does not check
            // first whether the package is installed. In finally the installation flag is cleared
            // before UpdateCaches runs, so cache rebuilds happen with the flag off.
            if (context == null)
                throw new ArgumentNullException("context");
            if (!(context is PackageInstallationContext))
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");

            if (context.RequiresTargetProfile() == true)
                DumpToEnvironment(context.GetSelectedTargetProfiles());

            try
            {
                Common.DuringPackageInstallation = true;

                using (AbstractPackageDatabase database = new EffectivePackageDatabase())
                {
                    using (AbstractItemExecutor executor = new EffectiveItemExecutor())
                    {
                        Uninstaller installer = new Uninstaller((PackageInstallationContext)context, executor, database);
                        installer.Execute("Uninstall");
                    }
                }
            }
            finally
            {
                Common.DuringPackageInstallation = false;
                UpdateCaches(context);
            }
        }

        private void OnUIReady()
        {
            UpdateManager.Instance();    // Ensures all dialog- and wizard classes are registered. Do not call earlier!
        }

        private void OnEngineExiting()
        {
            // Deletes every registered directory, swallowing errors one directory at a time so a
            // locked folder does not stop the cleanup of the others. Paths registered twice are
            // harmless, because Exists is checked first.
            foreach (string tempDir in _tempDirs)
            {
                try
                {
                    if (System.IO.Directory.Exists(tempDir))
                        DirectoryOperation.DeleteDirectorySync(tempDir, true);
                }
                catch
                {
                }
            }
            UpdateManager.Instance().StopTimer();
        }

        #endregion

        #region ITemporaryPackage Members

        /// <summary>
        /// Create a new directory in the temp directory for package designer temp files.
        /// </summary>
        /// <param name="packageId">The package ID.</param>
        /// <returns>Always a valid directory path.</returns>
        public string CreatePackageWizardWorkingDir(Guid packageId)
        {
            // The folder name is the package id itself, so repeated calls for the same id reuse
            // one directory. It is still registered in _tempDirs and is deleted when the engine
            // exits.
            string wizardWorkingDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), packageId.ToString());
            _stPackageDesignerWorkingDir = wizardWorkingDir;
            Directory.CreateDirectory(wizardWorkingDir);
            _tempDirs.Add(wizardWorkingDir);
            return wizardWorkingDir;
        }

        #endregion

        #region IPackageEngine4 Members

        /// <summary>
        /// Creates a new package context for designing a package.
        /// </summary>
        /// <returns>A new <see cref="IPackageDesignContext"/> instance.</returns>
        public IPackageDesignContext CreatePackageDesignContext()
        {
            return new PackageDesignContext();
        }

        /// <summary>
        /// Creates the manifest for a package and stores the file in its working directory.
        /// </summary>
        public void CreatePackageManifest(IPackage4 package)
        {
            // The cast requires the package to be the concrete Package class; any other IPackage4
            // implementation throws InvalidCastException.
            Serializer.CreatePackageManifest((Package)package);
        }

        /// <summary>
        /// Creates a archive in which all files are compressed.
        /// </summary>
        public bool CreatePackageArchive(string packageDirectory, string targetFile)
        {
            // Delegates to ZipUtil and passes its success flag through; the target file format is
            // whatever LoadCompressedPackage expects to read back.
            return ZipUtil.ZipDirectory(packageDirectory, targetFile, true);
        }

        #endregion

        #region IPackageEngine5 Members

        /// <summary>
        /// Returns if installing into the current package database needs elevated rights.
        /// </summary>
        public bool DoesPackageDBRequireElevation()
        {
            // A throwaway effective database is opened just to ask whether writing to it needs
            // elevation. IsElevationRequired uses the answer for the UAC-aware methods.
            using (var database = new EffectivePackageDatabase())
            {
                return database.DoesRequireElevation();
            }
        }

        #endregion

        #region Environment

        /// <summary>
        /// Writes the profile list as one semicolon-joined process variable; ["A","B"] becomes
        /// "A;B". It also stores the expanded AP_ROOT value back into the process environment.
        /// Failures are ignored, so installation goes ahead without these variables.
        /// </summary>
        private void DumpToEnvironment(string[] profileList)
        {
            string stProfileListText = string.Join(";", profileList);

            try
            {
                System.Environment.SetEnvironmentVariable("PM_TARGET_PROFILES", stProfileListText, EnvironmentVariableTarget.Process);

                System.Environment.SetEnvironmentVariable("AP_ROOT", Common.ExpandEnvironmentVariables("%AP_ROOT%"), EnvironmentVariableTarget.Process);

            }
            catch
            {
            }
        }

        #endregion

        #region IPackageEngine6 Members

        public bool SupportsUAC()
        {
            // True only on the NT platform with a major version of 6 or higher.
            return System.Environment.OSVersion.Platform == PlatformID.Win32NT && System.Environment.OSVersion.Version.Major >= 6;
        }

        /// <summary>
        /// Installs by launching PackageManagerCLI.exe, elevated with the runas verb when needed,
        /// and mirrors its progress into the context. The return value is true only if the user did
        /// not cancel and the package can afterwards be found as installed. Errors are shown
        /// through MessageService and do not propagate, except the argument checks, the
        /// already-installed check and a missing CLI.
        /// </summary>
        public bool UACAwareInstall(IPackageInstallationContext context, string packageFile)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (!(context is PackageInstallationContext))
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");
            if (GetInstalledPackage(context.Package.Id, context.Package.Version) != null)
                throw new InvalidOperationException(PELTELOR.ElreVia.PackageManagement.Properties.Resources.PackageAlreadyInstalled);

            bool bElevate = IsElevationRequired(context);

            string stProgressFile = null;
            string stCancelFile = null;
            // The CLI executable must be in the component manager's common folder; without it the
            // method fails before any temp file is created.
            string stPackageManagerCLI = System.IO.Path.Combine(ComponentManager.Singleton.CommonFolder, "PackageManagerCLI.exe");
            if (!AuthFile.Exists(stPackageManagerCLI))
                throw new NotSupportedException("Package manager process " + stPackageManagerCLI + " not found.");
            try
            {
                // GetTempFileName creates empty files, so the progress file exists from the start
                // and the first polls read nothing. _stLogFile is replaced on each run, which is
                // what LogFileName reports afterwards.
                stProgressFile = System.IO.Path.GetTempFileName();
                stCancelFile = System.IO.Path.GetTempFileName();
                _stLogFile = GetLogFileName(true, false);
                SetUserLogFile(context);

                // Build arguments string
                StringBuilder argumentsStringBuilder = new StringBuilder();
                // The options are appended one by one, each preceded by a space. List values are
                // quoted and separated by semicolons; selected components 1, 4 and 7 give
                // --components="1;4;7".
                argumentsStringBuilder.AppendFormat(" --profile=\"{0}\"", APEnvironment.ProfileName);
                argumentsStringBuilder.AppendFormat(" --culture=\"{0}\"", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                argumentsStringBuilder.AppendFormat(" --install=\"{0}\"", packageFile);
                if (context is IPackageInstallationContext4 && ((IPackageInstallationContext4)context).HideInUI)
                    argumentsStringBuilder.Append(" --hideInUI");

                // Empty or null component and profile selections leave their options out entirely
                // rather than passing an empty quoted list.
                if (context.GetSelectedComponents() != null && context.GetSelectedComponents().Length != 0)
                {
                    argumentsStringBuilder.Append(" --components=\"");
                    bool bFirst = true;
                    foreach (int id in context.GetSelectedComponents())
                    {
                        if (bFirst)
                            bFirst = false;
                        else
                            argumentsStringBuilder.Append(";");
                        argumentsStringBuilder.Append(id);
                    }
                    argumentsStringBuilder.Append("\"");
                }

                if (context.GetSelectedTargetProfiles() != null && context.GetSelectedTargetProfiles().Length != 0)
                {
                    argumentsStringBuilder.Append(" --targetProfiles=\"");
                    bool bFirst = true;
                    foreach (string profile in context.GetSelectedTargetProfiles())
                    {
                        if (bFirst)
                            bFirst = false;
                        else
                            argumentsStringBuilder.Append(";");
                        argumentsStringBuilder.Append(profile);
                    }
                    argumentsStringBuilder.Append("\"");
                }

                // Only definitions for which the context has a directory are passed on, each as
                // id=path, for example 2=path joined with semicolons. If none have a directory,
                // the option is left out.
                if (context.Package.GetTargetDirectoryDefinitions() != null && context.Package.GetTargetDirectoryDefinitions().Length != 0)
                {
                    Dictionary<int, string> targetDirectories = new Dictionary<int, string>();
                    foreach (ITargetDirectoryDefinition targetDirectoryDefinition in context.Package.GetTargetDirectoryDefinitions())
                    {
                        string stTargetDirectory = context.GetTargetDirectory(targetDirectoryDefinition.Id);
                        if (stTargetDirectory != null)
                            targetDirectories[targetDirectoryDefinition.Id] = stTargetDirectory;
                    }

                    if (targetDirectories.Count > 0)
                    {
                        argumentsStringBuilder.Append(" --targetDirectories=\"");
                        bool bFirst = true;
                        foreach (KeyValuePair<int, string> targetDirectory in targetDirectories)
                        {
                            if (bFirst)
                                bFirst = false;
                            else
                                argumentsStringBuilder.Append(";");
                            argumentsStringBuilder.AppendFormat("{0}={1}", targetDirectory.Key, targetDirectory.Value);
                        }
                        argumentsStringBuilder.Append("\"");
                    }
                }
                argumentsStringBuilder.AppendFormat(" --productPathComponent=\"{0}\"", APEnvironment.Engine.OEMCustomization.ProductPathComponent);
                argumentsStringBuilder.AppendFormat(" --progressFile=\"{0}\"", stProgressFile);
                argumentsStringBuilder.AppendFormat(" --logFile=\"{0}\"", _stLogFile);
                argumentsStringBuilder.AppendFormat(" --cancelFile=\"{0}\"", stCancelFile);
                argumentsStringBuilder.Append(" --verbose");
                argumentsStringBuilder.Append(" --noConsole");

                if (context is IPackageInstallationContext4 && ((IPackageInstallationContext4)context).Mode == InstallationMode.Internal)
                    argumentsStringBuilder.Append(" --internalMode");
                
                // An empty Verb starts the CLI without elevation. With "runas", Windows asks for
                // elevated rights, and if the prompt is refused Process.Start throws into the
                // catch below.
                ProcessStartInfo processStartInfo = new ProcessStartInfo()
                {
                    Verb = bElevate ? "runas" : string.Empty,
                    FileName = stPackageManagerCLI,
                    Arguments = argumentsStringBuilder.ToString(),
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                Process process = System.Diagnostics.Process.Start(processStartInfo);
                bool cancelled = false;
                // Polls every 100 ms until the child exits. A Cancel result is remembered for the
                // return value. Cancel and ExplicitContinue are both answered through the cancel
                // file so a child waiting on that file can proceed.
                while (!process.HasExited)
                {
                    ProcessProgressFileResult result = ProcessProgressFile(stProgressFile, (PackageInstallationContext)context);
                    if (result == PackageEngine.ProcessProgressFileResult.Cancel)
                        cancelled = true;

                    if (result == PackageEngine.ProcessProgressFileResult.ExplicitContinue || result == PackageEngine.ProcessProgressFileResult.Cancel)
                    {
                        // The child may hold the cancel file open, so the write is retried up to
                        // 100 times at 100 ms intervals, about ten seconds. The answer is dropped
                        // after that.
                        for (int i = 0; i < 100; i++)
                        {
                            try
                            {
                                PELTELOR.ElreVia.Utilities.AuthFile.WriteAllText(stCancelFile, result == PackageEngine.ProcessProgressFileResult.Cancel ? "CANCEL" : "CONTINUE");
                                break;
                            }
                            catch
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(100);
                }

                // A final read picks up lines written between the last poll and the child's exit.
                // Its result is ignored, apart from an error line, which still throws into the
                // catch below.
                ProcessProgressFile(stProgressFile, (PackageInstallationContext)context);
                return !cancelled && GetInstalledPackage(context.Package.Id, context.Package.Version) != null;

            }
            catch (Exception e)
            {
                // This catches errors from starting the process and the ApplicationException
                // raised for an 'E' progress line. Both are shown to the user and reported as a
                // failed install.
                APEnvironment.MessageService.Error(e.Message, "ErrorDuringInstall");
                return false;
            }
            finally
            {
                // The temp files are deleted whether the run succeeded or not. The
                // option-protection request and the user log name are applied after every run,
                // because progress lines may have set them even when the install failed.
                if (stProgressFile != null)
                    DirectoryOperation.DeleteFileSync(stProgressFile);
                if (stCancelFile != null)
                    DirectoryOperation.DeleteFileSync(stCancelFile);

                if (context is IPackageInstallationContext4 && ((IPackageInstallationContext4)context).NeedOptionProtection)
                    APEnvironment.Engine.EnterOptionProtectionMode();

                if (context is IPackageInstallationContext5)
                    SetUserLogFile(context, ((PackageInstallationContext)context).UserLogFileName);
            }
        }

        /// <summary>
        /// Only sets the expected user log path on contexts implementing
        /// IPackageInstallationContext5; GetLogFileName also deletes any older file at that path.
        /// </summary>
        private void SetUserLogFile(IPackageInstallationContext context)
        {
            if (context is IPackageInstallationContext5)
                ((PackageInstallationContext)context).UserLogFileName = GetLogFileName(true, true);
        }

        /// <summary>
        /// The context keeps a log name only when it implements IPackageInstallationContext5 and
        /// the file holds at least one byte; otherwise its UserLogFileName is reset to empty. The
        /// cast assumes the caller already checked that context is a PackageInstallationContext.
        /// </summary>
        private void SetUserLogFile(IPackageInstallationContext context, string stLogFile)
        {
            bool bLogContainesText = LogfileContainsText(stLogFile);
            if (context is IPackageInstallationContext5 & bLogContainesText)
                ((PackageInstallationContext)context).UserLogFileName = stLogFile;
            else
                ((PackageInstallationContext)context).UserLogFileName = string.Empty;
        }

        /// <summary>
        /// Any error while checking the file, such as an access error, counts as no text.
        /// </summary>
        private bool LogfileContainsText(string stFile)
        {
            try
            {
                if (AuthFile.Exists(stFile))
                {
                    FileInfo info = new FileInfo(stFile);
                    return info.Length > 0;
                }
                return false;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Uninstalls through PackageManagerCLI.exe. It returns at once, without an error, if the
        /// package is not installed, and any failure while running the CLI is shown through
        /// MessageService instead of being thrown.
        /// </summary>
        public void UACAwareUninstall(IPackageInstallationContext context)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (!(context is PackageInstallationContext))
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");
            if (GetInstalledPackage(context.Package.Id, context.Package.Version) == null)
                return;

            bool bRequiresElevation = IsElevationRequired(context);

            string stProgressFile = null;
            string stCancelFile = null;

            string stPackageManagerCLI = System.IO.Path.Combine(ComponentManager.Singleton.CommonFolder, "PackageManagerCLI.exe");
            if (!AuthFile.Exists(stPackageManagerCLI))
                throw new NotSupportedException("Package manager process " + stPackageManagerCLI + " not found.");
            try
            {
                stProgressFile = System.IO.Path.GetTempFileName();
                stCancelFile = System.IO.Path.GetTempFileName();
                _stLogFile = GetLogFileName(false, false);
                // An empty name always clears the context's user log name, since
                // LogfileContainsText returns false for it.
                SetUserLogFile(context, string.Empty); // Disable user logging

                // Build arguments string
                StringBuilder argumentsStringBuilder = new StringBuilder();
                argumentsStringBuilder.AppendFormat(" --profile=\"{0}\"", APEnvironment.ProfileName);
                argumentsStringBuilder.AppendFormat(" --culture=\"{0}\"", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                // The package is identified as "id;version" rather than by a file path, because
                // the CLI finds an installed package through its database entry.
                argumentsStringBuilder.AppendFormat(" --uninstall=\"{0};{1}\"", context.Package.Id, context.Package.Version);
                argumentsStringBuilder.AppendFormat(" --productPathComponent=\"{0}\"", APEnvironment.Engine.OEMCustomization.ProductPathComponent);
                argumentsStringBuilder.AppendFormat(" --progressFile=\"{0}\"", stProgressFile);
                argumentsStringBuilder.AppendFormat(" --cancelFile=\"{0}\"", stCancelFile);
                argumentsStringBuilder.AppendFormat(" --logFile=\"{0}\"", _stLogFile);
                argumentsStringBuilder.Append(" --verbose");
                argumentsStringBuilder.Append(" --noConsole");

                ProcessStartInfo processStartInfo = new ProcessStartInfo()
                {
                    Verb = bRequiresElevation ? "runas" : string.Empty,
                    FileName = stPackageManagerCLI,
                    Arguments = argumentsStringBuilder.ToString(),
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                Process process = System.Diagnostics.Process.Start(processStartInfo);
                // Progress is reported here, but the results are not used, so this loop never
                // writes an answer to the cancel file.
                while (!process.HasExited)
                {
                    ProcessProgressFile(stProgressFile, (PackageInstallationContext)context);
                    System.Threading.Thread.Sleep(100);
                }

                ProcessProgressFile(stProgressFile, (PackageInstallationContext)context);
            }
            catch (Exception e)
            {
                APEnvironment.MessageService.Error(e.Message, "ErrorDuringUninstall");
                return;
            }
            finally
            {
                if (stProgressFile != null)
                    DirectoryOperation.DeleteFileSync(stProgressFile);
                if (stCancelFile != null)
                    DirectoryOperation.DeleteFileSync(stCancelFile);

                if (context is IPackageInstallationContext4 && ((IPackageInstallationContext4)context).NeedOptionProtection)
                    APEnvironment.Engine.EnterOptionProtectionMode();
            }
        }

        /// <summary>
        /// Contexts not implementing IPackageInstallationContext4 always elevate. Otherwise
        /// elevation is needed if any selected component requires it or if the package database is
        /// not writable without it.
        /// </summary>
        private bool IsElevationRequired(IPackageInstallationContext context)
        {
            IPackageInstallationContext4 context4 = context as IPackageInstallationContext4;
            if (context4 == null)
                return true;

            if (context4.GetSelectedComponentsWhichRequireElevation().Length > 0)
                return true;

            if (DoesPackageDBRequireElevation())
                return true;

            return false;
        }

        /// <summary>
        /// Log names are fixed in the temp folder: UserInstall.log for user logs, otherwise
        /// PackageManagerInstall.log or PackageManagerUninstall.log. The old file is deleted, so
        /// each run starts empty and overwrites the previous run's log.
        /// </summary>
        private string GetLogFileName(bool bInstall, bool bUser)
        {
            string name = string.Empty;
            if (bUser)
                name = "UserInstall.log";
            else
                name = bInstall ? "PackageManagerInstall.log" : "PackageManagerUninstall.log";

            string stFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
            DirectoryOperation.DeleteFileSync(stFile);
            return stFile;
        }

        /// <summary>
        /// ImplicitContinue needs no reply. ExplicitContinue makes UACAwareInstall write CONTINUE
        /// to the cancel file, and Cancel makes it write CANCEL.
        /// </summary>
        private enum ProcessProgressFileResult
        {
            ImplicitContinue = 0,
            ExplicitContinue = 1,
            Cancel = 2
        }

        /// <summary>
        /// Reads and empties the progress file written by the CLI, then handles the lines in order.
        /// It stops at the first line that yields Cancel or ExplicitContinue; because the file was
        /// already emptied, the lines after that one are dropped.
        /// </summary>
        private static PackageEngine.ProcessProgressFileResult ProcessProgressFile(string progressFile, PackageInstallationContext context)
        {
            if (!AuthFile.Exists(progressFile))
            {
                return ProcessProgressFileResult.ImplicitContinue;
            }
            string[] lines = null;
            // While the child holds the file, opening it fails. The read is retried up to 100
            // times at 100 ms intervals, and if every try fails the poll counts as
            // ImplicitContinue.
            for (int i = 0; i < 100; ++i)
            {
                try
                {
                    // The file is read and emptied under one exclusive handle, so the same line is
                    // never reported twice across polls and no line is lost in between.
                    using (AuthFileStream progressStream = new AuthFileStream(progressFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                    using (StreamReader progressReader = new StreamReader(progressStream))
                    {
                        List<string> readLines = new List<string>();
                        string stLine;
                        while ((stLine = progressReader.ReadLine()) != null)
                            readLines.Add(stLine);
                        progressStream.SetLength(0);
                        lines = readLines.ToArray();
                    }
                }
                catch
                {
                    Thread.Sleep(100);
                    continue;
                }
                break;
            }

            if (lines == null)
            {
                return ProcessProgressFileResult.ImplicitContinue;
            }

            foreach (string line in lines)
            {
                ProcessProgressFileResult result = ProcessProgressFileLine(line, context);
                if (result == ProcessProgressFileResult.Cancel || result == ProcessProgressFileResult.ExplicitContinue)
                {
                    return result;
                }
            }
            return ProcessProgressFileResult.ImplicitContinue;
        }

        /// <summary>
        /// The first character selects the message type and the rest is its payload. Blank lines
        /// and unknown codes continue implicitly. 'R' and 'O' only set flags on the context, and
        /// 'P' reports the payload as a component name at progress 0 of 1.
        /// </summary>
        private static ProcessProgressFileResult ProcessProgressFileLine(string line, PackageInstallationContext context)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return ProcessProgressFileResult.ImplicitContinue;
            }

            switch (line[0])
            {
                case 'I':
                    return GetProcessProgressFileResult(true);

                case 'P':
                    return GetProcessProgressFileResult(context.ReportComponentProgress(line.Substring(1), 0, 1));

                // An error line aborts the poll by throwing. The UAC-aware callers catch it, show
                // the text to the user, and treat the run as failed.
                case 'E':
                    throw new ApplicationException(line.Substring(1));

                case 'X':
                    // Log-item exceptions are the only answers flagged as waited for. A match
                    // gives ExplicitContinue, but if no item matches, the result is Cancel.
                    return GetProcessProgressFileResult(ReportLogItemException(line.Substring(1), context), true);

                case 'M':
                    return GetProcessProgressFileResult(ReportItemProgress(line.Substring(1), context));

                case 'C':
                    // Component progress never needs an explicit answer. A false from the context,
                    // meaning the user stopped the install, turns into Cancel.
                    return GetProcessProgressFileResult(ReportComponentProgress(line.Substring(1), context), false);

                case 'A':
                    return GetProcessProgressFileResult(ReportPostInstallActionProgress(line.Substring(1), context));

                case 'R':
                    context.FlagNeedRestart();
                    return GetProcessProgressFileResult(true);

                case 'O':
                    context.FlagNeedOptionProtection();
                    return GetProcessProgressFileResult(true);

                default:
                    return GetProcessProgressFileResult(true);
            }
        }

        /// <summary>
        /// Maps a context reply to a result: false gives Cancel; true gives ExplicitContinue when
        /// the child waits for an answer, and ImplicitContinue otherwise.
        /// </summary>
        private static PackageEngine.ProcessProgressFileResult GetProcessProgressFileResult(bool result, bool externalProcessIsWaiting = false)
        {
            if (result)
            {
                if (externalProcessIsWaiting)
                {
                    return ProcessProgressFileResult.ExplicitContinue;
                }
                else
                {
                    return ProcessProgressFileResult.ImplicitContinue;
                }
            }
            else
            {
                return ProcessProgressFileResult.Cancel;
            }
        }

        /// <summary>
        /// Expects "a;b;message". The first token is compared with each item's kind text, the
        /// second with its data text, and the message is unescaped. Fewer than three tokens count
        /// as no match.
        /// </summary>
        private static bool ReportLogItemException(string infoString, PackageInstallationContext context)
        {
            string[] infoStringTokens = infoString.Split(';');
            if (infoStringTokens.Length < 3)
                return false;

            string stComponentName = infoStringTokens[0];
            string stKind = infoStringTokens[1];
            string stMessage = EscapeHelper.Unescape(infoStringTokens[2]);

            IItem item = null;
            // The break only leaves the inner loop. If several components hold a matching item,
            // the one in the last such component is reported.
            foreach (IComponent component in context.Package.Components)
            {
                foreach (IItem item2 in component.Items)
                {
                    if (item2.GetKindText() == stComponentName && item2.GetDataText() == stKind)
                    {
                        item = item2;
                        break;
                    }
                }
            }

            if (item == null)
                return false;

            context.ReportLogItemException(item, new ApplicationException(stMessage));
            return true;
        }

        /// <summary>
        /// Expects six tokens: component name, installed count, remaining count, item name, item
        /// remaining and item maximum, as in "Comp;2;3;Item;1;5". Shorter lines are ignored with
        /// true, and unparsable numbers become 0.
        /// </summary>
        private static bool ReportPostInstallActionProgress(string infoString, PackageInstallationContext context)
        {
            string[] infoStringTokens = infoString.Split(';');
            if (infoStringTokens.Length < 6)
            {
                return true;
            }

            string stComponentName = infoStringTokens[0];
            string stInstalledCount = infoStringTokens[1];
            string stRemainingCount = infoStringTokens[2];
            string stItemName = infoStringTokens[3];
            string stItemRemainingCount = infoStringTokens[4];
            string stItemMaxCount = infoStringTokens[5];

            int nInstalledCount;
            int.TryParse(stInstalledCount, out nInstalledCount);
            int nRemainingCount;
            int.TryParse(stRemainingCount, out nRemainingCount);
            int nItemRemainingCount;
            int.TryParse(stItemRemainingCount, out nItemRemainingCount);
            int nItemMaxCount;
            int.TryParse(stItemMaxCount, out nItemMaxCount);

            return context.ReportPostInstallActionProgress(stComponentName, nInstalledCount, nRemainingCount, stItemName, nItemRemainingCount, nItemMaxCount);        }

        /// <summary>
        /// Expects "component;item;progress;max"; "Comp;File;3;10" reports 3 of 10. Shorter lines
        /// are ignored with true, and unparsable numbers become 0.
        /// </summary>
        private static bool ReportItemProgress(string infoString, PackageInstallationContext context)
        {
            string[] infoStringTokens = infoString.Split(';');
            if (infoStringTokens.Length < 4)
            {
                return true;
            }

            string stComponentName = infoStringTokens[0];
            string stItem = infoStringTokens[1];
            string stProgress = infoStringTokens[2];
            string stMaxProgress = infoStringTokens[3];

            int nProgress;
            int.TryParse(stProgress, out nProgress);
            int nMaxProgress;
            int.TryParse(stMaxProgress, out nMaxProgress);
            return context.ReportItemProgress(stComponentName, stItem, nProgress, nMaxProgress);
        }

        private static bool ReportComponentProgress(string infoString, PackageInstallationContext context)
        {
            // Expects "component;progress;max". Fewer than three tokens are ignored with true, so
            // they never cancel the install.
            string[] infoStringTokens = infoString.Split(';');
            if (infoStringTokens.Length < 3)
            {
                return true;
            }

            string stComponentName = infoStringTokens[0];
            string stProgress = infoStringTokens[1];
            string stMaxProgress = infoStringTokens[2];

            int nProgress;
            int.TryParse(stProgress, out nProgress);
            int nMaxProgress;
            int.TryParse(stMaxProgress, out nMaxProgress);

            return context.ReportComponentProgress(stComponentName, nProgress, nMaxProgress);
        }

        #endregion

        #region IPackageEngine7 Members

        /// <summary>
        /// Path of the log file used by the last UAC-aware install or uninstall; it stays null
        /// until one of them has run.
        /// </summary>
        public string LogFileName
        {
            get { return _stLogFile; }
        }

        public string UserLogFileName
        {
            // Always empty; the per-install user log name is kept on each installation context
            // instead.
            get { return string.Empty; }
        }

        #endregion

        #region IPackageEngine2 Members

        /// <summary>
        /// Add device description files of a package to ElreVia' device repository.
        /// </summary>
        /// <param name="context">An installation context, created by <see cref="CreateContext(IPackage)"/>).</param>
        /// <param name="profile">The profile name.</param>
        /// <param name="blackListFile">The file in which the blacklist is filled</param>
        /// <returns>True, if installation was sucessful.</returns>
        public bool AddProfile(IPackageInstallationContext context, string profile, string blackListFile)
        {
            // Unlike _Install, this overload neither checks whether the package is already
            // installed nor reads the built-in blacklist. Any match in the given file returns
            // false before the Installer runs, whatever its PreventInstallation setting.
            if (context == null)
                throw new ArgumentNullException("context");
            if (!(context is PackageInstallationContext))
                throw new ArgumentException("You must use CreateContext() in order to create an instance of IPackageInstallationContext.");

            try
            {
                Common.DuringPackageInstallation = true;
                using (AbstractPackageDatabase database = CreatePackageDatabase(false))
                {
                    using (AbstractItemExecutor executor = CreateItemExecutor(false))
                    {
                        if (!string.IsNullOrEmpty(blackListFile))
                        {
                            if (PackageIsInBlacklist(context.Package.Id, context.Package.Version, blackListFile))
                                return false;
                        }

                        Installer installer = new Installer((PackageInstallationContext)context, executor, database);
                        return installer.AddProfile("Add profile", profile);
                    }
                }
            }
            finally
            {
                Common.DuringPackageInstallation = false;
            }
        }


        /// <summary>
        /// Returns the selected components of another session. 
        /// </summary>
        /// <param name="stRootPathSource">The root path of the other session.</param>
        /// <param name="context">The package in which the selected components are searched.</param>
        /// <returns>Ienumerable with the ids of the selected components.</returns>
        public IEnumerable<int> GetSelectedComponentsFromSource(string stRootPathSource, IPackageInstallationContext context)
        {
            // This is an iterator, so the source database is opened only when enumeration starts
            // and is disposed when enumeration ends or the enumerator is disposed. An unknown
            // package yields an empty sequence.
            using (AbstractPackageDatabase dbSource = new EffectivePackageDatabase(stRootPathSource))
            {
                string stInstallationKey = dbSource.GetInstallationKey(context.Package.Id, context.Package.Version);
                if (stInstallationKey == null)
                    yield break;

                foreach (int n in dbSource.GetSelectedComponentIds(stInstallationKey))
                    yield return n;
            }
        }

        /// <summary>
        /// Returns the target directories of another session. 
        /// </summary>
        /// <param name="stRootPathSource">The root path of the other session.</param>
        /// <param name="context">The package in which the target directories are searched.</param>
        /// <returns>Dictionary(nTargetDirId, target directory).</returns>
        public IDictionary<int, string> GetTargetDirectoryDefinitionsFromSource(string stRootPathSource, IPackageInstallationContext context)
        {
            // Returns null when the package is unknown in the other session; otherwise it returns
            // that session's stored id-to-directory map.
            using (AbstractPackageDatabase dbSource = new EffectivePackageDatabase(stRootPathSource))
            {
                string stInstallationKey = dbSource.GetInstallationKey(context.Package.Id, context.Package.Version);
                if (stInstallationKey == null)
                    return null;

                return dbSource.GetTargetDirectories(stInstallationKey);
            }
        }

        #endregion

        #region IPackageEngine8 Members

        /// <summary>
        /// Returns all packages from another session which are able to import. 
        /// </summary>
        /// <param name="stRootPathSource">The root path of the other session.</param>
        /// <returns>IEnumerable of package Import contexts.</returns>
        public IEnumerable<IPackageImportContext> GetPackagesForImport(string stRootPathSource)
        {
            //select the latest version

            #region get all packages and their versions out of the source session
            IDictionary<Guid, IPackageInstallationInfo5> dictPackagesInSourceSession = new Dictionary<Guid, IPackageInstallationInfo5>();
            // Lists packages from another session that are newer than, or missing from, the
            // current session. Both sessions are reduced to their latest version per package GUID;
            // for example, source 1.2 against destination 1.0 is offered, while 1.0 against 1.2 is
            // skipped. Being an iterator, the method does no work until it is enumerated.
            IDictionary<Guid, IPackageInstallationInfo5> dictPackagesInDestinationSession = new Dictionary<Guid, IPackageInstallationInfo5>();

            using (AbstractPackageDatabase database = new EffectivePackageDatabase(stRootPathSource))
            {
                string[] keys = database.GetInstallationKeys();
                Debug.Assert(keys != null);

                foreach (string key in keys)
                {
                    IPackageInstallationInfo5 info = database.GetInstallationInfo(key) as IPackageInstallationInfo5;
                    if (info != null)
                    {
                        IPackageInstallationInfo5 actualStoredPackageInSourceSession;
                        // Several installed versions of the same GUID collapse to the highest one,
                        // and the destination dictionary below is built the same way from
                        // GetInstalledPackages.
                        if (dictPackagesInSourceSession.TryGetValue(info.Id, out actualStoredPackageInSourceSession))
                        {
                            if (actualStoredPackageInSourceSession.Version < info.Version)
                                dictPackagesInSourceSession[info.Id] = info;
                        }
                        else
                            dictPackagesInSourceSession[info.Id] = info;
                    }
                }
            }
            #endregion

            #region get all packages and their versions out of the actual session
            foreach (IPackageInstallationInfo installationInfo in this.GetInstalledPackages())
            {
                IPackageInstallationInfo5 info = installationInfo as IPackageInstallationInfo5;
                if (info != null)
                {
                    IPackageInstallationInfo5 actualStoredPackageInSessionActual;
                    if (dictPackagesInDestinationSession.TryGetValue(info.Id, out actualStoredPackageInSessionActual))
                    {
                        if (actualStoredPackageInSessionActual.Version < info.Version)
                            dictPackagesInDestinationSession[info.Id] = info;
                    }
                    else
                        dictPackagesInDestinationSession[info.Id] = info;
                }
            }
            #endregion



            #region go through all packages in the source session and collect those that can be imported

            foreach (var packageKeyValue in dictPackagesInSourceSession)
            {
                IPackageInstallationInfo5 installedPackageInDestinationSession;
                if (dictPackagesInDestinationSession.TryGetValue(packageKeyValue.Key, out installedPackageInDestinationSession))
                {
                    //destination package is newer than in source session
                    if (packageKeyValue.Value.Version <= installedPackageInDestinationSession.Version)
                        continue;
                }



                #region get package with correct version
                
                //open package depot
                if (!AuthFile.Exists(packageKeyValue.Value.File))
                    continue;

                // Packages whose stored file no longer exists are skipped before this point. Any
                // failure while reading a package, including an archive without a manifest, which
                // makes XmlDocument.Load throw, ends the whole enumeration instead of skipping
                // just that package.
                PackageImportContext importContext = null;
                try
                {
                    using (Stream stream = AuthFile.OpenRead(packageKeyValue.Value.File))
                    {
                        using (ZipArchive packageZip = new ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Read))
                        {
                            //open package depot with content only
                            using (MemoryStream manifestStream = new MemoryStream())
                            {
                                // ZipArchiveEntry.Name is the last path segment, so a
                                // package.manifest in any folder matches, compared without regard
                                // to case. When several match, each is appended to the same stream
                                // and the position is reset to 0.
                                foreach (ZipArchiveEntry entry in packageZip.Entries)
                                {
                                    if (entry.Name.Equals("package.manifest", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        using (Stream strZipEntryStream = entry.Open())
                                        {
                                            strZipEntryStream.CopyTo(manifestStream);
                                            manifestStream.Position = 0;
                                        }
                                    }
                                }

                                //open package depot with content only
                                Package sourcePackage = this._LoadExtractedPackage(manifestStream, string.Empty, false) as Package;
                                if (sourcePackage != null)
                                {
                                    // The manifest is loaded without a base directory and without
                                    // reference checks, so no content is extracted and no nested
                                    // packages are read. The 64-bit flag depends only on whether
                                    // an entry named exactly "64BitCompatible" exists.
                                    sourcePackage.Is64BitCompatible = packageZip.Entries.Any(p => p.Name == "64BitCompatible");

                                    //check if package prerequisites for the environment are OK
                                    int environmentPrerequisitesCount;
                                    System.Exception environmentPrerequisitesException;
                                    // Packages whose environment prerequisites fail are still
                                    // yielded, with status EnvironmentPrerequisitesFailed and the
                                    // exception text, so the caller can show why they cannot be
                                    // imported.
                                    if (this.CreateContext(sourcePackage).AssertEnvironmentPrerequisites(out environmentPrerequisitesCount, out environmentPrerequisitesException) == false)
                                        importContext = new PackageImportContext(packageKeyValue.Value, ImportStatus.EnvironmentPrerequisitesFailed, environmentPrerequisitesException.ToString());
                                    else
                                        importContext = new PackageImportContext(packageKeyValue.Value, ImportStatus.Default);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    yield break;
                }
                #endregion
                yield return importContext;
            }
            #endregion
        }

        #endregion
        #region Fields / Properties
        /// <summary>
        /// Every temp directory created for extraction or package design, deleted when the engine
        /// raises Exiting.
        /// </summary>
        private List<string> _tempDirs = new List<string>();
        /// <summary>
        /// Copy buffer shared by every extraction through LoadCompressedPackage.
        /// </summary>
        private static readonly byte[] BUFFER = new byte[1024768];
        /// <summary>
        /// Name of the manifest that LoadCompressedPackage requires at the root of an extracted
        /// archive.
        /// </summary>
        private static readonly string MANIFEST = "package.manifest";
        private string _stPackageDesignerWorkingDir;
        /// <summary>
        /// Log path handed to the CLI on the latest UAC-aware run and exposed through LogFileName.
        /// </summary>
        private string _stLogFile;
        #endregion Fields / Properties
    }
}
