/*
 * Refers to a repository file by key and path. OpenFileStream opens a new read-only stream that
 * others may also read, and the caller must dispose it.
 */
using System.IO;

namespace PELTELOR.ElreVia.DeviceObject
{
    internal class RepositoryFileReference : IRepositoryFileReference2
    {
        internal RepositoryFileReference(string stKey, string stPath)
        {
            Key = stKey;
            GetFilePath = stPath;
        }

        public string Key { get; }

        public string GetFilePath { get; }

        public string Name => Path.GetFileName(GetFilePath);

        public Stream OpenFileStream() => new FileStream(GetFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
    }
}
