/*
 * Checks the library manager from end to end. Applications are added to the primary project by
 * batch commands, and LibManOf finds the single library manager among an application's
 * sub-objects. The tests then check placeholder resolution, the language model text, loading and
 * removal. Other tests write a project file with ProjectFile and save it as a compiled library in
 * a separate program run through Run. They then open the saved file with ManagedLibrary and the
 * loader to check signing, tampering, dongle protection, download from a local store and device
 * placeholders.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.SecurityManager;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ProjectInfoObject;
using Xunit;

namespace ElreVia.Tests.LibraryManager
{
    /// <summary>
    /// The library manager (047): references and placeholders of an application, resolved through the
    /// repository of the program's "Libraries" folder (Standard 3.5.1.0 and 3.5.2.0, and Util, which
    /// references the placeholder Standard); compiled libraries saved, signed and verified.
    /// </summary>
    public class LibraryManagerTests
    {
        /// <summary>
        /// ProjectFile stores the project information under this GUID, and the signed-library test
        /// reads it back by the same GUID from the loaded library project, so both places must
        /// agree.
        /// </summary>
        private static readonly Guid ProjectInfoGuid = new Guid("{11C0FC3A-9BCF-4dd8-AC38-EFB93363E521}");

        /// <summary>
        /// The system instance registered under the interface's full name is cast to the concrete
        /// LibraryLoader, whose members the tests call directly.
        /// </summary>
        private static LibraryLoader Loader => (LibraryLoader)ComponentManager.Singleton.GetSystemInstance(typeof(ILibraryLoader).FullName);

        /// <summary>A new application of the primary project; gives its GUID.</summary>
        private static Guid NewApplication(string stName)
        {
            // Makes sure a primary project exists before the batch adds the application to it.
            Host.PrimaryProject();
            Host.Batch("object add Application " + stName);
            return ObjectPaths.Find(stName);
        }

        /// <summary>
        /// Takes the single sub-object of the application whose type is exactly LibManObject;
        /// Single throws if there is none or more than one.
        /// </summary>
        private static LibManObject LibManOf(Guid appGuid)
        {
            int nHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            Guid guid = SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, appGuid).SubObjectGuids
                .Single(g => SystemInstances.ObjectMgr.GetMetaObjectStub(nHandle, g).ObjectType == typeof(LibManObject));
            return (LibManObject)SystemInstances.ObjectMgr.GetObjectToRead(nHandle, guid).Object;
        }

        /// <summary>
        /// The null-conditional gives null for a placeholder with no effective resolution, and the
        /// unresolvable-placeholder test relies on that. Single throws if the placeholder name is
        /// missing or appears twice.
        /// </summary>
        private static string Resolution(LibManObject lmo, string stPlaceholder) =>
            lmo.GetAllLibraries(false).OfType<IPlaceholderLibManItem>().Single(p => p.PlaceholderName == stPlaceholder).EffectiveResolution?.DisplayName;

        [Fact]
        public void PlaceholdersResolveByVersionMappingRedirectionAndTheApplication()
        {
            Guid app = NewApplication("LibApp");
            // Adding Util makes it item 0 of the library manager.
            Host.Batch("library add \"Util, 1.0.0.0 (System)\" LibApp");
            LibManObject lmo = LibManOf(app);
            IManagedLibManItem util = (IManagedLibManItem)lmo[0];
            Assert.Equal("Util, 1.0.0.0 (System)", util.ManagedLibrary.DisplayName);
            // Util's own placeholder names "Standard, * (System)": the newest installed version.
            ILibManNode node = lmo.GetLibraryHierarchyDynamic().Single();
            // Util's dependency list holds exactly one item, its placeholder, which is resolved
            // here without any setting of the application.
            IPlaceholderLibManItem inner = (IPlaceholderLibManItem)((ILibManItem5)lmo[0]).GetDependencies(null).Single();
            Assert.Equal("Standard", inner.PlaceholderName);
            Assert.Equal("Standard, 3.5.2.0 (System)", inner.EffectiveResolution.DisplayName);

            // The application's own placeholder decides for the libraries below it too.
            Host.Batch("library placeholder Standard \"Standard, 3.5.1.0 (System)\" LibApp");
            // The same placeholder of the application now decides both the application-level
            // resolution and the resolution inside Util's dependency.
            Assert.Equal("Standard, 3.5.1.0 (System)", Resolution(lmo, "Standard"));
            Assert.Equal("Standard, 3.5.1.0 (System)", ((IPlaceholderLibManItem)((ILibManItem5)lmo[0]).GetDependencies(null).Single()).EffectiveResolution.DisplayName);

            // A redirect overrides the placeholder's chosen library.
            Host.Batch("library redirect Standard \"Standard, 3.5.2.0 (System)\" LibApp");
            Assert.Equal("Standard, 3.5.2.0 (System)", Resolution(lmo, "Standard"));
            // Item 1 is the application's placeholder, added after Util; its flag reports that the
            // resolution came from the redirect.
            Assert.True(((IPlaceholderLibManItem4)lmo[1]).RedirectedResolution);

            // The language model: the application's libraries, and those of Util.
            string stModel = lmo.GetStructuredLanguageModel(new LanguageModelBuilder(lmo.MetaObject.ProjectHandle, lmo.MetaObject.ObjectGuid)).ToString();
            // In the model, the library entry is lower-cased but the namespace keeps its case;
            // lines end in "\n" and entries are indented by two spaces.
            Assert.Contains("LIBRARIES OF the project\n  library util, 1.0.0.0 (system) namespace Util\n  library standard, 3.5.2.0 (system) namespace Standard", stModel);
            Assert.Contains("LIBRARIES OF Util, 1.0.0.0 (System)\n  library standard, 3.5.2.0 (system) namespace Standard", stModel);

            // Loaded: each library is open as a project of its own.
            string stUtilPath = APEnvironmentPath("Util, 1.0.0.0 (System)");
            // The test takes a non-negative project handle for the library's file as the sign that
            // the library is open.
            Assert.True(Loader.GetProjectHandle(stUtilPath) >= 0);
            Host.Batch("library remove \"Util, 1.0.0.0 (System)\" LibApp");
            // Once Util is removed, only the application's placeholder remains, and its Name
            // carries a leading "#".
            Assert.Equal(new[] { "#Standard" }, lmo.GetAllLibraries(false).Select(i => i.Name).ToArray());
        }

        /// <summary>
        /// Looks the library up by display name across the repositories, ignores the repository
        /// that is found, and gives the library's file path.
        /// </summary>
        private static string APEnvironmentPath(string stDisplayName)
        {
            ManagedLibraryManager manager = new ManagedLibraryManager();
            return manager.GetFilePath(manager.FindLibrary(stDisplayName, out _));
        }

        [Fact]
        public void AMissingLibraryIsRefusedAndAnUnresolvablePlaceholderStaysUnresolved()
        {
            Guid app = NewApplication("BadApp");
            // A direct reference to a library that no repository holds is refused, while the
            // placeholder on the next line is accepted although nothing resolves it.
            Assert.Throws<ManagedLibraryNotInstalledException>(() => Host.Batch("library add \"Nothing, 1.0.0.0 (Nobody)\" BadApp"));
            Host.Batch("library placeholder Missing \"Nothing, * (Nobody)\" BadApp");
            LibManObject lmo = LibManOf(app);
            Assert.Null(Resolution(lmo, "Missing"));
            // TryLoad returns the failure as an exception object instead of throwing it.
            Exception ex = ((ILibManItem4)lmo[0]).TryLoad(null);
            Assert.IsType<ManagedLibraryNotInstalledException>(ex);
            string stModel = lmo.GetStructuredLanguageModel(new LanguageModelBuilder(lmo.MetaObject.ProjectHandle, lmo.MetaObject.ObjectGuid)).ToString();
            // An unresolved placeholder still appears in the model, with its requested text and
            // the "[unresolved]" marker.
            Assert.Contains("library Nothing, * (Nobody) namespace Missing [unresolved]", stModel);
            // The placeholder command without a library argument fails.
            Assert.Throws<BatchTooFewArgumentsException>(() => Host.Batch("library placeholder Missing"));
        }

        /// <summary>A project file (as "project open" reads it) holding project information with these values and a library manager that references Util.</summary>
        internal static string ProjectFile(string dir, string stName, params object[] keysAndValues)
        {
            // The compatibility value is written first and the caller's pairs after it.
            // keysAndValues must have an even length, or keysAndValues[i + 1] runs past the end.
            ProjectInfoObject info = new ProjectInfoObject();
            info.PutValue("CompiledLibraryCompatibilityVersion", "ElreVia");
            for (int i = 0; i < keysAndValues.Length; i += 2)
                info.PutValue((string)keysAndValues[i], keysAndValues[i + 1]);
            LibManObject lmo = new LibManObject();
            lmo.Add(lmo.CreateManagedLibManItem("Util, 1.0.0.0 (System)", -1));
            // Both objects go into one archive: the project information under "Project
            // Information|" with the GUID in braces, and the library manager under "Library
            // Manager".
            Hashtable objects = new Hashtable { { "Project Information|" + ProjectInfoGuid.ToString("B"), info }, { "Library Manager", lmo } };
            string stPath = Path.Combine(dir, stName + ".project");
            using (FileStream stream = File.Create(stPath))
            {
                XmlArchiveWriter writer = new XmlArchiveWriter();
                writer.Initialize(stream, Encoding.UTF8);
                writer.Save(objects);
            }
            // The library manager serves only for writing the file and is disposed once the stream
            // is closed.
            lmo.Dispose();
            return stPath;
        }

        /// <summary>Runs ElreVia.exe on the batch lines; gives what it printed (standard output and error).</summary>
        internal static string Run(params string[] lines)
        {
            // The lines are joined with "\n" and end with one more, so the last command is
            // terminated as well. Output and error are joined so that assertions can find messages
            // in either.
            var run = Launcher.Run("--noUI --profile=ElreVia", string.Join("\n", lines) + "\n");
            return run.Out + run.Err;
        }

        /// <summary>
        /// Copies the file to a "tampered-" copy, overwriting any earlier copy. It swaps the
        /// content of the first entry whose name ends with stEntryEnd and keeps that entry's full
        /// name, so only that one entry changes. First throws if no entry matches.
        /// </summary>
        private static string ModifyEntry(string stPath, string stEntryEnd)
        {
            string stCopy = Path.Combine(Path.GetDirectoryName(stPath), "tampered-" + Path.GetFileName(stPath));
            File.Copy(stPath, stCopy, true);
            using (ZipArchive zip = ZipFile.Open(stCopy, ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = zip.Entries.First(e => e.Name.EndsWith(stEntryEnd));
                string stName = entry.FullName;
                entry.Delete();
                using (StreamWriter w = new StreamWriter(zip.CreateEntry(stName).Open()))
                    w.Write("<Archive><String>changed</String></Archive>");
            }
            return stCopy;
        }

        [Fact]
        public void TheProjectSavedAsCompiledLibraryIsSignedAndATamperedCopyDoesNotVerify()
        {
            Host.PrimaryProject();
            string dir = StandAlone.Tool.TempFolder();
            // The certificate is made for digital signatures and placed in the store for compiled
            // libraries, so its thumbprint can sign a library below.
            X509Certificate2 certificate = Security.TlsValidatorTests.MakeCertificate("LibrarySigner", 30, "digitalSignature");
            DefaultX509CertificateProvider.AddCertToStore(certificate, X509UseCase.CompiledLibrary);
            string stUnsigned = Path.Combine(dir, "Mixer.compiled-library"), stSigned = Path.Combine(dir, "Mixer.compiled-library-v3");
            // This project information has no Title, so saving is refused and no file is written.
            string stOut = Run("project open " + ProjectFile(dir, "Untitled", "Version", VersionValue.Parse("1.0.0.0"), "Company", "Acme"),
                "project savecompiledlibrary " + Path.Combine(dir, "Untitled.compiled-library"));
            Assert.Contains("The project information has no title.", stOut);
            Assert.False(File.Exists(Path.Combine(dir, "Untitled.compiled-library")));

            // One program run saves the same project three times, unsigned, with a thumbprint the
            // store does not hold, and with the stored certificate, and then verifies the signed
            // file.
            stOut = Run("project open " + ProjectFile(dir, "Mixer", "Title", "Mixer", "Version", VersionValue.Parse("2.0.0.1"), "Company", "Acme"),
                "project savecompiledlibrary " + stUnsigned,
                "project savecompiledlibrary " + Path.Combine(dir, "Other.compiled-library-v3") + " 00112233445566778899AABBCCDDEEFF00112233",
                "project savecompiledlibrary " + stSigned + " " + certificate.Thumbprint,
                "library verify " + stSigned);
            // A certificate that the store does not hold signs nothing: no file stays.
            Assert.Contains("No valid certificate for signing the compiled library was found", stOut);
            Assert.False(File.Exists(Path.Combine(dir, "Other.compiled-library-v3")));
            // Carriage returns are removed so the two-line message matches whatever line endings
            // were printed.
            Assert.Contains("'Mixer, 2.0.0.1 (Acme)' is signed by CN=LibrarySigner (thumbprint " + certificate.Thumbprint + ").\nThe signature is verified.", stOut.Replace("\r", ""));

            ManagedLibrary unsigned = new ManagedLibrary(stUnsigned);
            Assert.Equal("Mixer, 2.0.0.1 (Acme)", unsigned.DisplayName);
            Assert.Equal(new[] { "Util, 1.0.0.0 (System)" }, unsigned.Dependencies);
            // The unsigned file cannot be verified at all, as opposed to failing verification like
            // the tampered copy below.
            Assert.False(unsigned.SupportsVerification);
            ManagedLibrary signed = new ManagedLibrary(stSigned);
            Assert.True(signed.SupportsVerification);
            Assert.True(signed.IsVerified());

            // Changing only the language model entry of the signed file keeps it verifiable in
            // form, but verification fails, and loading returns the not-verified exception.
            ManagedLibrary tampered = new ManagedLibrary(ModifyEntry(stSigned, "__languagemodel2.auxiliary"));
            Assert.True(tampered.SupportsVerification);
            Assert.False(tampered.IsVerified());
            Assert.IsType<ManagedLibraryNotVerifiedException>(Loader.TryLoadLibrary(tampered, tampered.Path, null, false));

            // The signed library loads as a project of the objects saved.
            Assert.Null(Loader.TryLoadLibrary(signed, stSigned, null, false));
            int nHandle = Loader.GetProjectHandle(stSigned);
            // The project information is read back by the GUID ProjectFile used, which shows the
            // saved objects became the library's project.
            IProjectInfoObject info = (IProjectInfoObject)SystemInstances.ObjectMgr.GetObjectToRead(nHandle, ProjectInfoGuid).Object;
            Assert.Equal("Mixer", info.GetValue("Title"));
        }

        [Fact]
        public void ALibraryShippedBesideTheProgramOpensAsAProjectAndIsSavedAsACompiledLibrary()
        {
            string dir = StandAlone.Tool.TempFolder();
            string stProject = Path.Combine(dir, "Standard.library"), stCompiled = Path.Combine(dir, "Standard.compiled-library");
            // The library project shipped with the program is copied before it is opened, so the
            // program folder is left untouched.
            File.Copy(Path.Combine(Launcher.BinFolder, "Libraries", "Standard_3.5.2.library"), stProject);
            string stOut = Run("project open " + stProject, "project savecompiledlibrary " + stCompiled);
            // The program's output is the failure message, so a refused save shows why.
            Assert.True(File.Exists(stCompiled), stOut);
            Assert.Equal("Standard, 3.5.2.0 (System)", new ManagedLibrary(stCompiled).DisplayName);
        }

        [Fact]
        public void AProtectedLibraryStaysClosedWithoutItsDongle()
        {
            Host.PrimaryProject();
            string dir = StandAlone.Tool.TempFolder();
            string stPath = Path.Combine(dir, "Secret.compiled-library");
            // No dongle can encrypt the library's key, so no protected library is saved.
            string stOut = Run("project open " + ProjectFile(dir, "Secret", "Title", "Secret", "Version", VersionValue.Parse("1.0.0.0"), "Company", "Acme",
                "ActivateDongleLicensing", true, "FirmCode", 5001, "ProductCode", 42), "project savecompiledlibrary " + stPath);
            Assert.Contains("No dongle with firm code 5001 and product code 42 is there to protect the library.", stOut);
            Assert.False(File.Exists(stPath));

            // A protected library (its key encrypted for firm code 5001) opens only with that dongle.
            Run("project open " + ProjectFile(dir, "Secret", "Title", "Secret", "Version", VersionValue.Parse("1.0.0.0"), "Company", "Acme"), "project savecompiledlibrary " + stPath);
            using (ZipArchive zip = ZipFile.Open(stPath, ZipArchiveMode.Update))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("__dongle_licensing__.auxiliary").Open()))
                w.Write("<DongleInformation><FirmCode>5001</FirmCode><ProductCode>42</ProductCode><EncryptedPassword>AAAA</EncryptedPassword></DongleInformation>");
            ManagedLibrary library = new ManagedLibrary(stPath);
            // Loading returns the not-licensed exception, because no dongle with that firm code is
            // present.
            Exception ex = Loader.TryLoadLibrary(library, stPath, null, false);
            ManagedLibraryNotLicensedException notLicensed = Assert.IsType<ManagedLibraryNotLicensedException>(ex);
            Assert.StartsWith("The library 'Secret, 1.0.0.0 (Acme)' is protected and its licence is not available", notLicensed.Message);
        }
    
        [Fact]
        public void AMissingLibraryIsDownloadedFromTheStoreAndInstalled()
        {
            Host.PrimaryProject();
            string dir = StandAlone.Tool.TempFolder();
            // The store folder follows the company/title/version layout that download URLs take,
            // and the project file becomes Gadget.library inside it.
            string stStoreFolder = Path.Combine(dir, "Acme", "Gadget", "1.0.0.0");
            Directory.CreateDirectory(stStoreFolder);
            File.Move(ProjectFile(dir, "Gadget", "Title", "Gadget", "Version", VersionValue.Parse("1.0.0.0"), "Company", "Acme"), Path.Combine(stStoreFolder, "Gadget.library"));
            // A listener on port 0 gets a free port from the system and is stopped at once, so the
            // store can serve on that port.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int nPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // This is the same download-options sub-key string that the download tests use.
            IOptionKey key = SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey("{816F0281-00D5-4d94-AF82-41F3F6A77C51}");
            ManagedLibraryManager manager = new ManagedLibraryManager();
            using (new LibraryStore.Store(dir, "http://127.0.0.1:" + nPort + "/libs/"))
            {
                key["LibraryDownloadServers"] = new ArrayList { "http://127.0.0.1:" + nPort + "/libs/" };
                try
                {
                    // The library is not installed before the download.
                    Assert.Null(manager.FindLibrary("Gadget, 1.0.0.0 (Acme)", out _));
                    Host.Batch("library download \"Gadget, 1.0.0.0 (Acme)\"");
                    IManagedLibrary gadget = manager.FindLibrary("Gadget, 1.0.0.0 (Acme)", out IManagedLibraryRepository repository);
                    Assert.Equal(new[] { "Util, 1.0.0.0 (System)" }, gadget.Dependencies);
                    // Uninstalling afterwards leaves the repositories as they were for later
                    // tests.
                    manager.UninstallLibrary(repository, gadget);
                    InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => Host.Batch("library download \"Gadget, 2.0.0.0 (Acme)\""));
                    Assert.Equal("The library 'Gadget, 2.0.0.0 (Acme)' could not be downloaded from http://127.0.0.1:" + nPort + "/libs/Acme/Gadget/2.0.0.0.", ex.Message);
                }
                finally
                {
                    key.DeleteValue("LibraryDownloadServers");
                }
            }
        }
    
        [Fact]
        public void APlaceholderOfAnApplicationOnADeviceResolvesToTheDevicesLibrary()
        {
            Host.PrimaryProject();
            Host.Batch("object add Device \"Demo Controller\"");
            // The name is taken from the last object of the primary project, which the test takes
            // to be the device just added.
            string stDevice = SystemInstances.ObjectMgr.GetMetaObjectStub(Host.PrimaryProject().Handle, SystemInstances.ObjectMgr.GetAllObjects(Host.PrimaryProject().Handle).Last()).Name;
            Host.Batch("object addbelow " + stDevice + " Application DeviceApp");
            Guid app = ObjectPaths.Find(stDevice + "/DeviceApp");
            Host.Batch("library placeholder Standard \"Standard, * (System)\" " + stDevice + "/DeviceApp");
            LibManObject lmo = LibManOf(app);
            Assert.Equal("Standard, 3.5.1.0 (System)", Resolution(lmo, "Standard"));
            Assert.Equal("resolved by the device", ((IPlaceholderLibManItem4)lmo[0]).ResolutionInfo);
            Assert.True(Loader.IsDevicePlaceholder(lmo.MetaObject.ProjectHandle, app, "Standard", PlaceholderResolution.TypeGuid));
            // A placeholder name that the application does not have is not reported as a device
            // placeholder.
            Assert.False(Loader.IsDevicePlaceholder(lmo.MetaObject.ProjectHandle, app, "Other", PlaceholderResolution.TypeGuid));
        }
    }
}
