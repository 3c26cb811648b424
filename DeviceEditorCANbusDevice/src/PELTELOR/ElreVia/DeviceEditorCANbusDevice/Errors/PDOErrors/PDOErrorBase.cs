using System;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Errors.PDOErrors
{
	/// <summary>
	/// Base class for all PDO message.
	/// </summary>
	public abstract class PDOErrorBase : CANErrorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PDOErrorBase"/> class.
		/// </summary>
		/// <param name="nProjectHandle">the project where message was found</param>
		/// <param name="objectGuid">the device, which has been associated with message</param>
		/// <param name="pdo">the PDO to which the message is associated.</param>
		public PDOErrorBase(int nProjectHandle, Guid objectGuid, PDOObject pdo) : base(nProjectHandle, objectGuid)
        {
            this.PDO = pdo;
        }	

		/// <summary>
		/// Gets or sets the PDO to which the message is associated.
		/// </summary>
		/// <value>The PDO.</value>
		public PDOObject PDO
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the object to which the message is associated.
		/// </summary>
		/// <value>The object.</value>
		public virtual IODObject AffectedObject
		{
			get { return null; }
		}

		/// <summary>
		/// See <see cref="IMessage"/>
		/// </summary>
		public override string Text
		{
			get
			{
				// If the device can no longer be found, the heading uses the unknown-device name
				// instead of failing.
				IMetaObjectStub device = APEnvironment.ObjectMgr.GetMetaObjectStub( ProjectHandle , ObjectGuid );
				string devName = Strings.UnknownDevice;
				if( device != null ) { devName = device.Name; }
				// PDO must not be null here. The heading is formatted with the device name and the
				// PDO index.
				return string.Format( Strings.CompilePDOHead, devName, PDO.uiIndex );
			}
		}

		/// <summary>
		/// Gets the position of the message be displayed.
		/// </summary>
		/// <value>The position.</value>
		public override long Position
		{
			get
			{
				// Without an affected object the message keeps the base position 0 and points to
				// no entry on the PDO page.
				if ( AffectedObject != null )
				{
					return PDOPage.CalculatePagePosition( AffectedObject );
				}
				return base.Position;
			}
		}
    }
}
