using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.CodeMeter
{
    /// <summary>
    /// The licence containers of a controller, through the services of its runtime's licence component
    /// (service group SERVICE_GROUP): list the containers and their licences, write a container's
    /// context into a file (for the licence server), install a licence update from a file. It holds the
    /// device's shared connection until it is disposed.
    /// </summary>
    public class RTSCommunicationManager : IDisposable
    {
        public const long SERVICE_GROUP = 0x1C;
        private const int CMD_CONTAINERS = 1, CMD_LICENSES = 2, CMD_CONTEXT = 3, CMD_UPDATE = 4;
        private const int TAG_RESULT = 1, TAG_HANDLE = 1, TAG_DATA = 2, TAG_REBOOT = 3;

        private readonly IOnlineDevice5 _device;

        public RTSCommunicationManager(IOnlineDevice5 onlineDevice)
        {
            _device = onlineDevice ?? throw new ArgumentNullException(nameof(onlineDevice));
            _device.SharedConnect(this);
        }

        public void Dispose() => _device.SharedDisconnect(this);

        /// <summary>The containers of the controller; bOk false (and none) when the runtime refused.</summary>
        public IList<DongleItem> ReadListOfDongles(out bool bOk)
        {
            string stText;
            bOk = Execute(CMD_CONTAINERS, null, null, out stText, out _);
            return !bOk ? new List<DongleItem>() : Lines(stText).Select(stLine =>
            {
                string[] fields = stLine.Split('\t');
                var box = new global::CodeMeter.CmBoxInfo { BoxMask = ushort.Parse(fields[1]), SerialNumber = uint.Parse(fields[2]) };
                return new DongleItem(new CodeMeterDongleInfo(box, 0), long.Parse(fields[0]));
            }).ToList();
        }

        public IList<LicenseItem> ReadLicenses(long nHandle, out bool bOk)
        {
            string stText;
            bOk = Execute(CMD_LICENSES, nHandle, null, out stText, out _);
            return !bOk ? new List<LicenseItem>() : Lines(stText).Select(stLine => new LicenseItem(stLine)).ToList();
        }

        /// <summary>Writes the container's context for the firm codes into a temporary file; gives its path.</summary>
        public string CreateContextFile(long nHandle, IEnumerable<uint> firmCodes, out bool bRebootNecessary)
        {
            string stText;
            byte[] codes = firmCodes.SelectMany(BitConverter.GetBytes).ToArray();
            if (!Execute(CMD_CONTEXT, nHandle, codes, out stText, out bRebootNecessary))
                throw new InvalidOperationException("The controller writes no context: " + stText);
            string stFile = Path.Combine(Path.GetTempPath(), "Context_" + nHandle + "_" + Guid.NewGuid().ToString("N") + ".WibuCmRaC");
            File.WriteAllText(stFile, stText, Encoding.ASCII);
            return stFile;
        }

        public string CreateContextFile(DongleItem dongle, IEnumerable<uint> firmCodes, out bool bRebootNecessary)
            => CreateContextFile(dongle.Handle, firmCodes, out bRebootNecessary);

        /// <summary>Installs the licence update of the file in the container; the runtime's refusal is thrown.</summary>
        public void ActivateUpdatedContextFile(string stFile, long nHandle, out bool bRebootNecessary)
        {
            string stText;
            if (!Execute(CMD_UPDATE, nHandle, File.ReadAllBytes(stFile), out stText, out bRebootNecessary))
                throw new InvalidOperationException("The controller installs no update: " + stText);
        }

        public void ActivateUpdatedContextFile(string stFile, DongleItem dongle, out bool bRebootNecessary)
            => ActivateUpdatedContextFile(stFile, dongle.Handle, out bRebootNecessary);

        private bool Execute(int nCommand, long? nHandle, byte[] data, out string stText, out bool bReboot)
        {
            ITaggedServiceWriter service = _device.CreateService(SERVICE_GROUP, nCommand);
            if (nHandle.HasValue)
                service.AddDataTag(TAG_HANDLE, ContentAlignment.Align40).Write(BitConverter.GetBytes((uint)nHandle.Value));
            if (data != null)
                service.AddDataTag(TAG_DATA, ContentAlignment.Align40).Write(data);
            uint nResult = uint.MaxValue;
            stText = string.Empty;
            bReboot = false;
            foreach (IServiceTagReader tag in _device.ExecuteService(service))
            {
                if (tag.TagId == TAG_RESULT)
                    nResult = tag.ReadUInt();
                else if (tag.TagId == TAG_DATA)
                    stText = Encoding.UTF8.GetString(tag.ReadBytes());
                else if (tag.TagId == TAG_REBOOT)
                    bReboot = tag.ReadUInt() != 0;
            }
            return nResult == 0;
        }

        private static IEnumerable<string> Lines(string stText) => stText.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
