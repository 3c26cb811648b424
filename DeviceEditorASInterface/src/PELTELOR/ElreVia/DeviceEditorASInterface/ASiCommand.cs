/*
 * Sends four-byte command frames to an AS-Interface master over an online device by writing them
 * into a watched host parameter of the connector.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.VariableAccess;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    internal class ASiCommand
    {
        private IOnlineDevice2 onlineDevice = null;

        internal ASiCommand(IOnlineDevice2 onlineDevice)
        {
            this.onlineDevice = onlineDevice;
        }

        /// <summary>
        /// The frame holds command byte 0x05, the slave address, the parameter value and a trailing
        /// zero.
        /// </summary>
        internal void WriteParameter(IConnector5 con, byte address, byte parameter)
        {
            byte[] cmdBytes;
            cmdBytes = new byte[]
                {   0x05, 
                    address, 
                    parameter, 
                    0
                };
            SendCommand(con, cmdBytes);
        }

        /// <summary>
        /// Uses the same frame layout as WriteParameter, with command byte 0x14 followed by the old
        /// and new addresses.
        /// </summary>
        internal void ChangeSlaveAddress(IConnector5 con, byte oldAddress, byte newAddress)
        {
            byte[] cmdBytes;
            cmdBytes = new byte[]
                {   0x14, 
                    oldAddress, 
                    newAddress, 
                    0
                };
            SendCommand(con, cmdBytes);
        }

        /// <summary>
        /// Looks up host parameter 100. Only when it exists and can be watched does this create a
        /// watch, copy the bytes one by one into an object array as the prepared value, and pass
        /// the device's prepared references to WriteVariables. Otherwise nothing is sent and no
        /// error is raised.
        /// </summary>
        internal void SendCommand(IConnector5 con, byte[] cmdBytes)
        {
            IDataElement2 de = ((IConnector)con).HostParameterSet.GetParameter(100) as IDataElement2;
            if (de != null && de.CanWatch)
            {
                IOnlineVarRef ovr = de.CreateWatch();
                object[] bytes = new object[cmdBytes.Length];
                for (int i = 0; i < cmdBytes.Length; i++)
                {
                    bytes[i] = cmdBytes[i];                    
                }
                ovr.PreparedValue = bytes;
                onlineDevice.WriteVariables(onlineDevice.PreparedVarRefs);
            }
        }

    }
}
