/*
 * Reads a device description from an XML file or a stream. The constructor checks the root and the
 * Device element. At load time it also reads the identification, info, attributes and target
 * settings, and registers those target settings. CreateDevice then builds a new DeviceObject from
 * the XML root each time it is called. It reads, in order, types, attributes, device parameters,
 * connectors with their host parameters, driver info and strings. ReadParameters and AddComponents
 * turn Parameter and Component elements into parameters, and AddComponents expands declared types
 * recursively.
 */
using System;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A device description file: the device's identification and information, its own parameters
    /// and its connectors with their host parameters. A new device object is made from it.
    /// <code>
    /// &lt;DeviceDescription&gt;
    ///   &lt;Device type="4096" id="..." version="..."&gt;&lt;Name/&gt;&lt;Vendor/&gt;&lt;OrderNumber/&gt;&lt;Description/&gt;&lt;File key="..." path="(beside the description)"/&gt;&lt;Attribute name="..."&gt;value&lt;/Attribute&gt;&lt;/Device&gt;
    ///   &lt;DeviceParameterSet&gt;&lt;Parameter id="1" name="..." type="UINT" default="..." min="..." max="..." unit="..." access="ReadWrite" channel="None" online="..."/&gt;&lt;/DeviceParameterSet&gt;
    ///   &lt;Connector id="1" role="Parent" interface="..." moduleType="..." name="..." hostpath="-1"&gt;&lt;Parameter .../&gt;&lt;/Connector&gt;
    /// &lt;/DeviceDescription&gt;
    /// </code>
    /// A parameter's "online" names the parameter (of the same set) whose value the device reports as
    /// its online value, or (a name) the variable of the device's instance in the application (the
    /// instance is named like the device) that the controller holds as its online value.
    /// </summary>
    public class DeviceDescription : IDeviceDescription
    {
        /// <summary>
        /// StringDictionary keys are case-insensitive and stored lowercase, so attribute names
        /// copied into a device come out lowercase.
        /// </summary>
        public System.Collections.Specialized.StringDictionary Attributes { get; } = new System.Collections.Specialized.StringDictionary();

        /// <summary>
        /// The whole document is kept so every CreateDevice call reads it again and returns an
        /// independent device.
        /// </summary>
        private readonly XmlElement _root;

        /// <summary>
        /// stFolder is null for stream loads, so File paths then stay as written in the XML.
        /// </summary>
        private DeviceDescription(XmlElement root, string stFile, string stFolder = null)
        {
            _root = root;
            FileName = stFile;
            XmlElement device = root["Device"];
            if (root.Name != "DeviceDescription" || device == null)
                throw new FormatException(stFile + ": not a device description.");
            int nType;
            // Example: type="4096" with a non-empty id passes; type="" or "abc", or a missing id,
            // throws a FormatException.
            if (!int.TryParse(device.GetAttribute("type"), out nType) || device.GetAttribute("id").Length == 0)
                throw new FormatException(stFile + ": the device needs a numeric type and an id.");
            DeviceIdentification = new DeviceIdentification(nType, device.GetAttribute("id"), device.GetAttribute("version"));
            DeviceInfo info = new DeviceInfo(Text(device, "Name"), Text(device, "Vendor"), Text(device, "OrderNumber"), Text(device, "Description"));
            // GetElementsByTagName finds File elements at any depth below Device, whereas the
            // Attribute query below takes direct children only.
            foreach (XmlElement file in device.GetElementsByTagName("File"))
                info.AdditionalFiles.Add(new RepositoryFileReference(file.GetAttribute("key"), Path.Combine(stFolder ?? string.Empty, file.GetAttribute("path"))));
            DeviceInfo = info;
            foreach (XmlElement attribute in device.SelectNodes("Attribute"))
                Attributes[attribute.GetAttribute("name")] = attribute.InnerText.Trim();
            // <TargetSettings><Setting name="SECTION.SUBSECTION.NAME">value</Setting>...: the device's target settings.
            XmlElement targetSettings = device["TargetSettings"];
            if (targetSettings != null)
            {
                DeviceTargetSettings settings = new DeviceTargetSettings();
                foreach (XmlElement setting in targetSettings.GetElementsByTagName("Setting"))
                    settings.Values[setting.GetAttribute("name")] = setting.InnerText.Trim();
                // Registration happens when the description is loaded, not when a device is
                // created, so each load registers the settings again for the same identification.
                TargetSettingsManager.Singleton.Register(DeviceIdentification, settings);
            }
        }

        /// <summary>Reads a description file; a file that is not one throws a FormatException.</summary>
        public static DeviceDescription Load(string stFile)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // Only XML syntax errors become a FormatException that keeps the original error as
                // the inner exception; I/O errors such as a missing file propagate unchanged.
                doc.Load(stFile);
            }
            catch (XmlException e)
            {
                throw new FormatException(Path.GetFileName(stFile) + ": " + e.Message, e);
            }
            // The folder comes from the full path, so File paths are resolved beside the
            // description even when stFile is relative.
            return new DeviceDescription(doc.DocumentElement, Path.GetFileName(stFile), Path.GetDirectoryName(Path.GetFullPath(stFile)));
        }

        /// <summary>Reads a description from a stream; stName names it in messages.</summary>
        public static DeviceDescription Load(Stream stream, string stName)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(stream);
            }
            catch (XmlException e)
            {
                throw new FormatException(stName + ": " + e.Message, e);
            }
            return new DeviceDescription(doc.DocumentElement, stName);
        }

        private static string Text(XmlElement parent, string stName)
        {
            XmlElement e = parent[stName];
            // A missing child element gives an empty string, never null.
            return e == null ? string.Empty : e.InnerText.Trim();
        }

        /// <summary>The name of the file that the description was read from.</summary>
        public string FileName { get; }

        public IDeviceIdentification DeviceIdentification { get; }

        public IDeviceInfo DeviceInfo { get; }

        /// <summary>
        /// Builds a whole new device on every access; the returned collection belongs to that
        /// device.
        /// </summary>
        public IConnectorCollection Connectors => CreateDevice().Connectors;

        /// <summary>Creates a new device object with the parameters and connectors of this description.</summary>
        public DeviceObject CreateDevice()
        {
            DeviceObject device = new DeviceObject(DeviceIdentification, DeviceInfo);
            // Types are registered before any parameters are read, so AddComponents can expand
            // components of a declared type.
            foreach (XmlElement type in _root.SelectNodes("Types/Type"))
                device.TypeDefinitions.Types[type.GetAttribute("name")] = type;
            foreach (string stKey in Attributes.Keys)
                device.Attributes[stKey] = Attributes[stKey];
            XmlElement set = _root["DeviceParameterSet"];
            if (set != null)
                ReadParameters(set, (ParameterSet)device.DeviceParameterSet);
            foreach (XmlElement c in _root.SelectNodes("Connector"))
            {
                int nId, nModuleType, nHostPath;
                ConnectorRole role;
                // The role must be a valid ConnectorRole name, such as "Parent" or "Child",
                // matched case-sensitively.
                if (!int.TryParse(c.GetAttribute("id"), out nId) || !Enum.TryParse(c.GetAttribute("role"), out role))
                    throw new FormatException(FileName + ": a connector needs a numeric id and the role Parent or Child.");
                // A missing or non-numeric moduleType leaves 0, because TryParse sets its out
                // value to 0 when it fails.
                int.TryParse(c.GetAttribute("moduleType"), out nModuleType);
                if (!int.TryParse(c.GetAttribute("hostpath"), out nHostPath))
                    nHostPath = -1;
                Connector connector = new Connector(device, nId, role, nModuleType, c.GetAttribute("interface"), c.GetAttribute("name"), nHostPath);
                ReadParameters(c, (ParameterSet)connector.HostParameterSet);
                device.AddConnector(connector);
            }
            // <DriverInfo deviceScanSupported="true"><RequiredLib client="..." libname=".." version=".." vendor=".." placeholderlib=".."><FbInstance variable="..." fbNameDiag="..."/></RequiredLib></DriverInfo>
            System.Collections.Generic.List<IRequiredLib> libs = new System.Collections.Generic.List<IRequiredLib>();
            foreach (XmlElement lib in _root.SelectNodes("DriverInfo/RequiredLib"))
            {
                System.Collections.Generic.List<IFbInstance> instances = new System.Collections.Generic.List<IFbInstance>();
                foreach (XmlElement fb in lib.SelectNodes("FbInstance"))
                    instances.Add(new FbInstance(fb.GetAttribute("variable"), fb.GetAttribute("fbNameDiag")) { FbName = fb.GetAttribute("fbname") });
                libs.Add(new RequiredLib(lib.GetAttribute("client"), instances.ToArray())
                {
                    LibName = lib.GetAttribute("libname"), Version = lib.GetAttribute("version"),
                    Vendor = lib.GetAttribute("vendor"), PlaceHolderLib = lib.GetAttribute("placeholderlib"),
                });
            }
            ((DriverInfo)device.DriverInfo).RequiredLibs = new RequiredLibsList(libs);
            ((DriverInfo)device.DriverInfo).DeviceScanSupported = (_root["DriverInfo"]?.GetAttribute("deviceScanSupported") ?? string.Empty) == "true";
            foreach (XmlElement s in _root.SelectNodes("Strings/String"))
                ((StringTable)device.StringTable).Add(s.GetAttribute("namespace"), s.GetAttribute("id"), s.InnerText);
            return device;
        }

        private void ReadParameters(XmlElement parent, ParameterSet set)
        {
            foreach (XmlElement p in parent.SelectNodes("Parameter"))
            {
                long lId;
                // Checked before anything is added, so a bad parameter aborts CreateDevice with a
                // FormatException.
                if (!long.TryParse(p.GetAttribute("id"), out lId) || p.GetAttribute("type").Length == 0)
                    throw new FormatException(FileName + ": a parameter needs a numeric id and a type.");
                // Absent access and channel attributes default to ReadWrite and None. An unknown
                // name makes Enum.Parse throw an ArgumentException rather than a FormatException.
                AccessRight access = p.HasAttribute("access") ? (AccessRight)Enum.Parse(typeof(AccessRight), p.GetAttribute("access")) : AccessRight.ReadWrite;
                ChannelType channel = p.HasAttribute("channel") ? (ChannelType)Enum.Parse(typeof(ChannelType), p.GetAttribute("channel")) : ChannelType.None;
                Parameter parameter = (Parameter)set.AddParameter(lId, p.GetAttribute("name"), access, access, channel, p.GetAttribute("type"));
                // Attr passes null for absent min, max and default, so Describe can tell "not
                // given" apart from an empty value.
                parameter.Describe(p.GetAttribute("description"), p.GetAttribute("unit"), Attr(p, "min"), Attr(p, "max"), Attr(p, "default"));
                parameter.DriverSpecific = p.GetAttribute("driverSpecific");
                if (p.SelectNodes("Component").Count > 0)
                    AddComponents(parameter, p, set.Device.TypeDefinitions);
                long lSource;
                // Example: online="12" sets OnlineSourceId to 12, and online="nStatus" sets
                // OnlineVariable. A present but empty online gives an empty OnlineVariable.
                if (long.TryParse(p.GetAttribute("online"), out lSource))
                    parameter.OnlineSourceId = lSource;
                else if (p.HasAttribute("online"))
                    parameter.OnlineVariable = p.GetAttribute("online");
            }
        }

        /// <summary>Adds the components that the element names to the parameter; a component of a declared type gets that type's members.</summary>
        internal static void AddComponents(Parameter parameter, XmlElement e, ITypeList types)
        {
            foreach (XmlElement c in e.SelectNodes("Component"))
            {
                Parameter component = parameter.AddComponent(c.GetAttribute("name"), c.GetAttribute("type"));
                component.Describe(c.GetAttribute("description"), c.GetAttribute("unit"), Attr(c, "min"), Attr(c, "max"), Attr(c, "default"));
                XmlElement type;
                // Components of a declared type get that Type element's own Component children,
                // expanded again for nested types.
                if (types.Types.TryGetValue(c.GetAttribute("type"), out type))
                    AddComponents(component, type, types);
            }
        }

        private static string Attr(XmlElement e, string stName)
        {
            // Unlike GetAttribute, returns null when the attribute is absent.
            return e.HasAttribute(stName) ? e.GetAttribute(stName) : null;
        }
    }
}
