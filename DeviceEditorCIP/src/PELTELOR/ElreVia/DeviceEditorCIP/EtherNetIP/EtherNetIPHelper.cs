using System.Linq;
using System.Net;
using System.Net.Sockets;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// Where a remote adapter stands in the device tree (the scanner it is plugged into) and the
    /// IP addresses of the host parameters.
    /// </summary>
    public static class EtherNetIPHelper
    {
        /// <summary>The four bytes of an IPv4 address ("192.168.0.10"); another text throws a FormatException.</summary>
        public static byte[] ConvertIPToByteArray(string stIP)
        {
            IPAddress address = IPAddress.Parse(stIP.Trim());
            if (address.AddressFamily != AddressFamily.InterNetwork)
                throw new System.FormatException("'" + stIP + "' is no IPv4 address.");
            return address.GetAddressBytes();
        }

        /// <summary>The address of four bytes as "192.168.0.10"; other lengths give an empty text.</summary>
        public static string CreateIP(byte[] address)
        {
            return address.Length == 4 ? string.Join(".", address) : string.Empty;
        }

        /// <summary>The connector (role Parent, of the same interface) of the host device that the child connector is plugged into; null at the top.</summary>
        public static IConnector GetParentConnector(IConnector connector)
        {
            IDeviceObject host = (connector as IConnector3)?.GetHost();
            return host?.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ConnectorRole == ConnectorRole.Parent && c.Interface == connector.Interface);
        }

        /// <summary>The scanner connector that one of the device's connectors is plugged into; null where none is.</summary>
        public static object GetAssignedScanner(IDeviceObject device)
        {
            return device.Connectors.Cast<IConnector>().Where(c => c.ConnectorRole == ConnectorRole.Child).Select(GetParentConnector)
                .FirstOrDefault(c => c != null && c.ModuleType == DeviceCategoryIds.ETHERNETIP_SCANNER);
        }

        /// <summary>The device's EtherNet/IP scanner connector; null where it has none.</summary>
        public static IConnector10 GetScannerConnector(IDeviceObject device)
        {
            return device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == DeviceCategoryIds.ETHERNETIP_SCANNER) as IConnector10;
        }

        /// <summary>The device's local adapter connector (module type 120); null where it has none.</summary>
        public static IConnector10 GetLocalAdapterConnector(IDeviceObject device)
        {
            return device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == 120) as IConnector10;
        }

        /// <summary>Whether the child connector is plugged into a parent connector (a scanner's), so its settings take effect.</summary>
        public static bool CheckChildConnectorUsed(IConnector connector)
        {
            return connector.ConnectorRole == ConnectorRole.Child && GetParentConnector(connector) != null;
        }

        /// <summary>The library that runs the scanner (its connector's driver, else its device's); null where it names none.</summary>
        public static IRequiredLib GetRequiredLib(IConnector2 scanner)
        {
            return scanner.DriverInfo.RequiredLibs.FirstOrDefault() ?? (scanner.GetDeviceObject() as IDeviceObject2)?.DriverInfo.RequiredLibs.FirstOrDefault();
        }

        /// <summary>A device with a scanner of this product.</summary>
        public static bool IsELREVIAScanner(IDeviceObject device)
        {
            return IsELREVIAScanner(GetScannerConnector(device));
        }

        /// <summary>Whether the object is a device with a connector of the module type (100 scanner, 101 remote adapter).</summary>
        public static bool IsDeviceTypeOf(IMetaObjectStub metaObject, ushort usModuleType)
        {
            IDeviceObject device = SystemInstances.ObjectMgr.GetObjectToRead(metaObject.ProjectHandle, metaObject.ObjectGuid).Object as IDeviceObject;
            return device != null && device.Connectors.Cast<IConnector>().Any(c => c.ModuleType == usModuleType);
        }

        /// <summary>The device's remote adapter connector (the one it plugs into a scanner with); null where it has none.</summary>
        public static IConnector10 GetAdapterConnector(IDeviceObject device)
        {
            return device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == DeviceCategoryIds.ETHERNETIP_TARGET) as IConnector10;
        }

        /// <summary>A scanner of this product: a scanner connector that its driver runs through a library of the IEC code.</summary>
        public static bool IsELREVIAScanner(IConnector10 scanner)
        {
            return scanner != null && scanner.ModuleType == DeviceCategoryIds.ETHERNETIP_SCANNER && GetRequiredLib(scanner) != null;
        }
    }
}
