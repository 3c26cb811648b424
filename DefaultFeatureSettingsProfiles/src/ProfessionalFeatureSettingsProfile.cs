/*
 * Supplies a feature settings profile with a name and description read from resources, a
 * Recommended flag of false, and a lookup that gives a default on/off value for a feature. The
 * lookup switches first on the group id and then on the feature id inside that group. Each pair it
 * lists gets the opposite of the value StandardFeatureSettingsProfile gives the same pair:
 * repository dialogs, logical devices, extended programming features and every listed object kind
 * are on, while the simplified handling modes and hiding of system libraries are off. Pairs it
 * does not list give null.
 */
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DefaultFeatureSettingsProfiles
{
    /// <summary>
    /// Professional FeatureSettingsProfile
    /// </summary>
	[TypeGuid("{E8EE407A-B57D-4f3e-B28D-D01A7F500ED4}")]
    public class ProfessionalFeatureSettingsProfile : IFeatureSettingsProfile
    {
        #region IFeatureSettingsProfile Members
        /// <summary>
        /// Name 
        /// </summary>
        public string Name
        {
            // The text is read from the project's resources rather than written into the code.
            get { return (Properties.Resources.Professional_Name); }
        }
        /// <summary>
        /// Description 
        /// </summary>
        public string Description
        {
            get { return (Properties.Resources.Professional_Description); }
        }
        /// <see cref="IFeatureSettingsProfile.InitializeFeatureSettingValue"/>
        public bool? InitializeFeatureSettingValue(string stGroupId, string stFeatureId)
        {
            // The group id picks the inner switch, so a feature id can appear in more than one
            // group with its own value, as enable-repository-dialog does in three groups. Matching
            // is exact and case-sensitive, and a null or unknown group id matches no case.
            switch (stGroupId)
            {
                case "device-management":
                    switch (stFeatureId)
                    {
                        case "enable-repository-dialog": return (true);
                        case "enable-simplified-device-handling": return (false);
                        case "enable-logicaldevices": return (true);
                    }
                    // An unknown feature id in a known group leaves the switch here and reaches
                    // the null return instead of falling into the next group.
                    break;
                case "language-model":
                    switch (stFeatureId)
                    {
                        case "support-extended-programming-features": return (true);
                    }
                    break;
                case "library-management":
                    switch (stFeatureId)
                    {
                        case "hide-system-libraries": return (false);
                        case "enable-repository-dialog": return (true);
                        case "enable-simplified-library-handling": return (false);
                    }
                    break;
                case "create-object":
                    switch (stFeatureId)
                    {
                        case "data-server": return (true);
                        case "external-file": return (true);
                        case "image-pool": return (true);
                        case "network-variable-list": return (true);
                        case "recipe-manager": return (true);
                        case "text-list": return (true);
                        case "remote-targetvisualization": return (true);
                    }
                    break;
                case "visualization-styles":
                    switch (stFeatureId)
                    {
                        case "enable-simplified-visualization-styles-handling": return (false);
                        case "enable-repository-dialog": return (true);
                    }
                    break;
            }
            // Any pair not listed above ends here. For example, ("language-model",
            // "enable-repository-dialog") gets null rather than true or false.
            return (null);
        }
        /// <summary>
        /// Is this profile recommended? 
        /// </summary>
        public bool Recommended
        {
            get { return (false); }
        }
        #endregion
    }
}
