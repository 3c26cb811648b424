/*
 * Loads a project file into an in-memory zip archive. Load peeks at the first 16 bytes to pick a
 * format. It then either leaves the archive unset, decrypts and checksum-verifies the content, or
 * reads the stream directly as a zip. Loading a zip also has the shared ProfileParser extract the
 * saved profile. GetProjectInspectionData deserializes an XML inspection entry, so Load must run
 * first. Dispose releases the archive and, unless leaveOpen was set, the source stream.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace RalraVan
{
    public class Project : IDisposable
    {
        /// <summary>
        /// Four 16-byte header markers built from fixed Guids; Load compares a file's first bytes
        /// with them to choose how to read it.
        /// </summary>
        private static readonly byte[] DONGLE_MAGIC = new Guid("{A18D0139-2E39-4019-9AF6-5202425B6D87}").ToByteArray();
        private static readonly byte[] CHECKSUM_MAGIC = new Guid("{33ED8923-BD14-4B93-8DA9-5D9108C53235}").ToByteArray();
        private static readonly byte[] ENCRYPTION_MAGIC = new Guid("{00A80513-758B-4e0b-9EDE-5AA029530F3A}").ToByteArray();
        private static readonly byte[] CERT_ENCRYPTION_MAGIC = new Guid("{101AA415-9A03-4F2D-8A39-5E1303921998}").ToByteArray();
        private readonly Stream _projectFileStream;
        private readonly bool _leaveOpen;
        private ZipArchive _archive;
        private bool isDisposed;
        public string ProfileName;

        #region Profile
        private ProfileParser ProfileParser => ProfileParser.Instance;
        #endregion

        public Project(Stream projectFileStream, bool leaveOpen)
        {
            _projectFileStream = projectFileStream;
            _leaveOpen = leaveOpen;
        }

        public void Load()
        {
            // The position is restored after peeking, so each loader sees the stream from where
            // Load started.
            long position = _projectFileStream.Position;
            byte[] buffer = new byte[CHECKSUM_MAGIC.Length];
            _projectFileStream.Read(buffer, 0, buffer.Length);
            _projectFileStream.Position = position;
            // For these three markers no archive is loaded, so GetProjectInspectionData returns
            // null and no profile is parsed.
            if (ArrayHelper.Equals(buffer, ENCRYPTION_MAGIC) || ArrayHelper.Equals(buffer, DONGLE_MAGIC) ||
                ArrayHelper.Equals(buffer, CERT_ENCRYPTION_MAGIC))
            {
                _archive = null;
            }
            else if (ArrayHelper.Equals(buffer, CHECKSUM_MAGIC))
            {
                LoadWithIntegrityCheck(_projectFileStream, "ProjectStream");
            }
            else 
                LoadWithoutEncryption(_projectFileStream, "ProjectStream");

        }

        private void LoadWithIntegrityCheck(Stream stream, string StreamName)
        {
            using (ChunkedMemoryStream container = new ChunkedMemoryStream())
            {
                // Decrypts the content after the header into container and returns 32 bytes taken
                // from the header, which serve as the expected SHA-256 value.
                byte[] checksum = new SecurityManager().LoadChecksumStream(CHECKSUM_MAGIC, stream, container);
                container.Position = 0;
                // The archive is opened before the checksum comparison, so on a mismatch _archive
                // and ProfileName are already set when the exception is thrown.
                LoadWithoutEncryption(container, StreamName);
                using (SHA256 sha = SHA256.Create())
                {
                    container.Position = 0;
                    // Hashes the whole decrypted content from position zero; any difference raises
                    // ProjectIntegrityException carrying the stream name.
                    byte[] controlSum = sha.ComputeHash(container);
                    if (!ArrayHelper.Equals(checksum, controlSum))
                    {
                        throw new ProjectIntegrityException(StreamName);
                    }
                }
            }
        }

        public ProjectInspectionData GetProjectInspectionData()
        {
            // Names are compared in invariant lower case, so the lookup ignores case; Name
            // excludes the folder, so the entry may sit in any folder.
            string projectInspectionDataName = "projectinspectiondata.auxiliary".ToLowerInvariant();
            var entries = _archive?.Entries;
            if (entries != null && entries.Any(entry => entry.Name.ToLowerInvariant().Equals(projectInspectionDataName)))
            {
                return GetProjectInspectionData(projectInspectionDataName);
            }
            return null;
        }

        private ProjectInspectionData GetProjectInspectionData(string auxiliaryName)
        {
            var entry = _archive.Entries.First(n => n.Name.ToLowerInvariant().Equals(auxiliaryName));
            try
            {
                using (var stream = entry.Open())
                {
                    var serializer = new XmlSerializer(typeof(ProjectInspectionData));
                    // Any read or XML failure is caught and yields null.
                    return serializer.Deserialize(stream) as ProjectInspectionData;

                }
            }
            catch
            {
                return null;
            }
        }

        private void LoadWithoutEncryption(Stream stream, string streamName)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            if (streamName == null)
            {
                throw new ArgumentNullException(nameof(streamName));
            }
            // The source is copied whole into memory first; ZipArchive takes ownership of this
            // copy and disposes it with the archive.
            ChunkedMemoryStream destStream = new ChunkedMemoryStream();
            CopyStream(stream, destStream);
            destStream.Position = 0;

            try
            {
                _archive = new ZipArchive(destStream);
                ProfileName = ProfileParser.GetSaveProfileEntry(_archive);
            }
            catch (InvalidDataException)
            {
                // A malformed zip surfaces as IOException with a fixed message, which
                // OpenCommandModel catches.
                throw new System.IO.IOException("ZipFileCorrupted");
            }
        }

        private static void CopyStream(Stream sourceStream, Stream destStream)
        {
            sourceStream.CopyTo(destStream);
        }

        public void Dispose()
        {
            // Calls after the first do nothing.
            if (!isDisposed)
            {
                _archive?.Dispose();
                if (!_leaveOpen)
                {
                    _projectFileStream?.Dispose();
                }
                isDisposed = true;
            }
        }
    }
}
