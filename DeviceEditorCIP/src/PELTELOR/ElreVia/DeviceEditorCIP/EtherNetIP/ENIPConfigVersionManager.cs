using System;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    /// <summary>
    /// All members are static and keep no state between calls.
    /// </summary>
    public class ENIPConfigVersionManager
    {
        public static Version GetRequiredConfigVersion(IDeviceObject manager)
        {
            return ReadConfigVersionParam(manager, 2009L);
        }

        /// <summary>
        /// For connectors of other module types, this returns null when the parameter is missing or
        /// unreadable.
        /// </summary>
        public static Version GetRequiredConfigVersion(IConnector connector)
        {
            return ReadConfigVersionParam(connector, 2009L);
        }

        public static Version GetConfigVersion(IDeviceObject device)
        {
            return ReadConfigVersionParam(device, 1879052288L);
        }

        /// <summary>
        /// Only the first connector with host parameters and module type 100 or 101 is asked. Its
        /// answer is returned even if a later connector has the parameter.
        /// </summary>
        public static bool HasConfigVersionParam(IDeviceObject device)
        {
            if (device == null)
            {
                return false;
            }
            foreach (IConnector connector in device.Connectors)
            {
                if (connector.HostParameterSet != null)
                {
                    if (connector.ModuleType == 100 || connector.ModuleType == 101)
                        return HasConfigVersionParam(connector);
                }

            }
            return false;
        }


        /// <summary>
        /// Same first-match rule as HasConfigVersionParam, but for the required-version parameter
        /// 2009.
        /// </summary>
        public static bool HasRequiredConfigVersionParam(IDeviceObject device)
        {
            if (device == null)
            {
                return false;
            }
            foreach (IConnector connector in device.Connectors)
            {
                if (connector.HostParameterSet != null)
                {
                    if (connector.ModuleType == 100 || connector.ModuleType == 101)
                        return HasRequiredConfigVersionParam(connector);
                }

            }
            return false;
        }

        /// <summary>
        /// The connector's HostParameterSet is used without a null check, unlike the device
        /// overload, which checks it first.
        /// </summary>
        public static bool HasConfigVersionParam(IConnector connector)
        {
            bool Result = false;

            if (connector == null)
            {
                return false;
            }

            if (connector.HostParameterSet.Contains(1879052288L))
            {
                Result = true;
            }
            return Result;
        }
        public static bool HasRequiredConfigVersionParam(IConnector connector)
        {
            bool Result = false;

            if (connector == null)
            {
                return false;
            }

            if (connector.HostParameterSet.Contains(2009L))
            {
                Result = true;
            }
            return Result;
        }


        public static bool UpdateConfiguration(IDeviceObject scanner)
        {
            if (!HasConfigVersionParam(scanner) || GetConfigVersion(scanner) < GetRequiredConfigVersion(scanner))
            {
                AddRemoteAdapterInstances(scanner);
            }
            else if (HasConfigVersionParam(scanner) && GetConfigVersion(scanner) > GetRequiredConfigVersion(scanner))
            {
                RemoveRemoteAdapterInstances(scanner);
            }
            return SetVersion(scanner, GetRequiredConfigVersion(scanner));
        }

        /// <summary>
        /// Creates the ConfigVersion parameter if it is missing. Returns false if anything throws,
        /// for example when the connector is null.
        /// </summary>
        public static bool SetVersion(IConnector connector, Version Version)
        {
            bool Result = false;
            IParameter configparam;
            try
            {

                UInt32 uiConfigVersion = (UInt32)(Version.Revision);
                uiConfigVersion += (UInt32)(Version.Build << 8);
                uiConfigVersion += (UInt32)(Version.Minor << 16);
                uiConfigVersion += (UInt32)(Version.Major << 24);
                // When the lookup yields null, a read-only std:UDINT parameter named ConfigVersion
                // is added under the same id.
                configparam = connector.HostParameterSet.GetParameter(1879052288L);
                if (configparam == null)
                {

                    configparam = connector.HostParameterSet.AddParameter(1879052288L,
                        "ConfigVersion", AccessRight.read, AccessRight.read, ChannelType.none, "std:UDINT");
                }
                if (configparam != null)
                {
                    // The packed number is stored as a decimal string, which the reader parses
                    // back.
                    configparam.Value = uiConfigVersion.ToString();
                    Result = true;
                }
            }
            catch
            { }

            return Result;
        }

        /// <summary>
        /// Same packing and create-if-missing rule as SetVersion, but for parameter 2009 named
        /// RequiredConfigVersion. A null connector returns false.
        /// </summary>
        public static bool SetRequiredConfigVersion(IConnector connector, Version Version)
        {
            bool Result = false;
            IParameter configparam;
            try
            {
                if (connector != null)
                {
                    {
                        UInt32 uiConfigVersion = (UInt32)(Version.Revision);
                        uiConfigVersion += (UInt32)(Version.Build << 8);
                        uiConfigVersion += (UInt32)(Version.Minor << 16);
                        uiConfigVersion += (UInt32)(Version.Major << 24);
                        configparam = connector.HostParameterSet.GetParameter(2009L);
                        if (configparam == null)
                        {

                            configparam = connector.HostParameterSet.AddParameter(2009L,
                                "RequiredConfigVersion", AccessRight.read, AccessRight.read, ChannelType.none, "std:UDINT");
                        }
                        if (configparam != null)
                        {
                            configparam.Value = uiConfigVersion.ToString();
                            Result = true;
                        }
                    }
                }
            }
            catch
            { }

            return Result;
        }

        /// <summary>
        /// Writes to the first connector of module type 100 or 101 only; later connectors are left
        /// alone. Returns false if none matches.
        /// </summary>
        public static bool SetRequiredConfigVersion(IDeviceObject device, Version Version)
        {
            bool Result = false;
            try
            {

                if (device != null)
                {
                    foreach (IConnector con in device.Connectors)
                    {
                        if (con.ModuleType == 100 || con.ModuleType == 101)
                        {
                            Result = SetRequiredConfigVersion(con, Version);
                            break;
                        }
                    }
                }
            }
            catch { }
            return Result;
        }

        /// <summary>
        /// Unlike SetRequiredConfigVersion, this also accepts module types 120 and 102, still
        /// stopping at the first match.
        /// </summary>
        public static bool SetVersion(IDeviceObject deviceToModify, Version Version)
        {
            bool bResult = false;
            try
            {

                if (deviceToModify != null)
                {
                    foreach (IConnector connector in deviceToModify.Connectors)
                    {
                        if (connector.ModuleType == 100 || connector.ModuleType == 101 || connector.ModuleType == 120 || connector.ModuleType == 102)
                        {
                            bResult = SetVersion(connector, Version);
                            break;
                        }
                    }
                }
            }
            catch
            { }
            return bResult;
        }

        /// <summary>
        /// Needs scanner parameter 2007 with at least three sub-elements, read as strMac, strIP and
        /// strProductCode. It also needs a required library on the scanner connector. One instance
        /// is then created for each child connector, all with the same three values. Returns true
        /// if at least one was created.
        /// </summary>
        private static bool AddRemoteAdapterInstances(IDeviceObject scanner)
        {
            bool bResult = false;
            if (scanner != null)
            {
                IConnector10 scannerconnector = EtherNetIPHelper.GetScannerConnector(scanner);
                if (scannerconnector != null)
                {
                    if (scannerconnector.HostParameterSet.Contains(2007L))
                    {
                        IParameter mac_ip = scannerconnector.HostParameterSet.GetParameter(2007L);
                        string strMac = "";
                        string strIP = "";
                        string strProductCode = "";
                        // The three comparisons together amount to Count > 2.
                        if (mac_ip.SubElements.Count > 0 && mac_ip.SubElements.Count > 1 && mac_ip.SubElements.Count > 2)
                        {
                            strMac = mac_ip.SubElements[0].Value;
                            strIP = mac_ip.SubElements[1].Value;
                            strProductCode = mac_ip.SubElements[2].Value;
                            IRequiredLib library = EtherNetIPHelper.GetRequiredLib(scannerconnector);
                            if (library != null)
                            {

                                foreach (IIoProvider child in ((IIoProvider)scannerconnector).Children)
                                {
                                    IConnector10 childconn = (IConnector10)child;
                                    if (childconn != null)
                                    {
                                        RemoteAdapterInstance.CreateNewInstance(childconn.GetDeviceObject(), library, strMac, strIP, strProductCode);
                                        bResult = true;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return bResult;
        }

        /// <summary>
        /// For each child of the scanner connector, looks for an FB instance whose variable matches
        /// the child's object name. It removes that instance and its library from the child, and
        /// returns true if anything was removed.
        /// </summary>
        private static bool RemoveRemoteAdapterInstances(IDeviceObject scanner)
        {
            bool bResult = false;
            bool bIsDone = false;
            if (scanner != null)
            {
                IConnector10 scannerconnector = EtherNetIPHelper.GetScannerConnector(scanner);
                if (scannerconnector != null)
                {

                    foreach (IIoProvider child in ((IIoProvider)scannerconnector).Children)
                    {

                        foreach (IRequiredLib library in child.DriverInfo.RequiredLibs)
                        {
                            IConnector10 childconn = (IConnector10)child;
                            if (childconn != null)
                            {

                                foreach (IFbInstance instance in library.FbInstances)
                                {
                                    // Matching is by the child object's name, as stored in the
                                    // instance's variable.
                                    if (instance.Instance.Variable.Equals(child.GetMetaObject().Name))
                                    {
                                        ((IFbInstanceList2)library.FbInstances).RemoveFbInstance(instance);
                                        ((IRequiredLibsList2)childconn.DriverInfo.RequiredLibs).RemoveRequiredLib(library);
                                        // The loops are left right after removal, so the
                                        // collections just changed are not enumerated any further.
                                        bIsDone = true;
                                        bResult = true;
                                        break;
                                    }
                                }
                                if (bIsDone)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            return bResult;
        }

        /// <summary>
        /// The value is parsed through the IEC integer converter, which accepts IEC literal forms,
        /// and then taken as a UInt32. On a little-endian machine, byte 3 is the most significant,
        /// so 50660352 reads back as 3.5.4.0. Any failure keeps the starting value: the default for
        /// the listed module types, null for the rest.
        /// </summary>
        private static Version ReadConfigVersionParam(IConnector connector, long lParamId)
        {
            Version retVersion = null;

            if (connector.ModuleType == 100 || connector.ModuleType == 101 ||
                connector.ModuleType == 120 || connector.ModuleType == 102)
            {
                retVersion = new Version(3, 5, 4, 0); // DeviceEditor default version (in case that these param no longer exist)
            }

            IConverterFromIEC cfi = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            try
            {
                if (connector.HostParameterSet.Contains(lParamId))
                {
                    Object objResult;
                    TypeClass typclass;
                    IParameter configParam = connector.HostParameterSet.GetParameter(lParamId);

                    ((IConverterFromIEC2)cfi).GetInteger(configParam.Value, out objResult, out typclass);

                    byte[] bytearray = BitConverter.GetBytes(Convert.ToUInt32(objResult));

                    if (bytearray.Length == 4)
                    {
                        retVersion = new Version(bytearray[3], bytearray[2], bytearray[1], bytearray[0]);
                    }
                }
            }
            catch
            { }
            return retVersion;
        }

        private static Version ReadConfigVersionParam(IDeviceObject device, long lParamId)
        {
            Version defaultversion = new Version(3, 5, 4, 0); // DeviceEditor default version (in case that these param no longer exist)
            // If the converter is null, the default is returned without looking at any connector.
            IConverterFromIEC cfi = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            if (device != null && device.Connectors != null && cfi != null)
            {
                // The first matching connector's value is used, as in the write methods.
                foreach (IConnector connector in device.Connectors)
                {
                    if (connector.HostParameterSet != null)
                    {
                        if (connector.ModuleType == 100 || connector.ModuleType == 101 ||
                        connector.ModuleType == 120 || connector.ModuleType == 102)
                        {
                            // These module types give the connector overload a non-null default,
                            // so a Version is still returned when the parameter is missing.
                            defaultversion = ReadConfigVersionParam(connector, lParamId);
                            break;
                        }

                    }

                }
            }
            return defaultversion;
        }


    }
}
