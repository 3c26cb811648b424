/*
 * Stores, for each group of visualization clients, how a visualization is instantiated for that
 * group, saves this map under the name "Data" and reduces it to a CRC-32 checksum. Callers write
 * entries with SetBehaviourByClient, read them with GetBehaviourByClient, which falls back to
 * None, and drop them with RemoveClient. ContainedClients and CalculateChecksum both walk the same
 * map.
 */
using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.Compression.Checksums;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.VisualObject.Instantiation;

namespace PELTELOR.ElreVia.VisualObject
{
    [TypeGuid("{05F24A1D-3AE6-4a1f-B981-AF176AA64FD0}")]
    [StorageVersion("3.4.0.0")]
    public class VisualizationInstantiationClientBehaviour : PELTELOR.ElreVia.Core.Objects.GenericObject2
    {
        // Map clients to behaviour
        [DefaultSerialization("Data")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        Dictionary<IVisualizationClientsReference, VisualizationClientInstantiationBehaviour> 
            _dictClients2Behaviour = new Dictionary<IVisualizationClientsReference,VisualizationClientInstantiationBehaviour>();

        /// <summary>
        /// See <see cref="GenericObject2.GetGenericCollectionSerializationMode"/>
        /// </summary>
        public override GenericCollectionSerializationMode? GetGenericCollectionSerializationMode(string valueName, IArchiveVersionInfo info, bool forceLegacy, IArchiveReporter reporter)
        {
            // Only the "Data" collection, the client map, can switch to legacy mode; every other
            // value goes straight to the base rule.
            if (IsCompatibilitySerializationMember(valueName))
            {
                if (forceLegacy || IsCompatibilitySerializationVersion(info))
                {
                    return GenericCollectionSerializationMode.LegacySerialization;
                }
            }
            return base.GetGenericCollectionSerializationMode(valueName, info, forceLegacy, reporter);
        }

        private bool IsCompatibilitySerializationMember(string valueName)
        {
            // compatibility serialization mode needed for _dictClients2Behaviour
            return valueName == "Data";
        }

        private bool IsCompatibilitySerializationVersion(IArchiveVersionInfo info)
        {
            // A null version info counts as current, so without forceLegacy the base rule decides.
            return info != null && (Version)info.GetTargetVersion(this) < new Version(3,5,1,0);
        }

        #region Methods

        public void SetBehaviourByClient(IVisualizationClientsReference clientsRef, VisualizationClientInstantiationBehaviour behaviour)
        {
            if (clientsRef == null)
            {
                throw new ArgumentNullException("clientsRef");
            }

            // Keys match through the reference's own Equals and GetHashCode, so an equal reference
            // replaces the stored behaviour instead of adding a second entry; a client stored with
            // None still appears in ContainedClients.
            _dictClients2Behaviour[clientsRef] = behaviour;
        }

        public VisualizationClientInstantiationBehaviour GetBehaviourByClient(IVisualizationClientsReference clientsRef)
        {
            if (clientsRef == null)
            {
                throw new ArgumentNullException("clientsRef");
            }

            // A client with no entry reports None, the same as a client stored with None.
            if (_dictClients2Behaviour.TryGetValue(clientsRef, out VisualizationClientInstantiationBehaviour behaviour))
            {
                return behaviour;
            }

            // default: no explicit instantiation
            return VisualizationClientInstantiationBehaviour.None;
        }

        internal void RemoveClient(IVisualizationClientsReference clientsRef)
        {
            if (clientsRef == null)
            {
                throw new ArgumentNullException("clientsRef");
            }

            // Removing a client that is not in the map changes nothing.
            _dictClients2Behaviour.Remove(clientsRef);
        }

        internal IVisualizationClientsReference[] ContainedClients
        {
            get
            {
                // Builds a new array on each call, so callers can change it without touching the
                // map; its order is the dictionary's, not sorted.
                IVisualizationClientsReference[] result =
                    new IVisualizationClientsReference[this._dictClients2Behaviour.Count];

                _dictClients2Behaviour.Keys.CopyTo(result, 0);

                return result;
            }
        }

        #endregion

        #region Checksums

        internal long CalculateChecksum()
        {
            // Dictionary order is not fixed, so the keys are sorted first; equal contents then
            // always give the same checksum.
            Crc32 crc32 = new Crc32();
            // need deterministic order
            ICollection<VisualizationClientsReference> clientRefs =
                InstantiationUtils.GetSortedClientsList(this._dictClients2Behaviour.Keys);

            // Each client adds the 8 bytes of its own long checksum and then the 4 bytes of its
            // behaviour as an int, so two clients feed 24 bytes.
            foreach (VisualizationClientsReference clientRef in clientRefs)
            {
                // update crc32 with checksum of client
                crc32.Update(BitConverter.GetBytes(clientRef.CalculateChecksum()));

                VisualizationClientInstantiationBehaviour clientBehaviour = GetBehaviourByClient(clientRef);

                // update crc32 with int value of behaviour
                byte[] behaviourBytes = BitConverter.GetBytes((int)clientBehaviour);
                crc32.Update(behaviourBytes);
            }
            // An empty map returns the value of a fresh Crc32 that was given no input.
            return crc32.Value;
        }

        #endregion

    }
}
