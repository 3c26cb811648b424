/*
 * Opens a project file, or the project entry inside a project archive, loads it through Project
 * and keeps its inspection data. GetMatchingInstallations picks local installations whose profile
 * file name equals the profile name held in the shared ProfileParser singleton, newest first. When
 * inspection data exists, its profile name is written into the parser first. Otherwise the project
 * is loaded again so that loading refreshes the parser. GetProjectFileName reads the same shared
 * name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using RalraVan.Properties;

namespace RalraVan
{
    public class ProjectInspector
    {
        private const string PROJECT_ARCHIVE= ".projectarchive";
        private readonly string _project;
        private readonly ProjectInspectionData _projectInspectionData;

        public ProjectInspector(string project)
        {
            _project = project;
            // Project receives leaveOpen true, so this using block owns and closes the stream.
            using (var stream = GetProjectStream())
            {
                using (var projectLoader = new Project(stream, true))
                {
                    projectLoader.Load();
                    _projectInspectionData = projectLoader.GetProjectInspectionData();
                }
            }
        }

        public List<GuidAndVersion> GuidAndVersions { get; } = new List<GuidAndVersion>();

        public IEnumerable<Installation> GetMatchingInstallations(IEnumerable<Installation> localInstallations, bool ignoreEssentials = false)
        {
            if (_projectInspectionData != null)
            {
                return MatchingInstallations(_projectInspectionData, localInstallations, ignoreEssentials);
            }

            // Without inspection data the project is loaded a second time, which re-runs the
            // profile parse before matching.
            using (var stream = GetProjectStream())
            {
                using (var projectLoader = new Project(stream, true))
                {
                    projectLoader.Load();
                    return MatchingInstallations(ProfileParser, localInstallations);
                }
            }
        }

        public string GetProfile()
        {
            try
            {
                // The inspection profile name with ".profile" appended, or "" when there is no
                // inspection data.
                if (_projectInspectionData != null)
                {
                    return _projectInspectionData.ProfileName + ".profile";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }

        #region Helpers

        private Stream GetProjectStream()
        {
            string extension = Path.GetExtension(_project);
            // The extension is compared ignoring case, so "a.PROJECTARCHIVE" also counts as an
            // archive.
            if (extension.Equals(PROJECT_ARCHIVE,StringComparison.InvariantCultureIgnoreCase))
            {
                using (FileStream stream = new FileStream(_project, FileMode.Open))
                {
                    using (ZipArchive archive = new ZipArchive(stream))
                    {
                        // The first entry whose name ends with "project" is copied into memory
                        // because the archive and file close when these blocks exit. First throws
                        // InvalidOperationException if no entry qualifies.
                        var entry = archive.Entries.First(e => e.Name.EndsWith("project"));
                        using (Stream s = entry.Open())
                        {
                            MemoryStream ms = new MemoryStream();
                            s.CopyTo(ms);
                            ms.Position = 0;
                            s.Close();
                            return ms;
                        }
                    }
                }
            }
            else
            {
                // A plain project is read straight from the file; the caller disposes the stream.
                return new FileStream(_project, FileMode.Open);
            }
        }

        private IEnumerable<Installation> MatchingInstallations(ProjectInspectionData inspectionData, IEnumerable<Installation> localInstallations, bool ignoreEssentials)
        {
            // Now, we found the profile name try to find a installation with matching profile
            ProfileParser.ProfileName = GetProfile();

            // Return immediately if no local installation exists
            if (!localInstallations.Any())
            {
                // With no local installations nothing can match, though the parser's profile name
                // has already been overwritten.
                return new List<Installation>();
            }

            // And return the matching installation if any
            var matchingInstallations = MatchingInstallations(ProfileParser, localInstallations);

            // If matching installation available take it otherwise return an empty list
            if (!matchingInstallations.Any())
            {
                return new List<Installation>();
            }

            return matchingInstallations;
        }

        private IEnumerable<Installation> MatchingInstallations(ProfileParser profileParser, IEnumerable<Installation> localInstallations)
        {
            var machingInstallations = new List<Installation>();
            foreach (var localInstallation in localInstallations)
            {
                try
                {
                    // Compared by file name without extension; an installation whose info lookup
                    // throws is skipped instead of ending the search.
                    string fileName = System.IO.Path.GetFileNameWithoutExtension(localInstallation.Info.ProfileName);
                    if (profileParser.ProfileName == fileName)
                    {
                        machingInstallations.Add(localInstallation);
                    }
                }
                catch
                {
                    continue;
                }
            }
            // Order Descending on ProductVersion -> most recent on top   
            var orderedInstallations = machingInstallations.OrderByDescending(version => version.ProductId.Generation);
            return orderedInstallations;
        }

        public string GetProjectFileName()
        {
            // A missing profile name, or one containing a fixed marker, yields the
            // recommended-version resource text instead.
            if(ProfileParser.ProfileName==null || ProfileParser.ProfileName.Contains("ELREVIA"))
            {
                return Resources.RecommendAXVersion;
            }

            return System.IO.Path.GetFileNameWithoutExtension(ProfileParser.ProfileName);
        }
        #endregion

        #region Profile

        /// <summary>
        /// Every access returns the same process-wide instance, shared with Project and
        /// OpenCommandModel.
        /// </summary>
        public ProfileParser ProfileParser => ProfileParser.Instance;

        #endregion
    }

    /// <summary>
    /// Raised by Project when the computed checksum differs from the one in the header; the stream
    /// name is kept in a private field.
    /// </summary>
    [Serializable]
    public class ProjectIntegrityException: ApplicationException
    {
        private readonly string _stStreamName;
        public ProjectIntegrityException(string stStreamName)
        {
            _stStreamName = stStreamName;
        }
    }
}
