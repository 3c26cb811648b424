using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>
    /// Utility class to check the version of visuelembase version
    /// </summary>
    internal sealed class VisuElemBaseVersion
    {
        System.Version _versionFromVisuProfile;

        /// <summary>
        /// Ctor VisuElemBaseVersion
        /// </summary>
        internal VisuElemBaseVersion()
        {
            // The version is read once here, so a change to the installed library after
            // construction is not seen by this instance.
            _versionFromVisuProfile = Utilities.GetCurrentVisuElemBaseVersion();
        }

        /// <summary>
        /// Checks whether the VisuElemBase version is greater or equal to 3.5.6.0
        /// </summary>
        internal bool GE_V35_6
        {
            // System.Version counts missing parts as lower, so 3.5.6 is below 3.5.6.0. A null
            // version makes this false.
            get { return this._versionFromVisuProfile >= new System.Version(3,5,6,0);}
        }
        
    }

    /// <summary>
    /// Utility class to check the version of visuelems version
    /// </summary>
    internal class VisuElemsVersion
    {
        System.Version _versionFromVisuProfile;

        /// <summary>
        /// Ctor VisuElemsVersion
        /// </summary>
        internal VisuElemsVersion()
        {
            _versionFromVisuProfile = Utilities.GetCurrentVisuElemsVersion();
        }
        
        internal bool GE_V35_7
        {
            get { return this._versionFromVisuProfile >= new System.Version(3, 5, 7, 0); }
        }
    }
}
