#region Using directives

using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Compression.Checksums;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualObject.Instantiation;

#endregion

namespace PELTELOR.ElreVia.VisualObject
{
    #region VisualizationClientsRef

    /// <summary>
    /// Standard implementation for <see cref="IVisualizationClientsReference"/>
    /// </summary>
    [TypeGuid("{2F44CE10-842F-4f1d-A1F3-68133A6E50B1}")]
    [StorageVersion("3.4.0.0")]
    public class VisualizationClientsReference : GenericObject2, IVisualizationClientsReference
    {
        /// <summary>
        /// Stores guids of client objects which are referencing the visualization. All guids must be unique
        /// with respect to the collection of guids in this array, and moreover they must be sorted.
        /// </summary>
        [DefaultSerialization("ClientGuids")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        protected Guid[] _clientObjectGuids;


        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public VisualizationClientsReference() 
        {
        }

        /// <summary>
        /// Constructor which accepts one guid only. The guid should not be Guid.Empty.
        /// </summary>
        /// <param name="clientObjectGuid">The clients guid.</param>
        public VisualizationClientsReference(Guid clientObjectGuid)
            : this(new Guid[]{clientObjectGuid})
        {
        }

        /// <summary>
        /// Constructor which accepts a guid array. The guids should be unique and sorted.
        /// </summary>
        /// <param name="clientObjectGuids">Array where the glids are stored.</param>
        /// <exception cref="ArgumentNullException"><paramref name="clientObjectGuids"/> is null</exception>
        protected VisualizationClientsReference(Guid[] clientObjectGuids)
        {
            if (clientObjectGuids == null)
            {
                throw new ArgumentNullException("clientObjectGuids");
            }

            // The array is stored as given, with no copy, sort or duplicate check. The caller must
            // keep it sorted and unique, because Equals and the checksum depend on its order.
            this._clientObjectGuids = clientObjectGuids;
        }

        #endregion

        #region IVisualizationClientsReference Members

        /// <summary>
        /// See <see cref="IVisualizationClientsReference.GetResultingName"/>
        /// </summary>
        /// <param name="nProjectHandle">See <see cref="IVisualizationClientsReference.GetResultingName"/></param>
        /// <returns>See <see cref="IVisualizationClientsReference.GetResultingName"/></returns>
        public string GetResultingName(int nProjectHandle)
        {
            List<string> stNames = new List<string>();
            // Guids that no longer exist in the project are skipped without error.
            foreach (Guid guid in _clientObjectGuids)
            {
                if (SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, guid))
                {
                    IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                    stNames.Add(mos.Name);
                }
            }

            if (stNames.Count == 0)
            {
                // null, not an empty string, is returned when none of the clients exist.
                return null;
            }

            // show alphabetically sorted
            stNames.Sort();

            // For clients named Beta and Alpha the result is "Alpha, Beta".
            return string.Join(", ", stNames.ToArray());
        }

        /// <summary>
        /// See <see cref="IVisualizationClientsReference.ClientObjectGuids"/>
        /// </summary>
        public Guid[] ClientObjectGuids
        {
            get
            {
                return this._clientObjectGuids;
            }
        }

        #endregion

        /// <summary>
        /// See <see cref="object.GetHashCode"/>
        /// </summary>
        public override int GetHashCode()
        {
            // XOR does not depend on order, so arrays that Equals treats as equal always hash
            // equal. Duplicate guids cancel out: {g, g} hashes to 2, the length hash alone.
            int result = _clientObjectGuids.Length.GetHashCode();
            foreach (Guid guid in _clientObjectGuids)
            {
                result ^= guid.GetHashCode();
            }
            return result;
        }

        /// <summary>
        /// See <see cref="object.Equals"/>
        /// </summary>
        public override bool Equals(object obj)
        {
            VisualizationClientsReference other = obj as VisualizationClientsReference;
            if (other == null)
            {
                return false;
            }

            // Elements are compared position by position, so two references holding the same guids
            // are equal only if both arrays are in the same order.
            if (this._clientObjectGuids.Length != other._clientObjectGuids.Length)
            {
                return false;
            }

            for (int i = 0; i < this._clientObjectGuids.Length; ++i)
            {
                if (this._clientObjectGuids[i] != other._clientObjectGuids[i])
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Calculates the client related checksum
        /// </summary>
        internal virtual long CalculateChecksum()
        {
            // same checksum algorithm as used in Client.cs (VisuId class)
            Crc32 crc32 = new Crc32();
            foreach (Guid guid in _clientObjectGuids)
            {
                // Each guid adds 16 bytes in array order, so the same set in another order gives a
                // different checksum. An empty array gives the CRC of no data.
                crc32.Update(guid.ToByteArray());
            }
            return crc32.Value;
        }

    }
    #endregion

#region VisualizationMainApplicationDownloadClientsReference

    /// <summary>
    /// Every instance of this type equals every other one, whatever guids it holds, so it can only
    /// act as a single dictionary key.
    /// </summary>
    [TypeGuid("{E559C373-06C0-4fb4-B835-72326B331748}")]
    [StorageVersion("3.4.0.0")]
    public class VisualizationMainApplicationDownloadClientsReference : VisualizationClientsReference
    {
        public VisualizationMainApplicationDownloadClientsReference()
        {
        }

        public VisualizationMainApplicationDownloadClientsReference(Guid[] clientObjectGuids) 
            : base(clientObjectGuids)
        {
        }

        #region Overrides

        /// <summary>
        /// See <see cref="System.Object.GetHashCode"/>
        /// </summary>
        public override int GetHashCode()
        {
            // The hash depends only on the type, matching Equals, which ignores the guids.
            // CalculateChecksum is not overridden, so the guids still affect the checksum.
            return this.GetType().GetHashCode();
        }

        /// <summary>
        /// See <see cref="System.Object.Equals"/>
        /// </summary>
        public override bool Equals(object obj)
        {
            VisualizationMainApplicationDownloadClientsReference other =
                obj as VisualizationMainApplicationDownloadClientsReference;
            
            return other != null;
        }

        #endregion

    }
    #endregion

}
