using System;

using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
	/// <summary>
	/// Summary description for ConfigHelper.
	/// </summary>
	public partial class ConfigHelper
	{
		/// <summary>
		/// Checks if the device is a CANOpen local device.
		/// </summary>
		/// <param name="iProjectHandle">The current Project Handle</param>
		/// <param name="ObjectGuid">The guid identifier of the device</param>
		/// <returns>True if it is a CANopen device false otherwise</returns>
		/// <remarks>No side effects in this method.</remarks>
		public static bool IsCANOpenDevice(int iProjectHandle, Guid ObjectGuid)
		{
			// Any exception while inspecting the object is treated as not a CANopen device.
			try
			{
				if ( !APEnvironment.ObjectMgr.ExistsObject(iProjectHandle, ObjectGuid) )
					return false;
				
				IMetaObjectStub mo = APEnvironment.ObjectMgr.GetMetaObjectStub(iProjectHandle, ObjectGuid);
				if ( !typeof(IDeviceObject).IsAssignableFrom(mo.ObjectType) )
					return false;

				// Slot devices must be loaded to read their identification; other objects are
				// judged from meta object properties without loading.
				if (typeof(ISlotDeviceObject).IsAssignableFrom(mo.ObjectType))
				{
					IDeviceObject dev = DeviceHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(iProjectHandle, ObjectGuid));
					return dev != null && dev.DeviceIdentification.Type == CANConstants.CAN_LOCALDEVICE_MODULETYPE;
				}
				else
				{
					// The first device property with an identification, or the first explicit
					// connector property, decides the result.
					foreach (IObjectProperty property in mo.Properties)
					{
						if (property is IDeviceProperty)
						{
							IDeviceProperty devprop = property as IDeviceProperty;
							if (devprop.DeviceIdentification != null)
							{
								return devprop.DeviceIdentification.Type == CANConstants.CAN_LOCALDEVICE_MODULETYPE;
							}
						}
						if (property is IExplicitConProperty)
						{
							return (property as IExplicitConProperty).ModuleType == CANConstants.CAN_LOCALDEVICE_MODULETYPE;
						}
					}
				}
			}
			catch // not every object has a devicetype
			{
			}
			return false;
		}


		/// <summary>
		/// Get the connector of the CAN device
		/// </summary>
		/// <param name="device"></param>
		/// <returns></returns>
		public static IConnector GetCANDeviceConnector(IDeviceObject device)
		  {
		    // Returns the first plug connector of the local device module type, or null.
		    IConnector result = null;

		    if (device != null && device.Connectors != null)
		    {
		      foreach (IConnector connector in device.Connectors)
		      {
		        if (IsCANDeviceConnector(connector))
		        {
		          result = connector;
		          break;
		        }
		      }
		    }
		    return result;
		  }


        public static IConnector GetCANDeviceSafetyConnector(IDeviceObject device)
        {
            // Returns the first jack connector of the safety module type, or null.
            IConnector result = null;

            if (device != null && device.Connectors != null)
            {
                foreach (IConnector connector in device.Connectors)
                {
                    if (IsCANDeviceSafetyConnector(connector))
                    {
                        result = connector;
                        break;
                    }
                }
            }
            return result;
        }


		  /// <summary>
		  /// checks if connector is the CAN local device connector
		  /// </summary>
		  /// <param name="con">connector</param>
		  /// <returns>true if connectors module type is CAN_LOCALDEVICE_MODULETYPE</returns>
		  public static bool IsCANDeviceConnector(IConnector con)
		  {
		    // The connector role matters: the local device connector is a plug, the safety one a
		    // jack.
		    return (con.ModuleType == CANConstants.CAN_LOCALDEVICE_MODULETYPE && con.ConnectorRole == ConnectorRole.Child);
		  }
          
        /// <summary>
          /// checks if connector is the CAN safety device connector
          /// </summary>
          /// <param name="con">connector</param>
          /// <returns>true if connectors module type is CANOPENSAFETYDEVICE_MODULETYPE</returns>
        public static bool IsCANDeviceSafetyConnector(IConnector con)
        {
		        return (con.ModuleType == Safety.CANopenSafetyConstants.CANOPENSAFETYDEVICE_MODULETYPE && con.ConnectorRole == ConnectorRole.Parent);
        }

		  /// <summary>
		  /// convert datatype string to CAN datatype and min/max values
		  /// </summary>
		  /// <param name="stDatatype">datatype string</param>
		  /// <param name="typeClass">CAN datatype</param>
		  /// <param name="ulMinimum">minimum value</param>
		  /// <param name="ulMaximum">maximum value</param>
		/// <summary>
		/// The PDO mappings of the old simple slave's I/O ranges, built as the first configuration
		/// builds them with all its PDOs enabled.
		/// </summary>
		internal static bool CreatePDOMapping(CANSlaveParams slaveparams, out System.Collections.ArrayList arTxPdo, out System.Collections.ArrayList arRxPdo)
		{
			CANSlaveParameter parameter = new CANSlaveParameter(null);
			parameter.IoRangeMgr.IoRanges = slaveparams.liIoRange;
			return OldImplementation.ConfigHelperSimpleSlave.CreatePDOMapping(true, parameter, out arTxPdo, out arRxPdo);
		}

		  internal static void GetDataType(string stDatatype, out DataTypes typeClass, out ulong ulMinimum, out ulong ulMaximum)
		  {
		    // Default- Wert damit der Compiler zufrieden ist
		    typeClass = DataTypes.INTEGER16;

		    // An unknown type keeps INTEGER16 with both limits 0.
		    TypeClass dt = Safety.CompilerHelper.GetClassDataType(stDatatype);
		    ulMinimum = ulMaximum = 0;

			switch (dt)
			{
				case TypeClass.Int:
					typeClass = DataTypes.INTEGER16;
					Int64 tempMin = -32768;
					// Signed minimums are stored as the two's complement bit pattern of the type
					// width, e.g. -32768 becomes 0x8000 = 32768.
					ulMinimum = (ulong)(tempMin & 0xFFFF);
					ulMaximum = 32767;
					break;
			  case TypeClass.UInt:
					typeClass = DataTypes.UNSIGNED16;
					ulMinimum = 0;
					ulMaximum = 65535;
					break;
			  case TypeClass.SInt:
					typeClass = DataTypes.INTEGER8;
					Int64 temp = -128;
					// -128 masked to 8 bits gives 0x80 = 128.
					ulMinimum = (ulong)(temp & 0xFF);
					ulMaximum = 127;
					break;
			  case TypeClass.USInt:
					typeClass = DataTypes.UNSIGNED8;
					ulMinimum = 0;
					ulMaximum = 255;
					break;
			  case TypeClass.DInt:
					typeClass = DataTypes.INTEGER32;
					Int64 Temp = -2147483648;
					// 32 and 64 bit minimums are cast unmasked, so -2147483648 becomes
					// 0xFFFFFFFF80000000, sign extended to 64 bits.
					ulMinimum = (ulong)(Temp);
					ulMaximum = 2147483647;
					break;
			  case TypeClass.UDInt:
					typeClass = DataTypes.UNSIGNED32;
					ulMinimum = 0;
					ulMaximum = 4294967295;
					break;
			  case TypeClass.LInt:
					typeClass = DataTypes.INTEGER64;
					Int64 Temp1 = -9223372036854775808;
					ulMinimum = (ulong)(Temp1);
					ulMaximum = 9223372036854775807; 
					break;
			  case TypeClass.ULInt:
					typeClass = DataTypes.UNSIGNED64;
					ulMinimum = 0;
					ulMaximum = 18446744073709551615; 
					break;
			  case TypeClass.Real:
					typeClass = DataTypes.REAL32;

					// Real types take integer limits of the same width, not floating point limits.
					Int64 Temp2 = -2147483648;
					ulMinimum = (ulong)(Temp2);
					ulMaximum = 2147483647;
					break;
			  case TypeClass.LReal:
					typeClass = DataTypes.REAL64;

					Int64 Temp3 = -9223372036854775808;
					ulMinimum = (ulong)(Temp3);
					ulMaximum = 9223372036854775807; 
					break;
			}
		  }
	}
}
