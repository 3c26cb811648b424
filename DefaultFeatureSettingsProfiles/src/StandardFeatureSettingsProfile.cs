/*
 * Supplies the feature settings profile that marks itself as recommended. It maps each listed
 * group and feature pair to a fixed default through a two-level switch on the group id and then
 * the feature id. Its values turn on the simplified handling for devices, libraries and
 * visualization styles, and hide system libraries. They turn off repository dialogs, logical
 * devices, extended programming features and every listed object kind. Pairs it does not list give
 * null.
 */
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DefaultFeatureSettingsProfiles
{
    /// <summary>
    /// Standard FeatureSettingsProfile
    /// </summary>
    [TypeGuid("{285E3F23-1AC3-4c4b-9377-E67DB2A95EE6}")]
    public class StandardFeatureSettingsProfile : IFeatureSettingsProfile
    {
        #region IFeatureSettingsProfile Members
        /// <summary>
        /// Name 
        /// </summary>
        public string Name
        {
            get { return (Properties.Resources.Standard_Name); }
        }
        /// <summary>
        /// Description 
        /// </summary>
        public string Description
        {
            get { return (Properties.Resources.Standard_Description); }
        }
        /// <see cref="IFeatureSettingsProfile.InitializeFeatureSettingValue"/>
        public bool? InitializeFeatureSettingValue(string stGroupId, string stFeatureId)
        {
            // The group is matched first, then the feature. For example, ("library-management",
            // "hide-system-libraries") enters the library switch and returns true. Matching is
            // case-sensitive, and a null group id matches nothing.
            switch(stGroupId)
            {
                case "device-management":
                    switch(stFeatureId)
                    {
                        case "enable-repository-dialog": return (false);
                        case "enable-simplified-device-handling": return (true);
                        case "enable-logicaldevices": return (false);
                    }
                    // An unknown feature in a known group breaks out to the null return.
                    break;
                case "language-model":
                    switch(stFeatureId)
                    {
                        case "support-extended-programming-features": return (false);
                    }
                    break;
                case "library-management":
                    switch (stFeatureId)
                    {
                        case "hide-system-libraries": return (true);
                        case "enable-repository-dialog": return (false);
                        case "enable-simplified-library-handling": return (true);
                    }
                    break;
                case "create-object":
                    switch (stFeatureId)
                    {
                        // Every object kind in this group is off for this profile.
                        case "data-server": return (false);
                        case "external-file": return (false);
                        case "image-pool": return (false);
                        case "network-variable-list": return (false);
                        case "recipe-manager": return (false);
                        case "text-list": return (false);
                        case "remote-targetvisualization": return (false);
                    }
                    break;
                case "visualization-styles":
                    switch (stFeatureId)
                    {
                        case "enable-simplified-visualization-styles-handling": return (true);
                        case "enable-repository-dialog": return (false);
                    }
                    break;
            }
            // Reached by any unlisted or null group or feature id, so the caller gets no value
            // from this profile rather than false.
            return (null);
        }
        /// <summary>
        /// Is this profile recommended? 
        /// </summary>
        public bool Recommended
        {
            // Fixed true, while ProfessionalFeatureSettingsProfile returns false.
            get { return (true); }
        }
        #endregion
    }
}
