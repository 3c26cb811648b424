using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The scan service: asks the connected device for the modules on the bus of one of its
    /// connectors; the reply holds a tag per module (its parameter id and data).
    /// </summary>
    [TypeGuid("{2E8B6D14-9C3A-4F57-B1E0-6A4D8C2F7B93}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceScan.ICustomScanService")]
    public class CustomScanService : ICustomScanService
    {
        private IDeviceObject _device;

        public bool Connect(IDeviceObject rootDevice)
        {
            _device = SimulatedBus.Find(rootDevice, -1) != null ? rootDevice : null;
            return _device != null;
        }

        public IServiceReader OpenScanService(UInt16 moduleType)
        {
            if (_device == null)
                throw new OnlineManagerException("No device is connected.");
            IParameter bus = SimulatedBus.Find(_device, moduleType);
            if (bus == null)
                throw new UnknownCommandException("The device has no bus of module type " + moduleType + ".", false);
            return new ScanReply(SimulatedBus.Read(bus));
        }

        public List<IScanConnector> ParseScanResult(IServiceReader reader)
        {
            return reader.Cast<IServiceTagReader>().Select(tag => (IScanConnector)new ScanConnector(tag.TagId, tag.ReadBytes())).ToList();
        }

        public void Disconnect()
        {
            _device = null;
        }

        public void Dispose()
        {
            Disconnect();
        }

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

            public byte ReadByte() => _data[_nRead++];

            public ushort ReadUShort()
            {
                _nRead += 2;
                return BitConverter.ToUInt16(_data, _nRead - 2);
            }
        }

        private class ScanConnector : IScanConnector, IScanParameter
        {
            internal ScanConnector(long lId, byte[] data)
            {
                Id = lId;
                Data = new BinaryReader(new MemoryStream(data));
            }

            public long Id { get; }

            public BinaryReader Data { get; }

            public IScanParameter GetParameter(long lId) => lId == Id ? this : null;
        }
    }
}
