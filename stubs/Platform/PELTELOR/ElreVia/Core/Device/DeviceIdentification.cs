// Stand-in for the IDE platform: a device identification; equal when type, id and version are equal.
using System;

namespace PELTELOR.ElreVia.Core.Device
{
    public class DeviceIdentification : IDeviceIdentification
    {
        public DeviceIdentification(int nType, string stId, string stVersion)
        {
            Type = nType;
            Id = stId ?? throw new ArgumentNullException(nameof(stId));
            Version = stVersion ?? string.Empty;
        }

        public int Type { get; }

        public string Id { get; }

        public string Version { get; }

        public override bool Equals(object obj)
        {
            IDeviceIdentification other = obj as IDeviceIdentification;
            return other != null && other.Type == Type && other.Id == Id && other.Version == Version;
        }

        public override int GetHashCode()
        {
            return Type ^ Id.GetHashCode() ^ Version.GetHashCode();
        }

        public override string ToString()
        {
            return Type + " " + Id + " " + Version;
        }
    }
}
