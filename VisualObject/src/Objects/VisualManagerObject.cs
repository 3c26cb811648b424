/*
 * Defines the stored visualisation manager object, whose only state is its view settings.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The visualisation manager object; at most one below an application (ManagerCommon).</summary>
    [TypeGuid("{4D3FDB8F-AB50-4c35-9D3A-D4BB9BB9A628}")]
    [StorageVersion("3.3.0.0")]
    public class VisualManagerObject : GenericObject2, IVisualManagerObject2
    {
        /// <summary>
        /// Stored under the key "ViewSettings" and copied deeply on duplication, so a copied
        /// manager gets its own settings; the initializer gives each new manager default settings.
        /// </summary>
        [DefaultSerialization("ViewSettings")]
        [DefaultDuplication(DuplicationMethod.Deep)]
        [StorageVersion("3.3.0.0")]
        private VisualManagerViewSettings _viewSettings = new VisualManagerViewSettings();

        public static Guid TypeGuid
        {
            get { return Guids.VisualManagerObject; }
        }

        public IVisualManagerViewSettings ViewSettings
        {
            get { return _viewSettings; }
        }
    }
}
