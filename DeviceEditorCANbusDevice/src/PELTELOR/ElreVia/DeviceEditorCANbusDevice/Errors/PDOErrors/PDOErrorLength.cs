using System;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
	/// <summary>
	/// The PDO has an invalid length.
	/// </summary>
	public class PDOErrorLength : PDOErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PDOErrorLength"/> class.
		/// </summary>
		/// <param name="nProjectHandle">the project where message was found</param>
		/// <param name="objectGuid">the device, which has been associated with message</param>
		/// <param name="pdo">the PDO to which the message is associated.</param>
		public PDOErrorLength(int nProjectHandle, Guid objectGuid ,PDOObject pdo) : base(nProjectHandle  ,objectGuid, pdo)
        {
        }

		/// <summary>
		/// Gets the object to which the message is associated.
		/// </summary>
		/// <value>The object.</value>
		public override IODObject AffectedObject
		{
			// The length error points at PDO.ComObj. A null PDO gives no object, so Position falls
			// back to 0.
			get { return PDO?.ComObj; }
		}

		/// <summary>
		/// See <see cref="IMessage"/>
		/// </summary>
		public override string Text
		{
			get
			{
                // Appends the length text to the common PDO heading from the base class.
                return base.Text + Strings.CompilePDOWrongLength;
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
