/*
 * Serves as the base for visualization instantiation entries. Each entry pairs the identification
 * of one visualization with its own client behaviour map, and behaviour reads and writes are
 * passed on to that map. The parameterless constructor is meant for deserialization and leaves the
 * identification null until the stored value is read back, while the other constructor rejects
 * null. Internal code reaches the map itself through GetClientsBehaviour to list clients, remove
 * them or build a checksum.
 */
using System;

using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject.Instantiation;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Each entry creates its own empty behaviour map at construction, so entries never share
    /// client settings unless one is assigned later.
    /// </summary>
    [TypeGuid("{ACCD481B-455C-4B2A-BA58-84903D8899E2}")]
    [StorageVersion("3.4.0.0")]
    public abstract class VisualizationInstantiationEntryBase
        : GenericObject2, IVisualizationClientInstantiationEntryBase
    {
        #region Fields

        /// <summary>
        /// The visualization of this mapping.
        /// </summary>
        [DefaultSerialization("VisuId")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        protected IVisualObjectIdentification _objectIdent;

        /// <summary>
        /// Stores the instantiation behaviour for clients
        /// </summary>
        [DefaultSerialization("Behaviour")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        protected VisualizationInstantiationClientBehaviour _clientsBehaviour = 
            new VisualizationInstantiationClientBehaviour();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        protected VisualizationInstantiationEntryBase()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="identification">The visu identification.</param>
        /// <exception cref="ArgumentNullException"><paramref name="identification"/> is null</exception>
        protected VisualizationInstantiationEntryBase(IVisualObjectIdentification identification)
        {
            // This check keeps Visualization non-null for entries that are built in code.
            if (identification == null)
            {
                throw new ArgumentNullException("identification");
            }

            // The identification is stored as given, so later changes to it show up in this entry,
            // unless it is read only.
            this._objectIdent = identification;
        }

        #endregion

        #region IVisualizationClientInstanceMappingBase Members

        /// <summary>
        /// See <see cref="IVisualizationClientInstantiationEntryBase.Visualization"/>
        /// </summary>
        public IVisualObjectIdentification Visualization
        {
            get
            {
                return this._objectIdent;
            }
        }

        /// <summary>
        /// See <see cref="IVisualizationClientInstantiationEntryBase.GetBehaviourForClient"/>
        /// </summary>
        /// <param name="client">See <see cref="IVisualizationClientInstantiationEntryBase.GetBehaviourForClient"/></param>
        /// <returns><see cref="IVisualizationClientInstantiationEntryBase.GetBehaviourForClient"/></returns>
        /// <exception cref="ArgumentNullException"><paramref name="client"/> is null</exception>
        public VisualizationClientInstantiationBehaviour GetBehaviourForClient(IVisualizationClientsReference client)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            // Clients that have no entry come back from the map as None.
            return this._clientsBehaviour.GetBehaviourByClient(client);
        }

        /// <summary>
        /// See <see cref="IVisualizationClientInstantiationEntryBase.SetBehaviourForClient"/>
        /// </summary>
        /// <param name="client">See <see cref="IVisualizationClientInstantiationEntryBase.SetBehaviourForClient"/></param>
        /// <param name="behaviour">See <see cref="IVisualizationClientInstantiationEntryBase.SetBehaviourForClient"/></param>
        /// <exception cref="ArgumentNullException"><paramref name="client"/> is null</exception>
        public void SetBehaviourForClient(
            IVisualizationClientsReference client, 
            VisualizationClientInstantiationBehaviour behaviour)
        {
            // This check repeats the one in the map so that the exception names "client" rather
            // than "clientsRef".
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }

            this._clientsBehaviour.SetBehaviourByClient(client, behaviour);
        }

        /// <summary>
        /// Returns the live map, not a copy, so changes made through it, such as RemoveClient, act
        /// on this entry and on its checksum.
        /// </summary>
        internal VisualizationInstantiationClientBehaviour GetClientsBehaviour()
        {
            return _clientsBehaviour;
        }

        #endregion

    }
}
