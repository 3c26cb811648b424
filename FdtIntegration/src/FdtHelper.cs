/*
 * Gathers static helpers that connect the FDT container runtime to the host's object manager,
 * options, message log and device-description factories. Options live under a per-user sub-key.
 * The shared factory dictionary set through DevDescFactories drives the bus-type lookups, which
 * first map a bus type to an FDT UUID and then to a factory. Frame projects are found through the
 * project list of FdtIntegration.Singleton by walking object stubs up to their top-level ancestor,
 * and topology records are removed from auxiliary entries or from a property on that top-level
 * object. Log calls pass a verbosity filter and are marshalled to the UI thread before being
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

using OEMFDTContainer.Runtime;

using PELTELOR.ElreVia.Core; //needed for IEngine
using PELTELOR.ElreVia.Core.Options; //needed for IOptionKey
using PELTELOR.ElreVia.Core.Objects; //needed for IMetaObjectStub, IMetaObject, IObjectManager, IObjectProperty
using Fdt.Dtm.Functions;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

using PELTELOR.ElreVia.FdtCommunicationManager;

using PELTELOR.ElreVia.DeviceObject;

using PELTELOR.ElreVia.FdtOemFrameManager;


namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// All state lives in static fields, so every setting made through this class applies
    /// process-wide to every caller.
    /// </summary>
    static public class FdtHelper
    {
        #region Topology report
        /// <summary>
        /// Defaults to true and is read and written only through WarnUserOfIncompatibleTopology;
        /// nothing in this class resets it.
        /// </summary>
        private static bool _bWarnUserOfIncompatibleTopology = true;

        internal static bool WarnUserOfIncompatibleTopology
        {
            get { return _bWarnUserOfIncompatibleTopology; }
            set { _bWarnUserOfIncompatibleTopology = value; }
        }

        #endregion

        #region Options
        internal static string DTMCatalog
        {
            get
            {
                // Returns an empty string, not null, when the option is missing or holds a value
                // that is not a string; the setter writes through the same sub-key, so a later get
                // sees the new value.
                if (OptionKey.HasValue(FdtConstants.DTM_CATALOG, typeof(string)))
                {
                    return (string)OptionKey[FdtConstants.DTM_CATALOG];
                }
                return string.Empty;
            }
            set
            {
                OptionKey[FdtConstants.DTM_CATALOG] = value;
            }
        }

        internal static IOptionKey OptionKey
        {
            get
            {
                // Resolves the FDT sub-key of the user option root anew on each access, so callers
                // such as DTMCatalog never hold a cached key.
                return APEnvironment.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(FdtConstants.SUB_KEY);
            }
        }
        #endregion

        /// <summary>
        /// Keyed by GUID and null until a caller assigns it. Every lookup below treats null as
        /// having no factories and walks Values in the dictionary's enumeration order, so when
        /// several factories match, the first one enumerated wins.
        /// </summary>
        static private IDictionary<Guid, IFdtCreateDevDescFactory3> s_devDescFactories = null;

        internal static IDictionary<Guid, IFdtCreateDevDescFactory3> DevDescFactories
        {
            get { return s_devDescFactories; }
            set { s_devDescFactories = value; }
        }

        #region XML Strings
        /// <summary>
        /// Replaces a host parameter rather than updating it: an existing entry with the ID is
        /// removed first, so the name, access rights, channel type and type string passed here are
        /// the ones the new parameter gets. For the string parameter type the value is wrapped in
        /// single quotes, e.g. abc is stored as 'abc', which LoadSingleHostParameter undoes.
        /// </summary>
        static internal void SaveSingleHostParameter(IParameterSet paramset, long lParamID, string stName, string stParamType, ChannelType channeltype, string stValue, bool bDownload)
        {
            IParameter par;
            if (paramset.Contains(lParamID))
            {
                par = paramset.GetParameter(lParamID);
                if (par != null)
                {
                    paramset.RemoveParameter(lParamID);
                    par = null;
                }
            }
            ///add new parameter
            par = paramset.AddParameter(lParamID, stName, AccessRight.ReadWrite, AccessRight.ReadWrite, channeltype, stParamType);
            if (par != null)
            {
                ///set the value - check if string has " and add '--to beggining and end
                if (stParamType == FdtConstants.PARAM_TYPE_STRING)
                {
                    stValue = WrapInHighCommas(stValue);
                }
                par.Value = stValue;

                // The download flag can only be applied through IParameter4; for a parameter that
                // does not implement it, the flag is not stored.
                IParameter4 par4 = par as IParameter4;
                if (par4 != null)
                {
                    par4.SetDownload(bDownload);
                }
            }

        }

        /// <summary>
        /// Reads back a value written by SaveSingleHostParameter, with the quotes stripped; a null
        /// connector or an ID missing from its host parameter set yields an empty string.
        /// </summary>
        static internal string LoadSingleHostParameter(IConnector conn, long lParamID)
        {
            if (conn != null)
            {
                if (conn.HostParameterSet.Contains(lParamID))
                {
                    // Any stored value that starts with a quote loses its first and last
                    // characters, so 'abc' becomes abc, whatever the parameter's type.
                    return StripHighCommas((conn.HostParameterSet.GetParameter(lParamID) as IDataElement).Value);
                }
            }
            return String.Empty;
        }
        #endregion


        static internal string GetOemProductName()
        {
            // Returns the OEM product-name constant whenever the OEM customization has any value
            // under OnlineConnection/SafetyPopup; the value itself is not inspected.
            object oemOnlineData = APEnvironment.Engine.OEMCustomization.GetValue("OnlineConnection", "SafetyPopup");
            if (oemOnlineData != null)
            {
                return FdtConstants.OEM_NAME_GARDENOR;
            }

            return string.Empty;
        }

        static internal int GetFdtProjectHandle()
        {
            // Reads the handle straight from FdtIntegration.Singleton, so it is only as current as
            // that singleton.
            return FdtIntegration.Singleton.FdtProjectHandle;
        }

        static internal FdtIntegration GetFdtIntegration()
        {
            // Resolves the integration through the component manager by interface full name
            // instead of the singleton. It returns null when no system instance is registered, and
            // the direct cast expects the registered instance to be an FdtIntegration.
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IFdtIntegration).FullName))
            {
                return (FdtIntegration)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtIntegration).FullName);
            }
            return null;
        }

        static internal IFdtOemFrameManager GetFdtOemFrameManager()
        {
            // Same lookup pattern, but with an as-cast, so a registered instance of another type
            // also yields null.
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IFdtOemFrameManager).FullName))
            {
                return ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtOemFrameManager).FullName) as IFdtOemFrameManager;
            }
            return null;
        }

        /// <summary>
        /// An OEM-configured FDT directory has priority and is returned without checking that it
        /// exists; else the FDT folder below the root folder.
        /// </summary>
        static internal string GetFdtDirectory()
        {
            // The OEM FdtDirectory setting is only consulted when the engine implements IEngine3,
            // and any non-null value from it wins.
            string stDirectory = null;
            if (SystemInstances.Engine is IEngine3)
            {
                stDirectory = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetStringValue("FDT", "FdtDirectory");
                if (stDirectory != null)
                {
                    return stDirectory;
                }
            }
            // Fallback is RootFolder with \FDT appended, e.g. a root of C:\App gives C:\App\FDT.
            // With no root folder an error is logged and an empty string is returned.
            stDirectory = ComponentManager.Singleton.RootFolder;
            if (stDirectory != null)
            {
                return stDirectory + "\\FDT";
            }
            FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, typeof(FdtIntegration).ToString(), Strings.ErrorFindingFdtDirectory);
            return string.Empty;
        }

        static internal bool ArrayEquals(byte[] array1, byte[] array2)
        {
            // Null-aware comparison: two nulls are equal and one null is not. Otherwise the arrays
            // must match in length and at every position, e.g. {1,2} equals {1,2} but not {1,2,0}.
            if (array1 == null)
            {
                return array2 == null;
            }
            else if (array2 == null)
            {
                return false;
            }

            if (array1.Length != array2.Length)
            {
                return false;
            }

            for (int nIndex = 0; nIndex < array1.Length; nIndex++)
            {
                if (array1[nIndex] != array2[nIndex])
                {
                    return false;
                }
            }
            return true;
        }

        static internal string GetExternalModuleDescription(string stProgID, string stModuleName)
        {
            // Asks the version-2 OEM frame manager for a DTM description item, passing Guid.Empty
            // and the ProgID and module name as arguments. Without that manager an empty string is
            // returned, and the item is cast directly to string, so a null item comes back as
            // null.
            IFdtOemFrameManager2 fdtOemFramemanager2 = APEnvironment.FdtOemFrameMgrOrNull as IFdtOemFrameManager2;
            if (fdtOemFramemanager2 != null)
            {
                return (string)fdtOemFramemanager2.GetOemExtensionItem(OemExtensionItem.DtmDescription, Guid.Empty, new string[] { stProgID, stModuleName });
            }

            return string.Empty;
        }

        static internal OEMFDTContainer.Runtime.IFrameProject GetFrameProject(string stDtmID)
        {
            // A project matches when its own ID equals the given ID, when a DTM topology node has
            // that node ID, or when a communication channel node has that channel ID. The first
            // matching project in the list's enumeration order is returned, and null means no
            // match.
            foreach (OEMFDTContainer.Runtime.IFrameProject frameProject in FdtIntegration.Singleton.FrameProjectList.Values)
            {
                if (frameProject.ProjectID == stDtmID)
                {
                    return frameProject;
                }

                foreach (var node in frameProject.Topology.AllNodes)
                {
                    //DTM Node?
                    if (node is OEMFDTContainer.Runtime.IDTMTopologyNode && node.NodeID == stDtmID)
                    {
                        return frameProject;
                    }
                    //Channel Node?
                    if (node is OEMFDTContainer.Runtime.ICommChannelNode && ((OEMFDTContainer.Runtime.ICommChannelNode)node).ChannelID == stDtmID)
                    {
                        return frameProject;
                    }
                }
            }

            return null;
        }

        static internal OEMFDTContainer.Runtime.IFrameProject GetFrameProjectByCommDtmID(string stDtmID)
        {
            // Maps the DTM ID to its device object and then climbs to the top-level object,
            // because the comparison below uses the GUID of that ancestor. If the ancestor lookup
            // fails and returns Guid.Empty, the device object's own GUID is kept.
            Guid commChannel = FdtIntegration.Singleton.GetDeviceObjectGuid(stDtmID);
            Guid firstTopLevelObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(FdtIntegration.Singleton.FdtProjectHandle, commChannel);
            if (commChannel != firstTopLevelObjectGuid && firstTopLevelObjectGuid != Guid.Empty)
            {
                commChannel = firstTopLevelObjectGuid;
            }
            foreach (OEMFDTContainer.Runtime.IFrameProject frameProject in FdtIntegration.Singleton.FrameProjectList.Values)
            {
                // ProjectID is compared with the GUID's default string form (lower-case,
                // hyphenated, no braces) using ordinal, case-sensitive equality.
                if (frameProject.ProjectID == commChannel.ToString())
                {
                    return frameProject;
                }
            }

            return null;
        }

        static internal Guid GetTopLevelDeviceObjectGuid(int nProjectHandle, Guid objectGuid)
        {
            // Walks ParentObjectGuid links upward until a stub has no parent and returns that
            // stub's GUID. For example, device D under C under top-level T returns T, and T itself
            // returns T. A missing stub at any step ends the walk with Guid.Empty, and any
            // exception from the object manager is swallowed and gives the same result.
            try
            {
                // get the parent object cannot be loaded if this object was canceled and is now in Recovery Mode
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                if (stub != null)
                {
                    while (stub != null)
                    {
                        // found the first level under project
                        if (stub.ParentObjectGuid == Guid.Empty)
                        {
                            return stub.ObjectGuid;
                        }
                        stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, stub.ParentObjectGuid);
                    }
                }
            }
            catch
            {
               
            }
            return Guid.Empty;
        }

        static internal Guid GetCommChannelGuidFromMetaObject(int nProjectHandle, Guid objectGuid, bool bUseNewSchoolObjectProperty = false)
        {
            // Reads the parent DTM GUID from the object's DTM property. The flag selects between
            // the FdtObjectProperty2 layout and the older DTMObjectProperty, and only the chosen
            // one is tried. Guid.Empty means there is no stub or no property of that type. Unlike
            // its neighbours, this method does not catch object-manager exceptions.
            IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            if (stub != null)
            {
                if (bUseNewSchoolObjectProperty)
                {
                    FdtObjectProperty2 objectProperty = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY_2) as FdtObjectProperty2;
                    if (objectProperty != null)
                    {
                        return objectProperty.ParentDtmGuid;
                    }
                }
                else
                {
                    DTMObjectProperty objectProperty = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                    if (objectProperty != null)
                    {
                        return objectProperty.ParentDtmGuid;
                    }
                }
            }
            return Guid.Empty;
        }

        static internal string GetProjectIDFromMetaObject(int nProjectHandle, Guid objectGuid, bool bUseNewSchoolObjectProperty = false)
        {

            // Returns the project ID stored on a device object's DTM property, with the layout
            // chosen by the flag as in GetCommChannelGuidFromMetaObject. An empty GUID, a
            // non-device object, a missing stub or property, and any exception all fall through to
            // the GUID of the top-level ancestor as a string, treating the object as the project
            // itself.
            if (objectGuid != Guid.Empty)
            {
                try
                {
                    IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                    if (stub != null)
                    {
                        // Only objects whose type implements IDeviceObject are expected to carry
                        // the DTM property read below.
                        Type t = stub.ObjectType;
                        if (typeof(IDeviceObject).IsAssignableFrom(t) == true)
                        {
                            if (bUseNewSchoolObjectProperty)
                            {
                                FdtObjectProperty2 objectProperty = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY_2) as FdtObjectProperty2;
                                if (objectProperty != null)
                                {
                                    return objectProperty.ProjectID;
                                }
                            }
                            else
                            {
                                DTMObjectProperty objectProperty = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                                if (objectProperty != null)
                                {
                                    return objectProperty.ProjectID;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            //not data found => this is the project
            return GetTopLevelDeviceObjectGuid(nProjectHandle, objectGuid).ToString();
        }

        #region Bus Support Enum
        static internal BusSupportEnum GetBusSupport(int nBusType)
        {
            // Bus types 17 to 19, 32 and 33 are always fully supported. Any other value is fully
            // supported only when an OEM factory declares it among its supported bus types;
            // otherwise the result is NONE.
            switch (nBusType)
            {
                case 17:
                case 18:
                case 19:
                case 32:
                case 33:
                    {
                        return BusSupportEnum.FULL;
                    }

                default: //ExternalBusses
                    {
                        if (GetDevdescFactoryFromOEM(nBusType) != null)
                        {
                            return BusSupportEnum.FULL;
                        }
                        else
                        {
                            return BusSupportEnum.NONE;
                        }
                    }
            }
        }

        static private IFdtCreateDevDescFactory3 GetDevdescFactoryFromOEM(int nBusType)
        {
            // Returns the first factory in dictionary order that implements
            // IFdtCreateDevDescFactory4 and lists the bus type. It is returned through an as-cast,
            // so a match that does not also implement IFdtCreateDevDescFactory3 gives null without
            // trying later factories. A null dictionary or no match also gives null.
            IFdtCreateDevDescFactory3 retCreateDevDescFactory3 = null;

            //For now we return the first factory supporting the bus type
            if (s_devDescFactories != null)
            {
                foreach (IFdtCreateDevDescFactory factory in s_devDescFactories.Values)
                {
                    if(factory is IFdtCreateDevDescFactory4 &&
                       ((IFdtCreateDevDescFactory4)factory).SupportedBusTypes.Contains(nBusType))
                    {
                        return factory as IFdtCreateDevDescFactory3;
                    }
                }                
            }

            return retCreateDevDescFactory3;
        }

        #endregion

        static internal Guid GetFdtUUIDFromBusType(int nBusType)
        {
            // Bus types 17 to 19 map to FDTUUID_CANOPEN, and 32 and 33 map to FDTUUID_DPV0. For
            // any other value, the OEM factory found by GetDevdescFactoryFromOEM supplies its bus
            // category, and Guid.Empty is returned when there is none.
            switch (nBusType)
            {
                case 17:
                case 18:
                case 19:
                    {
                        return FdtConstants.FDTUUID_CANOPEN;
                    }
                case 32:
                case 33:
                    {
                        return FdtConstants.FDTUUID_DPV0;
                    }
                default: // Standard AND fieldbus busses
                    {
                        IFdtCreateDevDescFactory3 devDescFactory = GetDevdescFactoryFromOEM(nBusType);

                        if (devDescFactory != null)
                        {
                            return devDescFactory.GetBusCategory;
                        }
                    }
                    break;

            }
            return System.Guid.Empty;
        }

        static internal IFdtCreateDevDescFactory3 GetDevdescFactoryByBusType(int nBusType)
        {
            // Two-step lookup: the bus type becomes an FDT UUID and the first factory whose bus
            // category equals it is taken, and only if that fails is the OEM bus-type match used.
            // For an OEM bus type the UUID came from that OEM factory's category, so the first
            // step can return a different factory that shares the same category.
            IFdtCreateDevDescFactory3 devDescFactory = GetDevdescFactoryByUUID(FdtHelper.GetFdtUUIDFromBusType(nBusType));
            if (devDescFactory == null)
            {
                devDescFactory = GetDevdescFactoryFromOEM(nBusType);
            }

            return devDescFactory;
        }

        static private IFdtCreateDevDescFactory3 GetDevdescFactoryByUUID(Guid FdtUUID)
        {
            // find the factory for a FdtUUID
            if (FdtUUID != Guid.Empty)
            {
                // Guid.Empty short-circuits to null, so an unmapped bus type never selects a
                // factory by category; null entries in the dictionary are skipped.
                if (s_devDescFactories != null)
                {
                    foreach (IFdtCreateDevDescFactory factory in s_devDescFactories.Values)
                    {
                        if (factory != null)
                        {
                            if (factory.GetBusCategory == FdtUUID)
                            {
                                return factory as IFdtCreateDevDescFactory3;
                            }
                        }
                    }
                }
            }

            return null;
        }

		#region Enum converter
        static internal string ConvertNewDtmTypeToOldType(Fdt.Dtm.DtmCategory category)
        {
            // Maps the new DTM category to its lower-case string form; every category other than
            // Communication and Gateway becomes device.
            switch (category)
            {
                case Fdt.Dtm.DtmCategory.Communication:
                    return "communication";

                case Fdt.Dtm.DtmCategory.Gateway:
                    return "gateway";

                default:
                    return "device";
            }
        }

        static internal Fdt.Dtm.DtmCategory ConvertOldDtmTypeToNewType(string stType)
        {
            // Inverse mapping with exact, case-sensitive matching; any other string, including
            // null or Communication with a capital C, yields Device.
            switch (stType)
            {
                case "communication":
                    return Fdt.Dtm.DtmCategory.Communication;

                case "gateway":
                    return Fdt.Dtm.DtmCategory.Gateway;

                default:
                    return Fdt.Dtm.DtmCategory.Device;
            }
        }

        static internal Fdt.ApplicationId ConvertOldApptoNewAppId(OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum oldID)
        {
            // One-to-one mapping between the two application ID enums for the fifteen named
            // values.
            switch (oldID)
            {
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AdjustSetValue:
                    return Fdt.ApplicationId.AdjustSetValue;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AssetManagement:
                    return Fdt.ApplicationId.AssetManagement;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AuditTrail:
                    return Fdt.ApplicationId.AuditTrail;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Calibration:
                    return Fdt.ApplicationId.Calibration;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Configuration:
                    return Fdt.ApplicationId.Configuration;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Diagnosis:
                    return Fdt.ApplicationId.Diagnosis;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Force:
                    return Fdt.ApplicationId.Force;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Identify:
                    return Fdt.ApplicationId.Identify;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.MainOperation:
                    return Fdt.ApplicationId.MainOperation;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.NetworkManagement:
                    return Fdt.ApplicationId.NetworkManagement;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Observe:
                    return Fdt.ApplicationId.Observe;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OfflineCompare:
                    return Fdt.ApplicationId.OfflineCompare;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OfflineParameterize:
                    return Fdt.ApplicationId.OfflineParameterize;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OnlineCompare:
                    return Fdt.ApplicationId.OnlineCompare;
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OnlineParameterize:
                    return Fdt.ApplicationId.OnlineParameterize;

                default:  // DD wrote 0x03, but reality showed that they do not specify one at all.  Just set it to ApplicationId.Configuration
                    return Fdt.ApplicationId.Configuration;
            }
        }

        #endregion
        #region Names for methods

        static internal string GetNameForFdtFunction(ExecutableFunction function)
        {
            //Label is used because Descriptor should not be displayed to the user
            string stFunctionName = "DTM Function";
            // Picks a display name by precedence: a set application ID wins, then a non-empty
            // label, then a non-empty descriptor. A null function, or one with none of these,
            // keeps the fixed DTM Function text.
            if (function != null)
            {
                if (function.ApplicationId != null)
                {
                    stFunctionName = GetNameForFdtApplicationID(function.ApplicationId.Value);
                }
                else if (!string.IsNullOrEmpty(function.Label))
                {
                    stFunctionName = function.Label;
                }
                else if (!string.IsNullOrEmpty(function.Descriptor))
                {
                    stFunctionName = function.Descriptor;
                }	
            }	
            return stFunctionName;
        }

        static internal string GetNameForFdtApplicationID(Fdt.ApplicationId? fdtApplicationID)
        {
            // Localized names for the fifteen application IDs. An unlisted value returns the
            // enum's name, and an argument without a value returns Nullable's ToString result, an
            // empty string.
            if (fdtApplicationID.HasValue)
            {
                switch (fdtApplicationID.Value)
                {
                    case Fdt.ApplicationId.AdjustSetValue:
                        return Strings.StandardCommandAdjustSetValue;

                    case Fdt.ApplicationId.AssetManagement:
                        return Strings.StandardCommandAssetManagement;

                    case Fdt.ApplicationId.AuditTrail:
                        return Strings.StandardCommandAuditTrail;

                    case Fdt.ApplicationId.Calibration:
                        return Strings.StandardCommandCalibration;

                    case Fdt.ApplicationId.Configuration:
                        return Strings.StandardCommandConfiguration;
                    case Fdt.ApplicationId.Diagnosis:
                        return Strings.StandardCommandDiagnosis;

                    case Fdt.ApplicationId.Force:
                        return Strings.StandardCommandForce;

                    case Fdt.ApplicationId.Identify:
                        return Strings.StandardCommandIdentify;

                    case Fdt.ApplicationId.MainOperation:
                        return Strings.StandardCommandMainOperation;

                    case Fdt.ApplicationId.NetworkManagement:
                        return Strings.StandardCommandNetworkManagement;

                    case Fdt.ApplicationId.Observe:
                        return Strings.StandardCommandObserve;

                    case Fdt.ApplicationId.OfflineCompare:
                        return Strings.StandardCommandOfflineCompare;

                    case Fdt.ApplicationId.OfflineParameterize:
                        return Strings.StandardCommandOfflineParameterize;

                    case Fdt.ApplicationId.OnlineCompare:
                        return Strings.StandardCommandOnlineCompare;

                    case Fdt.ApplicationId.OnlineParameterize:
                        return Strings.StandardCommandOnlineParameterize;

                    default:
                        break;
                }
            }

            return fdtApplicationID.ToString();
        }

        /// <summary>
        /// Get the name for the DTM-Api
        /// </summary>
        /// <param name="stApplicationID"></param>
        /// <returns></returns>
        static internal string GetNameForDtmApplicationID(string stApplicationID)
        {
            // Parses the string with the container runtime's StringToApplicationID and then
            // formats the resulting enum through the overload below.
            OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum id = OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.StringToApplicationID(stApplicationID);
            return GetNameForDtmApplicationID(id);
        }

        static internal string GetNameForDtmApplicationID(OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum ApplicationID)
        {
            // Same localized strings as GetNameForFdtApplicationID, but keyed by the container's
            // enum; unlisted values fall back to the enum name.
            switch (ApplicationID)
            {
                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AdjustSetValue:
                    return Strings.StandardCommandAdjustSetValue;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AssetManagement:
                    return Strings.StandardCommandAssetManagement;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.AuditTrail:
                    return Strings.StandardCommandAuditTrail;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Calibration:
                    return Strings.StandardCommandCalibration;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Configuration:
                    return Strings.StandardCommandConfiguration;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Diagnosis:
                    return Strings.StandardCommandDiagnosis;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Force:
                    return Strings.StandardCommandForce;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Identify:
                    return Strings.StandardCommandIdentify;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.MainOperation:
                    return Strings.StandardCommandMainOperation;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.NetworkManagement:
                    return Strings.StandardCommandNetworkManagement;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.Observe:
                    return Strings.StandardCommandObserve;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OfflineCompare:
                    return Strings.StandardCommandOfflineCompare;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OfflineParameterize:
                    return Strings.StandardCommandOfflineParameterize;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OnlineCompare:
                    return Strings.StandardCommandOnlineCompare;

                case OEMFDTContainer.Runtime.Xml.DTMFunctionBaseElement.ApplicationIDEnum.OnlineParameterize:
                    return Strings.StandardCommandOnlineParameterize;

                default:
                    break;
            }

            return ApplicationID.ToString();
        }
        #endregion

        #region Handle Event-Logging
        /// <summary>
        /// Delegate types matching the two LogFdtMessage overloads. Control.Invoke takes a
        /// Delegate, and the distinct signatures bind each delegate to the intended overload.
        /// </summary>
        delegate void LogEventDelegate1(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message, string parameters);
        delegate void LogEventDelegate2(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message);


        static internal void LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message, string parameters)
        {
            //Check if the PELTELOR application is already running
            if (APEnvironment.Engine.Frame == null)
            {
                return;
            }
            if (HideScaryMessageFromEndUser(eventType, message))
            {
                return;
            }

            // Called from a worker thread, the method re-enters itself on the frame form's thread
            // through a synchronous Invoke. There InvokeRequired is false, so the message is
            // stored by the UI thread. The filter runs again on re-entry, with the same result
            // unless the verbosity settings changed in between.
            if (APEnvironment.FrameForm.InvokeRequired)
            {
                LogEventDelegate1 d = new LogEventDelegate1(LogFdtMessage);
                APEnvironment.FrameForm.Invoke(d, new object[] { eventType, eventSource, message, parameters });
            }
            else
            {
                // Stored in the FDT message category together with the optional parameters string.
                APEnvironment.MessageStorage.AddMessage(FDTMessageCategory.Singleton, new FDTMessage(eventType, eventSource, message, parameters));
            }
        }

        /// <summary>
        /// Same path as the four-argument overload, but the stored message carries a null
        /// parameters string.
        /// </summary>
        static internal void LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string eventSource, string message)
        {
            //Check if the PELTELOR application is already running
            if (APEnvironment.Engine.Frame == null)
            {
                return;
            }
            if (HideScaryMessageFromEndUser(eventType, message))
            {
                return;
            }

            if (APEnvironment.FrameForm.InvokeRequired)
            {
                LogEventDelegate2 d = new LogEventDelegate2(LogFdtMessage);
                APEnvironment.FrameForm.Invoke(d, new object[] { eventType, eventSource, message });
            }
            else
            {
                APEnvironment.MessageStorage.AddMessage(FDTMessageCategory.Singleton, new FDTMessage(eventType, eventSource, message, null));
            }
        }

        /// <summary>
        /// Set through EnableLoggingOfErrorsTemporarily; when true, it lets error events reach the
        /// log even without verbose mode.
        /// </summary>
        private static bool _bLogErrorsTemporarily = false;
        /// <summary>
        /// Returns true to suppress a message, writing it to debug output instead. With neither
        /// verbose mode nor temporary error logging, everything is suppressed, and with only
        /// temporary logging, non-error events are suppressed. In every other case only the listed
        /// known messages are suppressed, e.g. a verbose-mode error containing DTM shutdown was
        /// forced is hidden while other errors are shown.
        /// </summary>
        private static bool HideScaryMessageFromEndUser(OEMFDTContainer.Runtime.LogEventTypeEnum eventType, string stMessage)
        {
            #region Errors and Warnings
            if (FdtOptionHelper.VerboseMode == true || _bLogErrorsTemporarily == true)
            {
                if ((_bLogErrorsTemporarily == true) && (eventType != OEMFDTContainer.Runtime.LogEventTypeEnum.LogEventTypeError)
                    && (FdtOptionHelper.VerboseMode == false))
                {
                    Debug.WriteLine(stMessage);
                    return true;
                }
                else if (stMessage.Contains("channel with this ID already exists") ||   //Doesn't stop communication, don't ruin demo for end user
                        (stMessage.Contains("Can't access channel")) ||                // Smc_extern known issue               
                        (stMessage.Contains("##OEMFDTContainer")) ||                    //This error is exactly the same as *DEBUG*  ##OEMFDTContainer.cs - DtmOnline: {pl-sdo device/channel, 00000000-0000-0000-0000-000000000000}
                        (stMessage.Contains("DTM shutdown was forced")) ||              // Concise DTM uses this message after unloading. PELTELOR thinks it is an error
                        (stMessage.Contains("COM Object that has been separated")) ||   //Doesn't stop communication, don't ruin demo for end user
                        (stMessage.Contains("Timeout occurred when closing DTM user")) || //Doesn't stop communication, don't ruin demo for end user
                        (stMessage.Contains("DTM user interface close failed")) ||      // new for PDP23 and PNIO DTM 3.1
                        (stMessage.Contains("Force DTM shutdown")) ||                   //Debug
                        (stMessage.Contains("IDtmOnlineParameter.UploadRequest call failed")) ||  // so output channel not found/lost/not open
                        (stMessage.Contains("IDtmOnlineParameter.DownloadRequest call failed")) ||
                        (stMessage.Equals("Error during parameter upload")) ||    
                        (stMessage.Equals("Error during parameter download")))
                {
                    Debug.WriteLine(stMessage);
                    return true;
                }
            }
            else
            {
                Debug.WriteLine(stMessage);
                return true;
            }
            #endregion

            return false;
        }

        static internal bool EnableLoggingOfErrorsTemporarily
        {
            // Plain flag with no scoping of its own: once set, it stays in effect for every
            // logging thread until set back to false.
            get
            {
                return _bLogErrorsTemporarily;
            }
            set
            {
                _bLogErrorsTemporarily = value;
            }

        }
        #endregion

        static internal OEMFDTContainer.Runtime.UserInformation CreateDefaultUserInfo(string stUserName)
        {
            const int GERMAN = 7;
            const int ENGLISH = 9;
            const int FRENCH = 12;

            // Starts from the UI culture of the calling thread. When the application is not
            // started with the OS culture and its startup culture differs, the startup culture is
            // used instead.
            System.Globalization.CultureInfo cultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;

            if (!PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.SameStartupCultureAsOS && !cultureInfo.Equals(PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.SpecificStartupCulture))
            {
                cultureInfo = PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.SpecificStartupCulture;
            }

            // The three LCIDs are the neutral English, French and German cultures, each replaced
            // by a specific culture, e.g. neutral fr (12) becomes fr-FR. Specific cultures such as
            // de-AT have their own LCID and pass through unchanged.
            switch (cultureInfo.LCID)
            {
                case ENGLISH:   //en-US   
                    {
                        cultureInfo = new System.Globalization.CultureInfo("en-US");
                        break;
                    }
                case FRENCH:    //fr-FR
                    {
                        cultureInfo = new System.Globalization.CultureInfo("fr-FR");
                        break;
                    }
                case GERMAN:    //de-DE
                    {
                        cultureInfo = new System.Globalization.CultureInfo("de-DE");
                        break;
                    }
                //Leave all others as is and hope...
            }

            // Every user info built here gets the Operate phase and the Administrator role; only
            // the culture and the name vary.
            OEMFDTContainer.Runtime.UserInformation userInfo = new OEMFDTContainer.Runtime.UserInformation();
            userInfo.OperationPhase = OEMFDTContainer.Runtime.OperationPhaseEnum.Operate;
            userInfo.UserRole = OEMFDTContainer.Runtime.UserRoleEnum.Administrator;

            //Setting the Culture to what PELTELOR is set to in the Display options (good for france)
            userInfo.Culture = cultureInfo;

            // A null or empty name falls back to the localized administrator role text.
            if (stUserName != null && stUserName != String.Empty)
            {
                userInfo.UserName = stUserName;
            }
            else
            {
                userInfo.UserName = Strings.UserRoleAdministrator;      //doesn't matter what the user name is, there is no login system in our frame.
            }

            return userInfo;
        }

        static internal string WrapInHighCommas(string stInput)
        {
            // Adds single quotes only when the value does not already start with one, so abc
            // becomes 'abc' and 'abc' stays as is; the input must not be null.
            if (stInput.StartsWith("'") == true)
            {
                return stInput;
            }
            return ("'" + stInput + "'");
        }

        static internal string StripHighCommas(string stInput)
        {
            // Inverse of WrapInHighCommas: a value starting with a quote loses its first and last
            // characters, e.g. 'abc' gives abc, and other values are returned unchanged.
            if (stInput.StartsWith("'") == true)
            {
                return stInput.Substring(1, (stInput.Length - 2)); //Strip high commas from beggining and end of string
            }
            return stInput;
        }

        #region Topology Serialization

        static internal void RemoveAuxiliaryTopologyRecord(string stDTMID, int nProjectHandle, string stProjectID)
        {
            // The auxiliary key is the topology record prefix followed by the project ID, a dot
            // and the DTM ID, e.g. project P and DTM D give prefix + P.D. Writing a null entry
            // clears it, and nothing is written when the entry is absent.
            string stAuxKey = FdtConstants.IDSTR_TOPOLOGYRECORD + stProjectID + "." + stDTMID;
            if (APEnvironment.ObjectMgr.ExistsAuxiliaryFileEntry(nProjectHandle, stAuxKey) == true)
            {
                APEnvironment.ObjectMgr.PutAuxiliaryFileEntry(nProjectHandle, stAuxKey, null);
            }
        }

        static internal void RemoveProjectTopologyProperty(Guid topLevelObjectGuid, int nProjectHandle)
        {
            try
            {
                // Removes the whole topology property from a modifiable copy of the top-level
                // object and saves it back. An editor open on that object is passed to SetObject,
                // or null when none is open. Failures are reported through the message service and
                // are not rethrown.
                IMetaObject metaObj = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, topLevelObjectGuid);
                metaObj.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2);

                IEditor editor = null;
                IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
                foreach (IEditor compareEditor in editors)
                {
                    if (compareEditor.ObjectGuid == metaObj.ObjectGuid)
                    {
                        editor = compareEditor;
                        break;
                    }
                }
                APEnvironment.ObjectMgr.SetObject(metaObj, true, editor);

            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Error("Failed to remove Project Topology Property: " + ex.Message, "Error_FailedToRemoveProjectTopology");
            }

        }

        static internal bool RemoveProjectTopologyRecord(string stDTMID, string stObjectGuid, string stProjectID, int nProjectHandle)
        {
            // Removes one entry keyed project.object.dtm, e.g. P.O.D, from the topology property
            // of the object whose GUID is the project ID. Returns true both after a removal and
            // when no matching property or key exists. Returns false only when an exception is
            // caught, such as a project ID that does not parse as a GUID.
            try
            {
                // structure key
                string stKey = stProjectID + "." + stObjectGuid + "." + stDTMID;
                IMetaObjectStub stub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, new Guid(stProjectID));
                FdtProjectTopologyProperty2 objectProperty = stub.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2) as FdtProjectTopologyProperty2;
                if (objectProperty != null)
                {
                    if (objectProperty.ProjectTopologyDictionary.ContainsKey(stKey) == true)
                    {

                        IMetaObject metaObj = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, new Guid(stProjectID));

                        // The key is removed from the property instance read from the stub, and
                        // that instance then replaces the old property on the modifiable object,
                        // so the saved object carries the shortened dictionary.
                        objectProperty.ProjectTopologyDictionary.Remove(stKey);
                        metaObj.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY_2);
                        metaObj.AddProperty(objectProperty);

                        // As in RemoveProjectTopologyProperty, an editor open on the object, if
                        // any, is handed to SetObject.
                        IEditor editor = null;
                        IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
                        foreach (IEditor compareEditor in editors)
                        {
                            if (compareEditor.ObjectGuid == metaObj.ObjectGuid)
                            {
                                editor = compareEditor;
                                break;
                            }
                        }
                        APEnvironment.ObjectMgr.SetObject(metaObj, true, editor);

                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Error("Failed to remove Project Topology Record: " + ex.Message, "Error_FailedToRemoveProjectTopologyRecord");
                return false;
            }

            return true;
        }

        #endregion

        #region Directories
        /// <summary>
        /// The type that the ProgID of a DTM's control is registered for. Where the runtime does not
        /// activate COM classes (Mono), the class and assembly that the registration of a .NET control
        /// names (ProgID\CLSID, CLSID\{...}\InProcServer32) are read from the registry; null where
        /// none is registered.
        /// </summary>
        static internal Type GetTypeFromProgID(string stProgID)
        {
            // Only NotImplementedException leads to the registry fallback; any other exception
            // from this call propagates to the caller.
            try
            {
                return Type.GetTypeFromProgID(stProgID);
            }
            catch (NotImplementedException)
            {
            }
            // Reads the CLSID from the ProgID key's default value, then the Class and Assembly
            // values under that CLSID's InProcServer32 key, and joins them into an
            // assembly-qualified name such as My.Control, MyAssembly. A using with a null key is
            // allowed, so a missing entry yields null, and Type.GetType returns null when the type
            // cannot be loaded.
            using (Microsoft.Win32.RegistryKey progID = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(stProgID + "\\CLSID"))
            using (Microsoft.Win32.RegistryKey server = progID == null ? null : Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + progID.GetValue(null) + "\\InProcServer32"))
            {
                return server == null ? null : Type.GetType(server.GetValue("Class") + ", " + server.GetValue("Assembly"));
            }
        }

        static internal string GetTempDirectory()
        {
            string stTempDir = null;
            try
            {
                
                // Preferred location is the system temp path, then the OEM product path component,
                // then FdtTemporaryFiles, created on demand. Any exception on this path, including
                // from the OEM lookup, switches to the fallback below.
                stTempDir = Path.GetTempPath();
                stTempDir = Path.Combine(stTempDir, APEnvironment.Engine.OEMCustomization.ProductPathComponent);
                stTempDir = Path.Combine(stTempDir, "FdtTemporaryFiles");
                if (!Directory.Exists(stTempDir))
                {
                    Directory.CreateDirectory(stTempDir);
                }
                return stTempDir;
            }
            catch { }

            // Fallback is a Temp folder under GetFdtDirectory; creation errors are swallowed, so
            // the returned path may not exist.
            stTempDir = GetFdtDirectory() + "\\Temp";
            if (!Directory.Exists(stTempDir))
            {
                try
                {
                    Directory.CreateDirectory(stTempDir);
                }
                catch { }
            }

            return stTempDir;
        }

        static internal string GetBulkDataDirectory()
        {
            try
            {
                // give the customer the ability to move the Bulk Data directory with an option variable
                string stBulkDataDirectory = null;
                // An OEM BulkDataDirectory value overrides the default location and is created if
                // missing.
                stBulkDataDirectory = APEnvironment.Engine.OEMCustomization.GetStringValue("FDT", "BulkDataDirectory");
                if (stBulkDataDirectory != null)
                {
                    if (!Directory.Exists(stBulkDataDirectory))
                    {
                        Directory.CreateDirectory(stBulkDataDirectory);
                    }
                    return stBulkDataDirectory;
                }
                // Default is the common application data folder followed by the product component,
                // FDT and BulkData, e.g. <CommonAppData>\<product>\FDT\BulkData, created on
                // demand.
                stBulkDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (stBulkDataDirectory != null)
                {
                    string stProduct = APEnvironment.Engine.OEMCustomization.ProductPathComponent;
                    stBulkDataDirectory = Path.Combine(stBulkDataDirectory, stProduct, "FDT", "BulkData");
                    if (!Directory.Exists(stBulkDataDirectory))
                    {
                        Directory.CreateDirectory(stBulkDataDirectory);
                    }
                    return stBulkDataDirectory;
                }
            }
            catch { }

            // Reached after any exception or when no folder was found; logs the same error text as
            // GetFdtDirectory and returns an empty string.
            LogFdtMessage(OEMFDTContainer.Runtime.LogEventTypeEnum.LogEventTypeError, typeof(FdtIntegration).ToString(), Strings.ErrorFindingFdtDirectory);
            return string.Empty;
       
        }


        #endregion

        #region DTM State
        static internal string GetNameForDtmState(OEMFDTContainer.Runtime.DTMStateEnum dtmState)
        {
            // Localized name for each of the seven container DTM states; any other value is
            // reported with the destroyed text.
            switch (dtmState)
            {
                case OEMFDTContainer.Runtime.DTMStateEnum.Busy:        // dtmBusy
                    return Strings.StateBusy;
                case OEMFDTContainer.Runtime.DTMStateEnum.CommunicationSet:       // dtmCommunicationSet
                    return Strings.StateCommunicationSet;
                case OEMFDTContainer.Runtime.DTMStateEnum.Destroyed:    // dtmDestroyed
                    return Strings.StateDestroyed;
                case OEMFDTContainer.Runtime.DTMStateEnum.GoingOffline:    // dtmGoingOffline
                    return Strings.StateGoingOffline;
                case OEMFDTContainer.Runtime.DTMStateEnum.GoingOnline:      // dtmGoingOnline
                    return Strings.StateGoingOnline;
                case OEMFDTContainer.Runtime.DTMStateEnum.Online:   // dtmOnline               
                    return Strings.StateOnline;
                case OEMFDTContainer.Runtime.DTMStateEnum.Running:   // dtmRunning
                    return Strings.StateRunning;
            }
            return Strings.StateDestroyed;
        }

        static internal DtmState GetEnumNameForDtmState(OEMFDTContainer.Runtime.DTMStateEnum dtmState)
        {
            // Same seven-way mapping onto the DtmState enum, again with Destroyed as the result
            // for unlisted values.
            switch (dtmState)
            {
                case OEMFDTContainer.Runtime.DTMStateEnum.Busy:        // dtmBusy
                    return DtmState.Busy;
                case OEMFDTContainer.Runtime.DTMStateEnum.CommunicationSet:       // dtmCommunicationSet
                    return DtmState.CommunicationSet;
                case OEMFDTContainer.Runtime.DTMStateEnum.Destroyed:    // dtmDestroyed
                    return DtmState.Destroyed;
                case OEMFDTContainer.Runtime.DTMStateEnum.GoingOffline:    // dtmGoingOffline
                    return DtmState.GoingOffline;
                case OEMFDTContainer.Runtime.DTMStateEnum.GoingOnline:      // dtmGoingOnline
                    return DtmState.GoingOnline;
                case OEMFDTContainer.Runtime.DTMStateEnum.Online:   // dtmOnline               
                    return DtmState.Online;
                case OEMFDTContainer.Runtime.DTMStateEnum.Running:   // dtmRunning
                    return DtmState.Running;
            }
            return DtmState.Destroyed;
        }

        #endregion

        #region Unique Name

        static internal bool CheckUniqueName(int nProjectHandle, string stIdentifier)
        {
            // A name is accepted only if it is non-empty, none of the objects GetAllObjects
            // returns for it is a device object, and its first scanned token is an identifier.
            // Objects of other types that share the name do not block it.
            if (stIdentifier == "")
            {
                return false;
            }

            Guid[] allobjects = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle, stIdentifier);

            foreach (Guid myObjectGuid in allobjects)
            {
                IMetaObjectStub foundObject = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, myObjectGuid);  //pl-sdo is found
                if (typeof(IDeviceObject).IsAssignableFrom(foundObject.ObjectType))
                {
                    //FDT Device found
                    return false;
                }
            }

            ///is the fdtname a valid identifier
            return IsIdentifierStart(stIdentifier);
        }

        /// <summary>
        /// Create a unique name for a device. Add "_nnn" to the end of the Base name
        /// </summary>
        /// <param name="nProjectHandle"></param>
        /// <param name="stBaseName"></param>
        /// <returns></returns>
        static internal string CreateUniqueName(int nProjectHandle, string stBaseName)
        {
            // Tries the base name first, then appends an increasing counter until CheckUniqueName
            // accepts a name, e.g. Drive, Drive_1, Drive_2. A base that ends in an underscore gets
            // the number directly, as in Dev_, Dev_1. If the base with its first suffix does not
            // scan as an identifier, an underscore is prefixed to the base before any name is
            // tested.
            int nIndex = 1;
            if (!IsIdentifierStart(stBaseName.EndsWith("_") ? stBaseName + "1" : stBaseName + "_1"))
            {
                stBaseName = "_" + stBaseName;
            }
            string stTestName = stBaseName;
            while (!CheckUniqueName(nProjectHandle, stTestName))
            {
                if (stBaseName.EndsWith("_"))
                {
                    stTestName = stBaseName + nIndex.ToString();
                }
                else
                {
                    stTestName = stBaseName + "_" + nIndex.ToString();
                }

                nIndex += 1;
            }
            return stTestName;
        }

        // Whether the first token of the name scans as an identifier.
        private static bool IsIdentifierStart(string stName)
        {
            // Scans the name with the language model's scanner and checks only the first token, so
            // characters after a leading identifier are not examined here.
            IScanner idscanner = APEnvironment.LanguageModelMgr.CreateScanner(stName, false, false, false, false);
            IToken idtoken;
            idscanner.GetNext(out idtoken);
            return idtoken.Type == TokenType.Id;
        }
        #endregion

    }
}
