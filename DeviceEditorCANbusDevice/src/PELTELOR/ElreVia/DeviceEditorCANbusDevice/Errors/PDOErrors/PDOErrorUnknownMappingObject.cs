using System;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
	/// <summary>
    /// The referenced mapping object can not be found in the OD.
	/// </summary>
	public class PDOErrorUnknownMappingObject : PDOErrorBase
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="PDOErrorUnknownMappingObject"/> class.
		/// </summary>
		/// <param name="nProjectHandle">the project where message was found</param>
		/// <param name="objectGuid">the device, which has been associated with message</param>
		/// <param name="pdo">the PDO to which the message is associated.</param>
		/// <param name="mapping">the mapping which references the unknown object</param>
		public PDOErrorUnknownMappingObject(int nProjectHandle, Guid objectGuid, PDOObject pdo, PDOMappingEntry mapping) : base(nProjectHandle, objectGuid, pdo)
        {
            this.Mapping = mapping;
        }

		/// <summary>
		/// Gets or sets the mapping object to which the message is associated.
		/// </summary>
		/// <value>The mapping entry.</value>
		public PDOMappingEntry Mapping
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the object to which the message is associated.
		/// </summary>
		/// <value>The object.</value>
		public override IODObject AffectedObject
		{
			// A null mapping is tolerated here, so Position falls back to 0. Text does not
			// tolerate it.
			get { return Mapping?.PDOMappingObj; }
		}

		/// <summary>
		/// See <see cref="IMessage"/>
		/// </summary>
		public override string Text
		{
			get
			{
				string _ = base.Text;
				// Mapping and its PDOMappingObj must not be null. The text names the mapped index
				// and subindex first, then the index and subindex of the mapping object that
				// references them.
				return base.Text + string.Format(Strings.CompilePDOUnkownMappingObject, Mapping.uiMappedIndex, Mapping.byMappedSubIdx, Mapping.PDOMappingObj.Index, Mapping.PDOMappingObj.SubIndex);
			}
		}

		/// <summary>
		/// See <see cref="IMessage"/>
		/// </summary>
		public override Severity Severity
		{
			get { return Severity.Error; }
		}
    }
}
