using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject.Instantiation;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// Represents a visualisation instantiation entry which is mapped <i>explicitly</i> to clients.
    /// </summary>
    [TypeGuid("{28102C5E-89A3-48b7-8C0C-C747111B6AB8}")]
    [StorageVersion("3.4.0.0")]
    public class VisualizationInstantiationExplicitEntry 
        : VisualizationInstantiationEntryBase, IVisualizationClientInstantiationExplicitEntry
    {
        #region Fields

        /// <summary>
        /// Id of the explicit mapping
        /// </summary>
        [DefaultSerialization("Id")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        private long _id;

        #endregion
       
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public VisualizationInstantiationExplicitEntry()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal VisualizationInstantiationExplicitEntry(long id, IVisualObjectIdentification identification)
            : base(identification)
        {
            // The id is stored without any range or uniqueness check. The overload taking a stub
            // passes a read-only identification, so the visual it points at cannot be changed
            // later.
            this._id = id;
        }

        /// <summary>
        /// Constructor (for product category compatibility)
        /// </summary>
        internal VisualizationInstantiationExplicitEntry(long id, IMetaObjectStub mos)
            : this(id, new VisualObjectIdentification(mos, true))
        {
        }

        #endregion

        #region IVisualizationClientInstanceMapping Members

        /// <summary>
        /// See <see cref="IVisualizationClientInstantiationExplicitEntry.Id"/>
        /// </summary>
        public long Id
        {
            get
            {
                // There is no setter. The id is fixed by the constructor or by deserialization.
                return this._id;
            }
        }

        #endregion


    }
}
