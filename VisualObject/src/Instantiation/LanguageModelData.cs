using System;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject.Instantiation
{
	/// <summary>
	/// Holds information for the subtrees of instance objects, i.e. the description of the instantiation 
    /// fb of the subtree and the guid of the GVL of the subtree
	/// </summary>
	[TypeGuid("{A1B9809B-F10A-46B8-8D9B-3FCB2CD6CB9C}")]
    [StorageVersion("3.3.0.0")]
    internal class LanguageModelData : GenericObject2
	{
		#region Fields

        /// <summary>
        /// The description of the visu registration fb, including the names of the
        /// encompassed visu instances
        /// </summary>
        [DefaultSerialization("InstFb")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private GenericFbDescription _descInstantiationFb;

        /// <summary>
        /// Guid of the GVL
        /// </summary>
        [DefaultSerialization("GuidGvl")]
        [DefaultDuplication(DuplicationMethod.Reference)]
        [StorageVersion("3.3.0.0")]
        private Guid _gdGvl;

		#endregion

		#region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public LanguageModelData()
        {
            // Each new instance gets its own registration FB description. There is no setter to
            // replace it later.
            this._descInstantiationFb = GenericFbDescription.CreateVisuRegisterDescription();
            // The GVL guid is fixed at construction and has no setter. It becomes the id of the
            // generated pou or of the dummy pou.
            this._gdGvl = Guid.NewGuid();
        }

		#endregion

		#region Properties

        /// <summary>
        /// Gets the description of the instantiation fb
        /// </summary>
        public GenericFbDescription InstanceDescription
        {
            get 
            { 
                return this._descInstantiationFb;
            }
        }

        /// <summary>
        /// Gets the guid of the GVL of the subtree
        /// </summary>
        public Guid GvlGuid
        {
            get 
            { 
                return this._gdGvl;
            }
        }

		#endregion
	}
}
