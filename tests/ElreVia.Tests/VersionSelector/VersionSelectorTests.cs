/*
 * Checks the version selector's rules without any user interface. Installed builds installations
 * from a fake registry key. ProjectBytes builds the inner project zip, Archive wraps it in a
 * temporary project archive, and CheckedStream builds the integrity-checked encrypted form. The
 * tests parse the open command, read the project's profile, filter and order the installations,
 * build the start arguments, and load both a valid and a tampered checked stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using RalraVan;
using RalraVan.Interface;
using Xunit;

namespace ElreVia.Tests.VersionSelector
{
    /// <summary>
    /// The rules of the WPF version selector (083) that run without WPF: its arguments, the
    /// inspection of a project archive, the choice of installations, the start arguments and the
    /// integrity-checked project stream.
    /// </summary>
    public class VersionSelectorTests
    {
        /// <summary>
        /// Missing values return null, as a registry key without that value does.
        /// </summary>
        private sealed class Key : IRegistryKey
        {
            private readonly Dictionary<string, string> _values;
            public Key(Dictionary<string, string> values) { _values = values; }
            public string Name => "Uninstall";
            public string this[string valueName] => _values.TryGetValue(valueName, out string value) ? value : null;
            public void Dispose() { }
        }

        /// <summary>
        /// Every call gets a new Guid. The install location replaces the spaces of the display name
        /// with underscores.
        /// </summary>
        private static Installation Installed(string displayName) =>
            new Installation(new DefaultInstallationInfo(new DefaultProductId(new Key(new Dictionary<string, string>
            {
                ["DisplayName"] = displayName,
                ["InstallLocation"] = "/opt/" + displayName.Replace(' ', '_'),
            })), Guid.NewGuid()));

        /// <summary>A project file: a zip with the saved profile and, when given, the inspection data.</summary>
        private static byte[] ProjectBytes(string savedProfile, string inspectionProfile)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // leaveOpen is true because disposing the archive writes its directory into ms,
                // which ms.ToArray must still read afterwards.
                using (ZipArchive zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    using (StreamWriter w = new StreamWriter(zip.CreateEntry("savecontext_profile.auxiliary").Open()))
                        w.Write("profile: " + savedProfile + "\n");
                    // A null inspection profile leaves out the inspection entry, so only the saved
                    // profile remains to be read.
                    if (inspectionProfile != null)
                        using (StreamWriter w = new StreamWriter(zip.CreateEntry("projectinspectiondata.auxiliary").Open()))
                            w.Write("<ProjectInspectionData><ProfileName>" + inspectionProfile + "</ProfileName></ProjectInspectionData>");
                }
                return ms.ToArray();
            }
        }

        private static string Archive(byte[] project)
        {
            // A new Guid in the file name keeps archives from different tests apart.
            string path = Path.Combine(Path.GetTempPath(), "ElreVia.Tests." + Guid.NewGuid().ToString("N") + ".projectarchive");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry("Machine.project").Open())
                s.Write(project, 0, project.Length);
            return path;
        }

        [Fact]
        public void OpenCommandTakesTheProjectPathFromThreeArguments()
        {
            var model = new OpenCommandModel(new[] { "RalraVan.exe", "--open", "--project=/data/Machine.projectarchive" });
            // The path is returned only when "--open" is also present. Without it, the result is
            // null.
            Assert.Equal("/data/Machine.projectarchive", model.ParseCommandParameters(new[] { "RalraVan.exe", "--open", "--project=/data/Machine.projectarchive" }));
            Assert.Null(model.ParseCommandParameters(new[] { "RalraVan.exe", "--project=/data/Machine.projectarchive" }));
        }

        [Fact]
        public void ArchiveInspectionFindsTheProjectsVersionAndTheInstallationsThatFit()
        {
            var inspector = new ProjectInspector(Archive(ProjectBytes("BribeLor-AX 3.5", "BribeLor-AX 3.5")));
            var installed = new[] { Installed("BribeLor-AX 3.5.1.0"), Installed("BribeLor-AX 3.6.0.0"), Installed("BribeLor-AX 3.5.2.0") };
            var fitting = inspector.GetMatchingInstallations(installed).ToList();
            Assert.Equal(new[] { "3.5.2.0", "3.5.1.0" }, fitting.Select(i => i.ProductId.Generation.ToString()));
            Assert.Equal("BribeLor-AX 3.5", inspector.GetProjectFileName());
            Assert.Equal("3.5", inspector.ProfileParser.ReleaseVersion);
        }

        [Fact]
        public void ProjectWithoutInspectionDataMatchesBySavedProfileAndNoneFitsAnOtherVersion()
        {
            // Without inspection data, the profile comes from the saved profile entry, and a 3.5
            // installation does not fit a 4.1 project.
            var inspector = new ProjectInspector(Archive(ProjectBytes("BribeLor-AX 4.1", null)));
            Assert.Equal("BribeLor-AX 4.1", inspector.GetProjectFileName());
            Assert.Empty(inspector.GetMatchingInstallations(new[] { Installed("BribeLor-AX 3.5.1.0") }));
        }

        [Fact]
        public void ChosenVersionStartsWithProfileAndTheSwitchOfTheFileType()
        {
            var info = new AXInstallationInfo();
            Installation chosen = Installed("BribeLor-AX 3.5.2.0");
            // With no profile given, the profile is cut from the installation to major.minor. The
            // upper-case extension still selects the archive switch.
            Assert.Equal(" --profile=\"BribeLor-AX 3.5\" --projectarchive=\"/d/A.PROJECTARCHIVE\"", info.CreateStartArguments(chosen, null, "/d/A.PROJECTARCHIVE", null));
            Assert.Equal(" --profile=\"P\" --project=\"/d/a.project\"", info.CreateStartArguments(chosen, "P", "/d/a.project", null));
            // A non-null fourth argument is returned exactly as given.
            Assert.Equal(" --project=x --profile=Q", info.CreateStartArguments(chosen, "P", "/d/a.project", " --project=x --profile=Q"));
        }

        [Fact]
        public void NoFittingInstallationLeavesTheRecommendedVersionToDownload()
        {
            string archive = Archive(ProjectBytes("BribeLor-AX 9.9", null));
            var model = new OpenCommandModel(new[] { "RalraVan.exe", "--open", "--project=" + archive });
            // With nothing fitting, the path is still valid and the project's version stays known,
            // so it can be offered for download.
            Assert.Empty(model.OpenProject());
            Assert.True(model.IsValidProjectPath);
            Assert.False(model.IsMatchingLocalAX);
            Assert.Equal("BribeLor-AX 9.9", model.ProjectVersion);
        }

        [Fact]
        public void AnInstallationOfANewerMajorVersionFitsAProjectOfAHigherMinorVersion()
        {
            var model = new OpenCommandModel(new[] { "RalraVan.exe", "--open", "--project=" + Archive(ProjectBytes("BribeLor-AX 3.5", "BribeLor-AX 3.5")) });
            model.OpenProject();
            var fitting = model.FilterAXVersion(new[] { Installed("BribeLor-AX 4.0.0.0"), Installed("BribeLor-AX 3.4.0.0"), Installed("BribeLor-AX 3.5.1.0") }, "3.5");
            Assert.Equal(new[] { "4.0.0.0", "3.5.1.0" }, fitting.Select(i => i.ProductId.Generation.ToString()));
        }

        /// <summary>An integrity-checked project stream as the code reads it: magic, IV, salt, SHA-256 of the content, then the encrypted content.</summary>
        private static byte[] CheckedStream(byte[] content, byte[] checksum)
        {
            // The header is a 16-byte magic value, a 16-byte IV, a 16-byte salt and the 32-byte
            // checksum, followed by the ciphertext.
            byte[] magic = new Guid("{33ED8923-BD14-4B93-8DA9-5D9108C53235}").ToByteArray();
            byte[] iv = new byte[16], salt = new byte[16];
            // Fixed seeds make the IV and salt the same on every run.
            new Random(7).NextBytes(iv);
            new Random(8).NextBytes(salt);
            using (SymmetricAlgorithm aes = Rijndael.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                aes.KeySize = 256;
                // The key is derived from the checksum itself with the salt, SHA-256 and 1000
                // iterations, so only the matching checksum yields the key.
                aes.Key = new PasswordDeriveBytes(checksum, salt, "SHA256", 1000).GetBytes(32);
                aes.IV = iv;
                aes.Padding = PaddingMode.PKCS7;
                ms.Write(magic, 0, magic.Length);
                ms.Write(iv, 0, 16);
                ms.Write(salt, 0, 16);
                ms.Write(checksum, 0, 32);
                // Disposing the CryptoStream writes the final padded block and closes ms.
                // MemoryStream.ToArray still works after it is closed.
                using (CryptoStream crypto = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    crypto.Write(content, 0, content.Length);
                return ms.ToArray();
            }
        }

        [Fact]
        public void IntegrityCheckedProjectIsDecryptedAndATamperedOneRefused()
        {
            byte[] content = ProjectBytes("BribeLor-AX 2.4", "BribeLor-AX 2.4");
            byte[] checksum = SHA256.Create().ComputeHash(content);
            using (var project = new Project(new MemoryStream(CheckedStream(content, checksum)), false))
            {
                project.Load();
                // Load adds ".profile" to the name read from the saved profile.
                Assert.Equal("BribeLor-AX 2.4.profile", project.ProfileName);
                Assert.Equal("BribeLor-AX 2.4", project.GetProjectInspectionData().ProfileName);
            }
            byte[] wrong = (byte[])checksum.Clone();
            // Flipping one bit still lets the content decrypt, because the key is derived from the
            // same wrong checksum. The SHA-256 of the decrypted content no longer equals the
            // stored value, so Load throws.
            wrong[0] ^= 1;
            using (var project = new Project(new MemoryStream(CheckedStream(content, wrong)), false))
                Assert.Throws<ProjectIntegrityException>(() => project.Load());
        }
    }
}
