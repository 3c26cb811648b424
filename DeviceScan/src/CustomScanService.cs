/*
 * Answers scan requests in one of two ways. A simulated bus kept in the device's parameters
 * answers directly; a device without one is served by a service call to the online device of the
 * topmost object above it. Connect picks the mode and must come before OpenScanService.
 * ParseScanResult turns a reply into scan connectors, mapping simulated tags directly and
 * splitting a controller's tag 2 data into parameter records. Disconnect, also run by Dispose,
 * ends the shared online connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The scan service: asks the connected device for the modules on the bus of one of its
    /// connectors; the reply holds a tag per module (its parameter id and data). A device without a
    /// simulated bus is asked through the controller that it stands below (its online device): service
    /// group 0x2D, command 1, tag 1 the module type of the bus (2 bytes); the answer tag 1 the result
    /// (0 done), then a tag 2 per device found: its parameters, each its id (2 bytes), length (2 bytes)
    /// and data.
    /// </summary>
    [TypeGuid("{2E8B6D14-9C3A-4F57-B1E0-6A4D8C2F7B93}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceScan.ICustomScanService")]
    public class CustomScanService : ICustomScanService
    {
        /// <summary>
        /// Service group of the scan on the controller; the command sent with it is 1.
        /// </summary>
        private const long ScanGroup = 0x2D;
        /// <summary>
        /// Tag 1 carries the module type in the request and the result code in the reply; each tag
        /// 2 carries one found device.
        /// </summary>
        private const int TagResult = 1, TagDevice = 2;

        /// <summary>
        /// Set only when the root device itself has a simulated bus.
        /// </summary>
        private IDeviceObject _device;

        /// <summary>
        /// The online device of the top object, connected shared with this service as the user.
        /// </summary>
        private IOnlineDevice3 _onlineDevice;

        public bool Connect(IDeviceObject rootDevice)
        {
            // When SimulatedBus.Find returns a bus for -1, the root device itself answers scans.
            _device = SimulatedBus.Find(rootDevice, -1) != null ? rootDevice : null;
            if (_device == null && rootDevice != null)
            {
                // Walks up parent links to the object whose parent GUID is empty and asks for that
                // object's online device.
                IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(rootDevice.MetaObject.ProjectHandle, rootDevice.MetaObject.ObjectGuid);
                while (stub.ParentObjectGuid != Guid.Empty)
                    stub = SystemInstances.ObjectMgr.GetMetaObjectStub(stub.ProjectHandle, stub.ParentObjectGuid);
                // An online device that is not an IOnlineDevice3 becomes null here, and Connect
                // then returns false unless a simulated bus was found.
                _onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(stub.ObjectGuid) as IOnlineDevice3;
                _onlineDevice?.SharedConnect(this);
            }
            return _device != null || _onlineDevice != null;
        }

        public IServiceReader OpenScanService(UInt16 moduleType)
        {
            // The controller path is taken whenever an online device is held, before any simulated
            // bus is looked at.
            if (_onlineDevice != null)
            {
                ITaggedServiceWriter request = _onlineDevice.CreateService(ScanGroup, 1);
                // The UInt16 module type is written into tag 1 of the request.
                request.AddDataTag(TagResult, ContentAlignment.Align40).Write(moduleType);
                return _onlineDevice.ExecuteService(request);
            }
            if (_device == null)
                throw new OnlineManagerException("No device is connected.");
            IParameter bus = SimulatedBus.Find(_device, moduleType);
            if (bus == null)
                throw new UnknownCommandException("The device has no bus of module type " + moduleType + ".", false);
            // Each module of the simulated bus becomes one tag: its key is the tag id and its
            // bytes the data.
            return new ScanReply(SimulatedBus.Read(bus));
        }

        public List<IScanConnector> ParseScanResult(IServiceReader reader)
        {
            // Simulated replies map each tag straight to a connector whose id is the tag id and
            // whose only parameter is itself.
            if (reader is ScanReply)
                return reader.Cast<IServiceTagReader>().Select(tag => (IScanConnector)new ScanConnector(tag.TagId, tag.ReadBytes())).ToList();
            List<IScanConnector> devices = new List<IScanConnector>();
            foreach (IServiceTagReader tag in reader)
            {
                // A tag 1 with a nonzero result aborts the whole parse with an exception; zero
                // lets the loop go on.
                if (tag.TagId == TagResult && tag.ReadUInt() != 0)
                    throw new OnlineManagerException("The controller refused the scan (result " + tag.ReadUInt() + ").");
                if (tag.TagId != TagDevice)
                    continue;
                byte[] data = tag.ReadBytes();
                // Made without id or data, so the device connector has Id 0 and no Data; only its
                // Parameters are filled.
                ScanConnector device = new ScanConnector();
                // Each record is id (2 bytes), length (2 bytes), then that many data bytes, so the
                // step is 4 plus length. On a little-endian machine, 0A 00 02 00 11 22 05 00 00 00
                // gives parameter 10 with data 11 22 at i=0, then parameter 5 with no data at i=6,
                // and i=10 ends the loop. A trailing fragment under 4 bytes is skipped, and a
                // repeated id overwrites the earlier one.
                for (int i = 0; i + 4 <= data.Length; i += 4 + BitConverter.ToUInt16(data, i + 2))
                    device.Parameters[BitConverter.ToUInt16(data, i)] = new ScanConnector(BitConverter.ToUInt16(data, i), data.Skip(i + 4).Take(BitConverter.ToUInt16(data, i + 2)).ToArray());
                devices.Add(device);
            }
            return devices;
        }

        public void Disconnect()
        {
            // Clearing both fields lets the same service connect again to another device.
            _device = null;
            _onlineDevice?.SharedDisconnect(this);
            _onlineDevice = null;
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Wraps a simulated bus's modules as a reply whose header, group 0 and command 0, is the
        /// reply itself.
        /// </summary>
        private class ScanReply : IServiceReader, IServiceHeader
        {
            private readonly List<IServiceTagReader> _tags;

            internal ScanReply(List<KeyValuePair<long, byte[]>> modules)
            {
                _tags = modules.Select(m => (IServiceTagReader)new Tag((int)m.Key, m.Value)).ToList();
            }

            public IServiceHeader Header => this;

            public int CommandGroup => 0;

            public int Command => 0;

            public IEnumerator GetEnumerator() => _tags.GetEnumerator();
        }

        /// <summary>
        /// A tag over a byte array with a read position. ReadUInt always reads the first four bytes
        /// and ReadBytes() returns the rest from the position, neither moving it; the sized reads
        /// advance it.
        /// </summary>
        private class Tag : IServiceTagReader
        {
            private readonly byte[] _data;

            internal Tag(int nTagId, byte[] data)
            {
                TagId = nTagId;
                _data = data;
            }

            public int TagId { get; }

            public uint ReadUInt() => BitConverter.ToUInt32(_data, 0);

            private int _nRead;

            public byte[] ReadBytes() => _data.Skip(_nRead).ToArray();

            /// <summary>
            /// Near the end of the data this returns fewer bytes than asked and advances only by
            /// what it returned.
            /// </summary>
            public byte[] ReadBytes(int nCount)
            {
                byte[] data = _data.Skip(_nRead).Take(nCount).ToArray();
                _nRead += data.Length;
                return data;
            }

            public byte ReadByte() => _data[_nRead++];

            /// <summary>
            /// Advances first, then reads the two bytes before the new position.
            /// </summary>
            public ushort ReadUShort()
            {
                _nRead += 2;
                return BitConverter.ToUInt16(_data, _nRead - 2);
            }
        }

        /// <summary>A module with one parameter (a simulated bus), or a device with the parameters it reported.</summary>
        private class ScanConnector : IScanConnector, IScanParameter
        {
            /// <summary>
            /// Parameters by id; a connector built with data lists itself, so GetParameter of its
            /// own id returns it.
            /// </summary>
            internal readonly Dictionary<long, IScanParameter> Parameters = new Dictionary<long, IScanParameter>();

            internal ScanConnector()
            {
            }

            internal ScanConnector(long lId, byte[] data)
            {
                Id = lId;
                Data = new BinaryReader(new MemoryStream(data));
                Parameters[lId] = this;
            }

            public long Id { get; }

            public BinaryReader Data { get; }

            /// <summary>
            /// An unknown id gives null rather than an exception.
            /// </summary>
            public IScanParameter GetParameter(long lId) => Parameters.TryGetValue(lId, out IScanParameter parameter) ? parameter : null;
        }
    }
}
