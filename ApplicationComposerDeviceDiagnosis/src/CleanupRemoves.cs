/*
 * Collects object GUIDs through the constructor or Add and, when Clean is called, removes from the
 * primary project each of those objects that still exists.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Composer;
using PELTELOR.ElreVia.Utilities;

namespace ApplicationComposerDeviceDiagnosis
{
    [TypeGuid("{64388222-B3D8-4B59-9A82-14E10286B7E1}")]
    [StorageVersion("3.5.3.0")]
    public class CleanupRemoves : GenericObject2, ICleanupAction, IArchivable2
    {
        [StorageIgnorable]
        [StorageVersion("3.5.3.0")]
        [DefaultSerialization("Guids")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        private List<Guid> m_Guids = null;

        public CleanupRemoves()
        {
            m_Guids = new List<Guid>();
        }

        public CleanupRemoves(IEnumerable<Guid> guids)
        {
            m_Guids = new List<Guid>(guids);
        }

        #region ICleanupAction Members

        public void Add(Guid gd)
        {
            m_Guids.Add(gd);
        }

        /// <summary>
        /// Removes objects in the reverse of the order they were added, so the last one added goes
        /// first. GUIDs whose object no longer exists are skipped, which also covers duplicates.
        /// Nothing happens if there is no primary project, that is, a handle below zero.
        /// </summary>
        public void Clean()
        {
            int nProj = GH.PrimaryProjectHandle;
            if (nProj > -1)
            {
                foreach (Guid gd in m_Guids.Reversed())
                {
                    if (GH.OM.ExistsObject(nProj,gd))
                        GH.RemoveObject(nProj,gd);
                }
            }
        }

        #endregion
    }
}
