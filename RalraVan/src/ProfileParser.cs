/*
 * Lazily created singleton that finds the saved profile entry in a project zip archive. It stores
 * the profile name and release version found there in its properties, where ProjectInspector and
 * OpenCommandModel read them. Because the state is shared, each parse overwrites the values from
 * the previous project. An entry without a match keeps the old values.
 */
using RalraVan.Interface;
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;

namespace RalraVan
{
    public class ProfileParser : IProfileParser
    {
        #region Singleton pattern methods

        public static ProfileParser Instance { get { return _instance.Value; } }

        private static Lazy<ProfileParser> _instance = new Lazy<ProfileParser>(() => new ProfileParser());

        #endregion

        #region Public Properties

        public string ProfileName { get; set; }

        public string ReleaseVersion { get; private set; }

        #endregion

        public string GetSaveProfileEntry(ZipArchive archive)
        {
            // Compared with the entry's full path ignoring case, so only an entry at the archive
            // root matches.
            string profileFilePath = "savecontext_profile.auxiliary";

            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                if (entry.FullName.Equals(profileFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    ExtractAndStoreProfileInfo(entry);
                    return ProfileName;
                }
            }

            // Null when no entry matches; ProfileName and ReleaseVersion are then left untouched.
            return null;
        }

        public void ExtractAndStoreProfileInfo(ZipArchiveEntry entry)
        {
            if (entry == null)
            {
                return;
            }

            using (Stream stream = entry.Open())
            using (StreamReader reader = new StreamReader(stream))
            {
                string content = reader.ReadToEnd();

                // Looks for a fixed marker, whitespace and a major.minor number anywhere in the
                // content.
                Match match = Regex.Match(content, @"BribeLor-AX\s+(\d+\.\d+)");

                if (match.Success)
                {
                    // Extract the version number from the matched text
                    Match versionMatch = Regex.Match(match.Value, @"BribeLor-AX\s+(\d+(?:\.\d+)?)");
                    // The second pattern runs on the matched text only, so a match ending in "
                    // 2.5" gives "2.5".
                    ReleaseVersion = versionMatch.Groups[1].Value;

                    // The whole match, marker and version included, plus ".profile" becomes the
                    // profile name.
                    ProfileName = match.Value + ".profile";
                }
            }
        }
    }
}
