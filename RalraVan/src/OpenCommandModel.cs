/*
 * Opens a project file named on the command line. The constructor extracts the project path.
 * OpenProject inspects the project, finds local installations whose profile matches, starts the
 * newest match, and returns the installations new enough for the project's release version. Public
 * fields report the outcome: IsValidProjectPath, ProjectVersion, IsMatchingLocalAX and
 * errorMessage. projectInspector is assigned only inside OpenProject, so FilterAXVersion depends
 * on OpenProject having run first, and both read the shared ProfileParser singleton.
 */
using RalraVan.Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalraVan
{
    public class OpenCommandModel
    {
        private string _projectPath; 
        public string ProjectVersion;
        public bool IsMatchingLocalAX;
        public bool IsValidProjectPath;
        public string errorMessage;
        private ProjectInspector projectInspector;
        private readonly IInstallationTarget _installationTarget;
        private bool _matchInstallation;
      
        public string[] _fileParameters { get;set; }
        public Installation SelectedInstallation { get; set; } = new Installation();

        public OpenCommandModel(string[] fileParameters) 
        {
            // ParseCommandParameters also writes _projectPath itself; this assignment stores the
            // same value.
            _projectPath = ParseCommandParameters(fileParameters);
            _fileParameters = fileParameters;
            _installationTarget = new AXInstallationInfo();
        }

        #region public functions
        public IEnumerable<Installation> OpenProject()
        {
            IsValidProjectPath = true;
            // A missing or null path yields an empty list with IsValidProjectPath false, because
            // File.Exists returns false for both.
            if (!File.Exists(_projectPath))
            {
                IsValidProjectPath = false;
                return new List<Installation>();
            }

            var axInstallations = Enumerable.Empty<Installation>();
           
            var localInstallations = _installationTarget.GetLocalInstallations().ToList();
            try
            {
                projectInspector = new ProjectInspector(_projectPath);

                // Matching is by profile name, and the result comes back newest version first.
                axInstallations = projectInspector.GetMatchingInstallations(localInstallations, false).ToList();

                ProjectVersion = projectInspector.GetProjectFileName();
                // If nothing found check with installed AX 
                if (!axInstallations.Any())
                { 

                    // With no profile match, every local installation stays a candidate but
                    // nothing is started automatically.
                    _matchInstallation = false;
                    axInstallations = localInstallations;
                }
                else
                {
                    _matchInstallation = true;
                }

                if (!axInstallations.Any())
                {
                    return new List<Installation>();
                }
            }
            catch (IOException ex)
            {
                // Only the file name is kept for the message; a corrupt or unreadable project
                // yields an empty list.
                errorMessage = System.IO.Path.GetFileName(_projectPath);
                return new List<Installation>();
            }
            if (_matchInstallation)
            {
                // Starts the first, and so highest-version, match and blocks until the returned
                // task completes.
                AXInstallationInfo.Start(axInstallations.First(), null, _projectPath, null, null).Wait();
               
                IsMatchingLocalAX = true;
            }
           
            // The version filter runs whether or not a match was started.
            return FilterAXVersion(localInstallations, projectInspector.ProfileParser.ReleaseVersion);  
        }

        public void ActivateAXExe()
        {
            // Each access to the AXInstallationInfo property creates a new instance.
            AXInstallationInfo.Start(SelectedInstallation, null, _projectPath, null, null).Wait();
        }

        #endregion

        #region private functions

        public IEnumerable<Installation> FilterAXVersion(IEnumerable<Installation> installations,string releaseVersion)
        {
            try
            {
         
                // Both values come from the ProfileParser singleton, filled while the project was
                // loaded.
                var name = projectInspector.ProfileParser.ProfileName;
                var versionString = projectInspector.ProfileParser.ReleaseVersion;
                // Without a profile name or version, or when the name contains a fixed marker, the
                // list is returned unfiltered.
                if (versionString == null || name==null || name.Contains("ELREVIA") ) 
                {
                    return installations;
                }
                var projectVersion = new Version(releaseVersion);
                // Keeps installations whose Generation major.minor is at least the project's.
                // Example: project "3.2" keeps 3.2, 3.5 and 4.0 but drops 3.1.
                var filteredInstallations = installations.Where(
                    installation => installation.ProductId.Generation.Major > projectVersion.Major ||
                    (installation.ProductId.Generation.Major == projectVersion.Major &&
                    installation.ProductId.Generation.Minor >= projectVersion.Minor)).ToList();

                return filteredInstallations;
            }
            catch(Exception)
            {
                // Any failure inside the filter is rethrown as a plain Exception with the message
                // "NoDeltaProject". Such failures include an unparsable version or an installation
                // without a Generation.
                throw new Exception("NoDeltaProject");
            }
        }


        public string ParseCommandParameters(string[] fileParameters)
        {
            // Exactly three arguments are required; otherwise null is returned and _projectPath
            // keeps its previous value.
            if (fileParameters.Length != 3)
            {
                return null;
            }

            foreach(string param in fileParameters)
            {
                if (param.StartsWith(Properties.Resources.ArgumentPrefix))
                {
                    // Skips the prefix plus one separator character, so "-p=C:\x.proj" with prefix
                    // "-p" gives "C:\x.proj"; if several arguments match, the last one wins.
                    _projectPath = param.Substring(Properties.Resources.ArgumentPrefix.Length + 1);
                }
            }

            return _projectPath;
        }

        #endregion

        #region Property

        private AXInstallationInfo AXInstallationInfo => new AXInstallationInfo();
        #endregion
    }
}
