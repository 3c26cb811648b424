using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject.Instantiation;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
    /// <summary>
    /// See <see cref="IVisualObjectIdentification"/>
    /// </summary>
    [TypeGuid("{393E8279-4352-49C8-BC4C-3007620081DA}")]
    [StorageVersion("3.3.0.0")]
    public class VisualObjectIdentification : GenericObject2, IVisualObjectIdentification
    {
        #region Fields

        /// <summary>
        /// Stores the guid of the visu meta object
        /// </summary>
        [DefaultSerialization("ObjectGuid")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private Guid _gdObject;

        /// <summary>
        /// Determines whether the value is frozen (i.e. immutable) or not
        /// </summary>
        [DefaultSerialization("ReadOnly")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.4.0.0")]
        [StorageDefaultValue(false)]
        private bool _bReadOnly;

        /// <summary>
        /// Stores the display name of the library the visu meta object belongs to
        /// </summary>
        [DefaultSerialization("LibDispName")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private string _stLibName = String.Empty;

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public VisualObjectIdentification()
        {
        }

        #endregion

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public VisualObjectIdentification(IMetaObjectStub mos, bool bReadOnly)
        {
            // A stub is required, because both the project and the guid are taken from it.
            if (mos == null)
            {
                throw new ArgumentNullException("mos");
            }
            
            IProject project = SystemInstances.Engine.Projects.GetProjectByHandle(mos.ProjectHandle);
            if (project == null)
            {
                // The handle must resolve to a loaded project, otherwise the library name cannot
                // be determined.
                throw new InvalidOperationException(
                    string.Format("Invalid Project handle {0} referenced", mos.ProjectHandle));
            }

            // The project id is stored only for library projects. A visual in an ordinary project
            // keeps an empty library name, which is how lookups tell the two apart.
            this._stLibName = project.Library ? project.Id : String.Empty;
            this._gdObject = mos.ObjectGuid;
            // A read-only identification rejects later changes through LibraryDisplayName,
            // ObjectGuid and Clear.
            this._bReadOnly = bReadOnly;
        }

        #endregion

        #region IVisualObjectIdentification Members

        /// <summary>
        /// See <see cref="IVisualObjectIdentification.LibraryDisplayName"/>
        /// </summary>
        /// <exception cref="InvalidOperationException">This identification is read only</exception>
        public string LibraryDisplayName 
        {
            get
            {
                return this._stLibName;
            }
            set
            {
                // The null check runs before the read-only check, so null always throws
                // ArgumentNullException, even on a read-only instance.
                if (value == null)
                {
                    throw new ArgumentNullException("LibraryDisplayName");
                }

                if (_bReadOnly)
                {
                    throw new InvalidOperationException("This identification must not be altered");
                }

                this._stLibName = value;
            }
        }

        /// <summary>
        /// See <see cref="IVisualObjectIdentification.ObjectGuid"/>
        /// </summary>
        /// <exception cref="InvalidOperationException">This identificatio is read only</exception>
        public Guid ObjectGuid
        {
            get
            {
                return this._gdObject;
            }
            set
            {
                // Guid.Empty is accepted here. It marks "no visual referenced" for the instance
                // object.
                if (_bReadOnly)
                {
                    throw new InvalidOperationException("This identification must not be altered");
                }

                this._gdObject = value;
            }
        }

        /// <summary>
        /// See <see cref="IVisualObjectIdentification.Clear"/>
        /// </summary>
        /// <exception cref="InvalidOperationException">This identification is read only</exception>
        public void Clear()
        {
            if (_bReadOnly)
            {
                throw new InvalidOperationException("This identification must not be altered");
            }

            // After Clear the instance matches one built with the parameterless constructor: empty
            // guid and empty library name.
            this._gdObject = Guid.Empty;
            this._stLibName = String.Empty;
        }

        #endregion
    }
}
