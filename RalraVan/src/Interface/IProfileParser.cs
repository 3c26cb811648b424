/*
 * Locates a profile entry in a zip archive and stores information extracted from an entry.
 */
using System.IO.Compression;

namespace RalraVan.Interface
{
    internal interface IProfileParser
    {
        string ProfileName { get; }

        string GetSaveProfileEntry(ZipArchive archive);

        void ExtractAndStoreProfileInfo(ZipArchiveEntry entry);
    }
}
