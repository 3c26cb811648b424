/*
 * Implements the builder interfaces by recording what the caller creates (identification, device
 * info, connectors, attributes, string and file references) in private nested classes, then writes
 * everything once as XML in BuildDeviceDescription. The interfaces are empty handles, so each
 * Create method casts its arguments back to these classes. The strings namespace must be set
 * before AddStringRef, which copies it into each string, while the files namespace is read only at
 * build time. CreateDevice2 must run before building, and only the device it created last is
 * written. Every text added with AddStringRef ends up in the trailing Strings table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceDescriptionBuilder
{
    /// <summary>
    /// Collects a device's identification, texts, files, connectors and attributes and writes them as
    /// a device description (the form that DeviceObject.DeviceDescription reads). The texts are written
    /// in place and kept in the description's string table under the strings namespace. An attribute
    /// value given as a CDATA section ("&lt;![CDATA[...]]&gt;") is written as one, the others as text.
    /// </summary>
    [TypeGuid("{7BAC9D1C-3D8C-4ce4-B614-108CF39EEEF3}")]
    public class Builder : IBuilder5
    {
        /// <summary>
        /// An attribute value enclosed in exactly these markers is written as a CDATA section with
        /// the markers removed.
        /// </summary>
        private const string CDATA_START = "<![CDATA[";
        private const string CDATA_END = "]]>";

        private string _stStringsNamespace = string.Empty;
        private string _stFilesNamespace = string.Empty;
        /// <summary>
        /// Null until set; the ImportPluginVersion element is written only when it is not null.
        /// </summary>
        private Version _importPluginVersion;
        /// <summary>
        /// Every string added, in the order added; duplicates are kept.
        /// </summary>
        private readonly List<StringRef> _strings = new List<StringRef>();
        private Device _device;

        /// <summary>
        /// Affects only strings added afterwards, since AddStringRef copies the value at that
        /// moment.
        /// </summary>
        public void SetStringsNamespace(string stNamespace) => _stStringsNamespace = stNamespace;

        /// <summary>The description declares no types of its own, so the namespace names none.</summary>
        public void SetTypesNamespace(string stNamespace)
        {
        }

        /// <summary>
        /// Read only when the description is built, so the last value set applies to every File
        /// element.
        /// </summary>
        public void SetFilesNamespace(string stNamespace) => _stFilesNamespace = stNamespace;

        public void SetImportPluginVersion(Version version) => _importPluginVersion = version;

        public IBuilderDeviceIdentification CreateDeviceIdentification(int nType, string stId, string stVersion)
        {
            return new Identification { Type = nType, Id = stId, Version = stVersion };
        }

        /// <summary>
        /// The language is not stored; adding one id for two languages writes two String entries
        /// with the same namespace and id.
        /// </summary>
        public IBuilderStringRef AddStringRef(string stLanguage, string stId, string stText)
        {
            StringRef stringRef = new StringRef { Namespace = _stStringsNamespace, Id = stId, Text = stText };
            _strings.Add(stringRef);
            return stringRef;
        }

        /// <summary>
        /// The language and namespace passed here are not kept; File elements use the builder-wide
        /// files namespace.
        /// </summary>
        public IBuilderFileRef AddFileRef(string stLanguage, string stNamespace, string stId, string stPath)
        {
            return new FileRef { Id = stId, Path = stPath };
        }

        public IBuilderDeviceInfo CreateDeviceInfo(IBuilderStringRef name, IBuilderStringRef description, IBuilderStringRef vendor, string stOrderNumber, IBuilderFileRef image, IBuilderFileRef icon)
        {
            // The casts accept only references created by this builder; another implementation
            // throws InvalidCastException. Nulls pass through and are handled when writing.
            return new DeviceInfo { Name = (StringRef)name, Description = (StringRef)description, Vendor = (StringRef)vendor, OrderNumber = stOrderNumber, Image = (FileRef)image, Icon = (FileRef)icon };
        }

        public IBuilderDevice2 CreateDevice2(bool bShowParamsInDevDescOrder, IBuilderDeviceIdentification identification, IBuilderDeviceInfo info)
        {
            // Replaces any earlier device; bShowParamsInDevDescOrder is not recorded.
            _device = new Device { Identification = (Identification)identification, Info = (DeviceInfo)info };
            return _device;
        }

        public void BuildDeviceDescription(Stream stream)
        {
            if (_device == null)
                throw new InvalidOperationException("The description has no device.");
            // UTF8Encoding(false) writes no byte order mark; CloseOutput false leaves the caller's
            // stream open after the writer is disposed.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("DeviceDescription");
                writer.WriteStartElement("Device");
                writer.WriteAttributeString("type", _device.Identification.Type.ToString());
                writer.WriteAttributeString("id", _device.Identification.Id);
                writer.WriteAttributeString("version", _device.Identification.Version);
                // A missing text or order number is written as an empty element, so these four
                // elements are always present.
                writer.WriteElementString("Name", _device.Info.Name?.Text ?? string.Empty);
                writer.WriteElementString("Vendor", _device.Info.Vendor?.Text ?? string.Empty);
                writer.WriteElementString("OrderNumber", _device.Info.OrderNumber ?? string.Empty);
                writer.WriteElementString("Description", _device.Info.Description?.Text ?? string.Empty);
                // The image comes before the icon; a missing one writes no File element.
                foreach (FileRef file in new[] { _device.Info.Image, _device.Info.Icon })
                {
                    if (file == null)
                        continue;
                    writer.WriteStartElement("File");
                    writer.WriteAttributeString("key", file.Id);
                    writer.WriteAttributeString("namespace", _stFilesNamespace);
                    writer.WriteAttributeString("path", file.Path);
                    writer.WriteEndElement();
                }
                foreach (KeyValuePair<string, string> attribute in _device.Attributes)
                {
                    writer.WriteStartElement("Attribute");
                    writer.WriteAttributeString("name", attribute.Key);
                    // Example: "<![CDATA[a<b]]>" is 15 characters long, so Substring(9, 15 - 9 -
                    // 3) gives "a<b", which is written as a CDATA section. Any other value goes
                    // through WriteString, which escapes markup characters.
                    if (attribute.Value.StartsWith(CDATA_START) && attribute.Value.EndsWith(CDATA_END))
                        writer.WriteCData(attribute.Value.Substring(CDATA_START.Length, attribute.Value.Length - CDATA_START.Length - CDATA_END.Length));
                    else
                        writer.WriteString(attribute.Value);
                    writer.WriteEndElement();
                }
                // Closes Device; connectors, the string table and the version follow as its
                // siblings under DeviceDescription.
                writer.WriteEndElement();
                foreach (Connector connector in _device.Connectors)
                {
                    writer.WriteStartElement("Connector");
                    writer.WriteAttributeString("id", connector.Id.ToString());
                    writer.WriteAttributeString("role", connector.Role.ToString());
                    writer.WriteAttributeString("interface", connector.Interface);
                    writer.WriteAttributeString("moduleType", connector.ModuleType.ToString());
                    writer.WriteAttributeString("name", connector.Interface);
                    // Written as -1 when SetHostPath was never called.
                    writer.WriteAttributeString("hostpath", connector.HostPath.ToString());
                    writer.WriteAttributeString("explicit", connector.Explicit ? "true" : "false");
                    // Only slot adapters add a slots attribute; a variable adapter or no adapter
                    // adds nothing.
                    if (connector.Adapter is SlotAdapter)
                        writer.WriteAttributeString("slots", ((SlotAdapter)connector.Adapter).Slots.ToString());
                    foreach (string stInterface in connector.AdditionalInterfaces)
                    {
                        writer.WriteStartElement("AdditionalInterface");
                        writer.WriteAttributeString("name", stInterface);
                        writer.WriteEndElement();
                    }
                    foreach (string stEditor in connector.ShowEditors)
                    {
                        writer.WriteStartElement("ShowEditor");
                        writer.WriteAttributeString("name", stEditor);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteStartElement("Strings");
                foreach (StringRef stringRef in _strings)
                {
                    writer.WriteStartElement("String");
                    writer.WriteAttributeString("namespace", stringRef.Namespace);
                    writer.WriteAttributeString("id", stringRef.Id);
                    writer.WriteString(stringRef.Text);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                if (_importPluginVersion != null)
                    writer.WriteElementString("ImportPluginVersion", _importPluginVersion.ToString());
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Plain data holders: the builder interfaces they implement are empty, so the builder
        /// reads these fields directly after casting.
        /// </summary>
        private class Identification : IBuilderDeviceIdentification
        {
            internal int Type;
            internal string Id;
            internal string Version;
        }

        private class StringRef : IBuilderStringRef
        {
            internal string Namespace;
            internal string Id;
            internal string Text;
        }

        private class FileRef : IBuilderFileRef
        {
            internal string Id;
            internal string Path;
        }

        private class DeviceInfo : IBuilderDeviceInfo
        {
            internal StringRef Name;
            internal StringRef Description;
            internal StringRef Vendor;
            internal string OrderNumber;
            internal FileRef Image;
            internal FileRef Icon;
        }

        private class VarAdapter : IBuilderVarAdapter
        {
        }

        private class SlotAdapter : IBuilderSlotAdapter
        {
            internal int Slots;
        }

        private class Connector : IBuilderConnector3
        {
            internal int Id;
            internal ConnectorRole Role;
            internal int ModuleType;
            internal string Interface;
            /// <summary>
            /// Starts at -1 so that a connector without a host path still writes a number.
            /// </summary>
            internal int HostPath = -1;
            internal bool Explicit;
            internal IBuilderAdapter Adapter;
            internal readonly List<string> ShowEditors = new List<string>();
            internal readonly List<string> AdditionalInterfaces = new List<string>();

            public void SetConnectorRole(ConnectorRole role) => Role = role;

            public void SetExplicit(bool bExplicit) => Explicit = bExplicit;

            public void SetConnectorId(int nId) => Id = nId;

            public void SetHostPath(int nHostPath) => HostPath = nHostPath;

            public void AddShowEditor(string stEditor) => ShowEditors.Add(stEditor);

            public void AddAdditionalInterface(string stInterface) => AdditionalInterfaces.Add(stInterface);
        }

        private class Device : IBuilderDevice2
        {
            internal Identification Identification;
            internal DeviceInfo Info;
            internal readonly List<Connector> Connectors = new List<Connector>();
            internal readonly List<KeyValuePair<string, string>> Attributes = new List<KeyValuePair<string, string>>();

            public IBuilderVarAdapter CreateVarAdapter() => new VarAdapter();

            /// <summary>
            /// Only the slot count is kept; bAllowEmpty is not recorded.
            /// </summary>
            public IBuilderSlotAdapter CreateSlotAdapter(int nSlots, bool bAllowEmpty) => new SlotAdapter { Slots = nSlots };

            /// <summary>
            /// The connector is returned through the base interface; id, role, host path, editors
            /// and extra interfaces are set afterwards by casting it to IBuilderConnector3.
            /// </summary>
            public IBuilderConnector AddConnector(int nModuleType, string stInterface, IBuilderAdapter adapter)
            {
                Connector connector = new Connector { ModuleType = nModuleType, Interface = stInterface, Adapter = adapter };
                Connectors.Add(connector);
                return connector;
            }

            public void AddFunctionalAttribute(string stName, string stValue)
            {
                // A null value becomes empty, so the CDATA checks at build time always have a
                // string to test.
                Attributes.Add(new KeyValuePair<string, string>(stName, stValue ?? string.Empty));
            }
        }
    }
}
