using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Keeps view settings per chart under the user project root, with one sub key for each chart
    /// guid.
    /// </summary>
    internal abstract class OptionsEditorView
    {
        /// <summary>
        /// The key, i.e. the ini file section, for the options of the editor view.
        /// </summary>
        public static readonly String SUB_KEY = "{6C1303D4-057D-44B9-A260-B46562675D4E}";
        /// <summary>
        /// Returns the option key of the editor view.
        /// </summary>
        private static IOptionKey OptionKey
        {
            get
            {
                return SystemInstances.OptionStorage.GetRootKey(OptionRoot.UserProject).CreateSubKey(SUB_KEY);
            }
        }

        /// <summary>
        /// Returns the option key of the objct with the given guid
        /// </summary>
        /// <returns>returns option key</returns>
        private static IOptionKey GetOptionKeyObjectGuid( String stGuid)
        {
            // Creates the chart's sub key when it does not exist yet, so even a plain read leaves
            // an empty entry behind. This means it appears in GetAllEditorViews.
            return OptionKey.CreateSubKey( stGuid );
        }

        /// <summary>
        /// Reads the zoom factor of the subkey.
        /// </summary>
        /// <param name="guid">guid of opened pou</param>
        /// <returns> The zoom factor.</returns>
        public static Single GetZoomFactor(Guid guid)
        {
            // The default format of Guid.ToString(), e.g. "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx",
            // is the sub key name that Guid.Parse turns back into the guid in GetAllEditorViews.
            String  stGuid  = guid.ToString();
            Single  fReturn = 1f;

            // A chart with no stored zoom, or one not stored as Single, opens at factor 1.
            if (GetOptionKeyObjectGuid(stGuid).HasValue(ZOOM_FACTOR, typeof(Single)))
                return (Single)GetOptionKeyObjectGuid(stGuid)[ZOOM_FACTOR];

            return fReturn;
        }

        /// <summary>
        /// Sets the zoom factor of the subkey.
        /// </summary>
        /// <param name="guid">guid of opened pou</param>
        /// <param name="fZoomFactor">The new zoom factor.</param>
        /// <returns>
        /// void
        /// </returns>
        public static void SetZoomFactor(Guid guid, Single fZoomFactor)
        {
            String stGuid = guid.ToString();

            GetOptionKeyObjectGuid(stGuid)[ZOOM_FACTOR] = fZoomFactor;
        }

        /// <summary>
        /// Name for the zoom factor value.
        /// </summary>
        private static readonly String ZOOM_FACTOR = "ZoomFactor"; 
       
        /// <summary>
        /// Removes the guid from the section.
        /// </summary>
        /// <param name="stGuid">The name of SubSection e.g. guid.ToString().</param>
        public static void RemoveObject( Guid stGuid )
        {
            // Drops every value stored for that chart, not only the zoom factor.
            OptionKey.DeleteSubKey(stGuid.ToString());
        }

        /// <summary>
        /// Returns all stored Editor Views
        /// </summary>
        public static Guid[] GetAllEditorViews {
            get {
                String[] names = OptionKey.SubKeyNames;
                if( names.Any() )
                    return names.Select(stGuid => Guid.Parse(stGuid)).ToArray();
                return new Guid[0];
            }
            
        }
        

    }
}
