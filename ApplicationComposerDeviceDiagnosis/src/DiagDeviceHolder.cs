/*
 * Wraps one DiagDevice and adds a list of sub-devices, so one object can act both as a device and
 * as a parent of others. Each device property forwards to the wrapped DiagDevice, which resolves
 * the device and its function block. The sub-device list starts empty and callers fill it through
 * SubDevices.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Composer;

namespace ApplicationComposerDeviceDiagnosis
{
    public class DiagDeviceHolder : IDiagDeviceHolder, IDiagDevice
    {
        DiagDevice m_DiagDevice;

        /// <summary>
        /// The same list instance is returned by SubDevices, so callers add children to it
        /// directly.
        /// </summary>
        IList<IDiagDevice> m_SubDevices = new List<IDiagDevice>();

        /// <summary>
        /// Constructor for a device wrapper
        /// </summary>
        /// <param name="devObj">the device object with an implicit diagnostic interface</param>
        /// <param name="args">our garg args</param>
        public DiagDeviceHolder(IDeviceObject2 devObj, DDGArgs args)
        {
            m_DiagDevice = new DiagDevice(devObj, args);
        }

        /// <summary>
        /// Constructor for a single device
        /// </summary>
        /// <param name="diagDevice">a diag device</param>
        public DiagDeviceHolder(DiagDevice diagDevice)
        {
            // Keeps the given instance rather than a copy, so setting FBArrayNumber here also
            // changes the passed DiagDevice.
            m_DiagDevice = diagDevice;
        }

        public IList<IDiagDevice> SubDevices
        {
            get { return m_SubDevices; }
        }

        public DiagFBType FBType
        {
            get { return m_DiagDevice.FBType; }
        }

        public IDeviceObject2 Device
        {
            get { return m_DiagDevice.Device; }
        }

        public string FBInstance
        {
            get { return m_DiagDevice.FBInstance; }
        }

        public string FBName
        {
            get { return m_DiagDevice.FBName; }
        }

        public int FBArrayNumber 
        {
            get
            {
                return m_DiagDevice.FBArrayNumber;
            }
            set
            {
                // Writes through to the wrapped device, which starts at -1 until a position is
                // set.
                m_DiagDevice.FBArrayNumber = value;
            }
        }
    }
}
