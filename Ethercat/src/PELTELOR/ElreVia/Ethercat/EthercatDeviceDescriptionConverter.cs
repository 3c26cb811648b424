using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// The rest of the EtherCAT converter: the builders it collects, the descriptions they write,
    /// and the reading of a file by its root element (EtherCATInfo: slaves and their modules;
    /// EtherCATModule: modules). A file that is none of them gives no description; one of them that
    /// cannot be read is reported and gives none.
    /// </summary>
    public partial class EthercatDeviceDescriptionConverter
    {
        private List<ConverterMessage> _messages;
        private readonly List<object> _devdescbuilders = new List<object>();
        private readonly List<ETCModule> _liAllModules = new List<ETCModule>();
        private readonly List<string> _liTemporaryFiles = new List<string>();

        /// <summary>Product code and revision of the devices to hide.</summary>
        private readonly List<KeyValuePair<string, string>> _alHideTypes = new List<KeyValuePair<string, string>>();

        private string _stReimportDeviceId;

        public int DeviceDescriptionCount => _devdescbuilders.Count;

        public string GetDeviceDescription(int nIndex, Stream stream)
        {
            object builder = _devdescbuilders[nIndex];
            XmlDocument doc = new XmlDocument();
            int nSkipped;
            string stName = builder is ETCModule ? ((ETCModule)builder).Write(doc, out nSkipped) : ((ETCDevice)builder).Write(doc, out nSkipped);
            if (nSkipped > 0)
                APEnvironment.MessageStorage.AddMessage(ESIMessageCategory.Instance, new Message(string.Format("{0}: {1} process data entries of a bit length that no IEC type takes were left out.", stName, nSkipped), Severity.Warning));
            doc.Save(stream);
            return stName;
        }

        private void CollectEthercatDevices(Stream fsSource, String fsName)
        {
            byte[] data;
            using (MemoryStream ms = new MemoryStream())
            {
                fsSource.CopyTo(ms);
                data = ms.ToArray();
            }
            string stRoot;
            try
            {
                using (XmlReader reader = XmlReader.Create(new MemoryStream(data), new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
                {
                    reader.MoveToContent();
                    stRoot = reader.LocalName;
                }
            }
            catch (XmlException)
            {
                // no XML file, so no EtherCAT description
                return;
            }
            try
            {
                if (stRoot == "EtherCATModule")
                {
                    ReadEthercatModuleFile(new MemoryStream(data), fsName);
                }
                else if (stRoot == "EtherCATInfo")
                {
                    // a file that ReadEthercatFile cannot take is read by the serializer once more, which says why
                    ReadInfoModules(ReadEthercatFile(new MemoryStream(data), fsName)
                        ?? (EtherCATInfoClass.EtherCATInfo)new System.Xml.Serialization.XmlSerializer(typeof(EtherCATInfoClass.EtherCATInfo)).Deserialize(new MemoryStream(data)), fsName);
                }
            }
            catch (Exception e)
            {
                _devdescbuilders.Clear();
                ShowError(Path.GetFileName(fsName) + ": " + (e.InnerException ?? e).Message);
            }
        }

        /// <summary>
        /// The modules of an EtherCATInfo file: one for each slave of the file whose slots take it
        /// (the first of them is installed, the others join the slaves that share it), or one
        /// that belongs to no slave.
        /// </summary>
        private void ReadInfoModules(EtherCATInfoClass.EtherCATInfo info, string fsName)
        {
            if (info.Descriptions?.Modules == null)
                return;
            string stFile = Path.GetFullPath(fsName);
            List<ETCXmlDevice> devices = _devdescbuilders.OfType<ETCXmlDevice>().Where(d => d.sFileName == stFile && d.Device.Slots != null).ToList();
            foreach (EtherCATModuleClass.ModuleType moduleType in info.Descriptions.Modules)
            {
                string stIdent = GetStringValueHex(moduleType.Type?.ModuleIdent ?? "0");
                List<ETCDevice> owners = devices.Where(d => d.Device.Slots.Any(slot => slot.ModuleIdent != null && slot.ModuleIdent.Any(ident => GetStringValueHex(ident) == stIdent))).ToList<ETCDevice>();
                if (owners.Count == 0)
                    owners.Add(null);
                foreach (ETCDevice owner in owners)
                    AddDeviceDesc(new ETCModule { Vendor = info.Vendor, Module = moduleType, sFileName = stFile, etcDevice = owner });
            }
        }
    }
}
