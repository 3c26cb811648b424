using System;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary
{
	/// <summary>
	/// Enumeration of all existing conflict types
	/// </summary>
    public enum Conflicts : int
	{
        /// <summary>
        /// Another object with this index already exists
        /// </summary>
        DUPLICATE_OBJECT = 0,

		/// <summary>
		/// Deletion of this object would cause, that it's
		/// subobjects are deleted too. The user must be asked
		/// before this deletion shoud be executed.
		/// </summary>
		SUBOBJECTS_DELETE_REQUEST = 1,

		/// <summary>
		/// Object has an invalid value
		/// </summary>
		INVALID_VALUE = 2,

		/// <summary>
		/// This object already owns an ioChannelDefinition and can only be assigned
		/// to one ioChannel. ioChannel of this object would be overwritten if
		/// the user confirms this dialog.
		/// </summary>
		IORANGE_OBJECT = 3,

		/// <summary>
		/// This object already owns an SDODefinition and can only be assigned
		/// to one SDOChannel.
		/// </summary>
		SDORANGE_OBJECT = 4,

		/// <summary>
		/// This object is a mandatory object and can't be changed.
		/// </summary>
		MANDATORY_OBJECT = 5,
		
		/// <summary>
		/// A mapped object has been deleted previously and there are still unresolved mappings.
		/// </summary>
		MISSING_MAPPED_OBJECTS = 6
    }
}
