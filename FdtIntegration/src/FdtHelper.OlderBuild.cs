/*
 * Static helpers that connect the FDT integration to the engine's object manager, option storage,
 * message storage and system instances. They store and read host parameters, and string values are
 * kept wrapped in single quotes. They find frame projects and device objects by walking meta
 * object stubs and topology nodes. They map bus types to FDT UUIDs and devdesc factories from one
 * shared factory table. Other members log FDT messages through a filter that runs before the call
 * is moved to the UI thread, resolve working directories, remove topology records and build unique
 * identifiers. Shared state is process-wide static: two logging/warning flags and the factory
 * table.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtOemFrameManager;
using PELTELOR.ElreVia.Core.Components;

using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Every member is static, so the two flags and the factory table are shared by every caller in
    /// the process and keep their values until set again.
    /// </summary>
    public static class FdtHelper
    {
        /// <summary>
        /// Starts true and is only read or written through WarnUserOfIncompatibleTopology; nothing
        /// else in this class acts on it.
        /// </summary>
        private static bool _bWarnUserOfIncompatibleTopology = true;
        /// <summary>
        /// When true while verbose mode is off, HideScaryMessageFromEndUser lets Error events
        /// through and still hides every other event type.
        /// </summary>
        private static bool _bLogErrorsTemporarily = false;
        #region internal methods



        /// <summary>
        /// Exposes the shared factory table. The setter replaces the whole table, and the lookups
        /// only iterate its Values, so the keys never matter here; a null table makes every lookup
        /// outside the fixed bus types fail.
        /// </summary>
        internal static Hashtable DevDescFactories
        {
            get { return s_htDevDescFactories; }
            set { s_htDevDescFactories = value; }
        }



        /// <summary>
        /// Replaces rather than updates: any parameter with the same ID is removed first, so the
        /// new name, access rights, channel type and type string all take effect. Quoting string
        /// values here pairs with the stripping in LoadSingleHostParameter.
        /// </summary>
        internal static void SaveSingleHostParameter(IParameterSet paramset, long lParamID, string stName, string stParamType, ChannelType channeltype, string stValue, bool bDownload)
        {
            if (paramset.Contains(lParamID))
            {
                IParameter param = paramset.GetParameter(lParamID);
                // The old entry is removed only when GetParameter actually returns it; if it
                // returns null, AddParameter is still attempted with the same ID.
                if (param != null)
                {
                    paramset.RemoveParameter(lParamID);
                    param = null;
                }
            }

            IParameter container = paramset.AddParameter(lParamID, stName, AccessRight.ReadWrite, AccessRight.ReadWrite, channeltype, stParamType);
            // If AddParameter returns null, the value is dropped silently and no error is raised.
            if (container != null)
            {
                // Only string-typed values are quoted, for example abc is stored as 'abc', while
                // 'abc' is left unchanged because it already starts with a quote.
                if (stParamType == FdtConstants.PARAM_TYPE_STRING)
                {
                    stValue = WrapInHighCommas(stValue);
                }

                container.Value = stValue;

                // Parameters that do not implement IParameter4 keep whatever download setting they
                // were created with, and bDownload is ignored.
                if (container is IParameter4)
                    ((IParameter4)container).SetDownload(bDownload);
            }
        }

        /// <summary>
        /// Returns an empty string both for a null connector and for a missing ID, so a caller
        /// cannot tell a missing parameter from an empty value. A stored 'abc' comes back as abc.
        /// </summary>
        internal static string LoadSingleHostParameter(IConnector conn, long lParamID)
        {
            if (conn != null)
            {
                if (conn.HostParameterSet.Contains(lParamID))
                {
                    return FdtHelper.StripHighCommas(conn.HostParameterSet.GetParameter(lParamID).Value);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Only the presence of a value under OnlineConnection/SafetyPopup is tested; the value
        /// itself is not read. Engines that are not IEngine3 always get an empty string.
        /// </summary>
        internal static string GetOemProductName()
        {
            if (SystemInstances.Engine is IEngine3)
            {
                object val = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetValue("OnlineConnection", "SafetyPopup");
                if (val != null)
                {
                    return FdtConstants.OEM_NAME_GARDENOR;
                }
            }
            return string.Empty;
        }

        

        /// <summary>
        /// Prefers the handle held by the integration instance and falls back to the primary
        /// project's handle when the instance factory returns null. Unlike GetFdtIntegration, it
        /// does not check IsSystemInstanceAvailable first.
        /// </summary>
        internal static int GetFdtProjectHandle()
        {
            FdtIntegration integration = (FdtIntegration)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtIntegration).FullName);
            if (integration != null)
            {
                return integration.FdtProjectHandle;
            }
            return SystemInstances.Engine.Projects.PrimaryProject.Handle;
        }


        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise lengths and then bytes are
        /// compared. For example {1,2} against {1,3} returns false at index 1, and two empty arrays
        /// return true.
        /// </summary>
        internal static bool ArrayEquals(byte[] array1, byte[] array2)
        {

            if (array1 == null)
            {
                return (array2 == null);
            }
            if (array2 == null)
            {
                return false;
            }
            if (array1.Length != array2.Length)
            {
                return false;
            }
            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks availability before fetching, so a missing instance gives null instead of a
        /// lookup call on an unregistered name.
        /// </summary>
        internal static FdtIntegration GetFdtIntegration()
        {
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IFdtIntegration).FullName))
            {
                return (FdtIntegration)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtIntegration).FullName);
            }
            return null;
        }

        internal static IFdtOemFrameManager GetFdtOemFrameManager()
        {
            if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IFdtOemFrameManager).FullName))
            {
                // The as cast yields null when the registered instance does not implement
                // IFdtOemFrameManager.
                return ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtOemFrameManager).FullName) as IFdtOemFrameManager;
            }
            return null;
        }

        /// <summary>
        /// Needs the IFdtOemFrameManager2 interface. ProgID and module name are passed together as
        /// a two-element array with Guid.Empty, and the result is cast to string. An older or
        /// missing frame manager gives an empty string.
        /// </summary>
        internal static string GetExternalModuleDescription(string stProgID, string stModuleName)
        {
            IFdtOemFrameManager2 oemFrameManager = GetFdtOemFrameManager() as IFdtOemFrameManager2;
            if (oemFrameManager != null)
            {
                return (string)oemFrameManager.GetOemExtensionItem(OemExtensionItem.ExternalModuleDescription, Guid.Empty, new string[] { stProgID, stModuleName });
            }
            return string.Empty;
        }
        /// <summary>
        /// Tests each frame project in turn. A project matches if its own ProjectID equals the ID,
        /// or if any node in its topology is a DTM node with that NodeID or a channel node with
        /// that ChannelID. The first match in FrameProjectList order wins, and null means no
        /// project holds the ID.
        /// </summary>
        internal static IFrameProject GetFrameProject(string stDtmID)
        {
            FdtIntegration integration = FdtHelper.GetFdtIntegration();
            foreach (IFrameProject frameproj in integration.FrameProjectList.Values)
            {


                if (frameproj.ProjectID == stDtmID)
                {
                    return frameproj;
                }
                else
                {
                    foreach (ITopologyNode node in frameproj.Topology.AllNodes)
                    {
                        // Matching on ChannelID means a channel's ID also resolves to the project
                        // that owns the channel.
                        if ((node is IDTMTopologyNode && node.NodeID == stDtmID) ||
                            (node is ICommChannelNode && ((ICommChannelNode)node).ChannelID == stDtmID))
                        {
                            return frameproj;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Converts the DTM ID to its device object Guid, then compares the Guid's default string
        /// form (lowercase digits with hyphens) with each ProjectID. Project IDs must be stored in
        /// that same format to match.
        /// </summary>
        internal static IFrameProject GetFrameProjectByCommDtmID(string stDtmID)
        {
            FdtIntegration integration = FdtHelper.GetFdtIntegration();
            Guid objGuid = integration.GetDeviceObjectGuid(stDtmID);

            foreach (IFrameProject frameproj in integration.FrameProjectList.Values)
            {
                if (frameproj.ProjectID == objGuid.ToString())
                    return frameproj;
            }
            return null;
        }

        /// <summary>
        /// Climbs ParentObjectGuid links until it reaches a stub with no parent and returns that
        /// stub's Guid. For channel → device → root it returns the root, and a top-level object
        /// returns itself. A missing stub, a broken chain or any exception gives Guid.Empty.
        /// </summary>
        internal static Guid GetTopLevelDeviceObjectGuid(int nProjectHandle, Guid objectGuid)
        {
            try
            {
                IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                while (stub != null)
                {
                    if (stub.ParentObjectGuid == Guid.Empty)
                    {
                        return stub.ObjectGuid;
                    }
                    stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, stub.ParentObjectGuid); //go one level up
                }
            }
            catch
            {
            }
            return Guid.Empty;
        }
        /// <summary>
        /// Returns the ParentDtmGuid stored in the object's DTM property, or Guid.Empty when the
        /// stub or property is missing. There is no try/catch here, so exceptions from the object
        /// manager reach the caller.
        /// </summary>
        internal static Guid GetCommChannelGuidFromMetaObject(int nProjectHandle, System.Guid objectGuid)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            if (stub != null)
            {
                DTMObjectProperty dtmProp = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                if (dtmProp != null)
                {
                    return dtmProp.ParentDtmGuid;
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// A device object carrying a DTM property returns the ProjectID stored in it. Every other
        /// case falls back to the string form of the top-level object's Guid: an empty input Guid,
        /// a non-device object, a missing property or a swallowed exception.
        /// </summary>
        internal static string GetProjectIDFromMetaObject(int nProjectHandle, Guid objectGuid)
        {
            if (objectGuid != Guid.Empty)
            {
                try
                {
                    IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                    if (stub != null)
                    {
                        if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
                        {
                            DTMObjectProperty dtmProp = stub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                            if (dtmProp != null)
                            {
                                return dtmProp.ProjectID;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return FdtHelper.GetTopLevelDeviceObjectGuid(nProjectHandle, objectGuid).ToString();
        }


        internal static bool WarnUserOfIncompatibleTopology
        {
            get { return _bWarnUserOfIncompatibleTopology; }
            set { _bWarnUserOfIncompatibleTopology = value; }
        }

        /// <summary>
        /// Stored under the machine-wide option subkey. The getter returns an empty string when no
        /// string value is present, and the setter writes straight through to the key.
        /// </summary>
        internal static string DTMCatalog
        {
            get
            {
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

        /// <summary>
        /// Each access fetches the subkey again through CreateSubKey on the machine root instead of
        /// caching it, so the subkey is created on first use.
        /// </summary>
        internal static IOptionKey OptionKey
        {
            get
            {
                return SystemInstances.OptionStorage.GetRootKey(OptionRoot.Machine).CreateSubKey(FdtConstants.SUB_KEY);
            }
        }


        /// <summary>
        /// Returns the support level of a fieldbus type.
        /// </summary>
        /// <param name="nBusType">Fieldbus type</param>
        /// <returns>The fieldbus type's support level.</returns>
        internal static BusSupportEnum GetBusSupport(int nBusType)
        {
            // The fixed bus types listed below are always FULL. Any other type is FULL only if a
            // registered IFdtCreateDevDescFactory4 lists it in SupportedBusTypes, and NONE
            // otherwise; no other support level is returned here.
            switch (nBusType)
            {
                case 17:
                case 18:
                case 19:
                case 32:
                case 33:
                    return BusSupportEnum.FULL;
                default:
                    {
                        if (FdtHelper.GetDevdescFactoryFromOEM(nBusType) != null)
                        {
                            return BusSupportEnum.FULL;
                        }
                        return BusSupportEnum.NONE;
                    }
            }
        }

        /// <summary>
        /// Only factories that implement IFdtCreateDevDescFactory4 expose SupportedBusTypes, so
        /// other factories are skipped. The first match is returned cast to
        /// IFdtCreateDevDescFactory3, which is null if it lacks that interface. Hashtable
        /// enumeration order is not defined, so if two factories claim the same bus type, which one
        /// is returned is not fixed.
        /// </summary>
        private static IFdtCreateDevDescFactory3 GetDevdescFactoryFromOEM(int nBusType)
        {
            if (s_htDevDescFactories != null)
            {
                foreach (IFdtCreateDevDescFactory factory in s_htDevDescFactories.Values)
                {
                    if (factory is IFdtCreateDevDescFactory4)
                    {
                        if (((IFdtCreateDevDescFactory4)factory).SupportedBusTypes.Contains(nBusType))
                        {
                            return factory as IFdtCreateDevDescFactory3;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Maps a bus type to the FDT UUID used in the topology file.
        /// </summary>
        /// <param name="nBusType">Bus type</param>
        /// <returns>FDT UUID, for topology file</returns>
        internal static Guid GetFdtUUIDFromBusType(int nBusType)
        {
            // Fixed bus types map to the constant UUIDs. Other types take the bus category of the
            // OEM factory that supports them, and Guid.Empty when none does.
            switch (nBusType)
            {
                case 17:
                case 18:
                case 19:
                    return FdtConstants.FDTUUID_CANOPEN;
                case 32:
                case 33:
                    return FdtConstants.FDTUUID_DPV0;
                default:
                    {
                        IFdtCreateDevDescFactory3 factory = FdtHelper.GetDevdescFactoryFromOEM(nBusType);
                        if (factory != null)
                        {
                            return factory.GetBusCategory;
                        }
                        return Guid.Empty;
                    }
            }
        }


        /// <summary>
        /// Get Fieldbus factory, for generating devdesc.
        /// </summary>
        /// <param name="nBusType">Bus type</param>
        /// <returns>Devdesc Factory</returns>
        internal static IFdtCreateDevDescFactory3 GetDevdescFactoryByBusType(int nBusType)
        {
            // Runs two lookups. First it searches by the bus category UUID across every factory,
            // including those without IFdtCreateDevDescFactory4. If that gives null, because the
            // UUID is empty, nothing matches or the match lacks IFdtCreateDevDescFactory3, it
            // scans the OEM factories by bus type.
            IFdtCreateDevDescFactory3 Factory = null;
            Factory = FdtHelper.GetDevdescFactoryByUUID(FdtHelper.GetFdtUUIDFromBusType(nBusType));
            if (Factory == null)
            {
                Factory = FdtHelper.GetDevdescFactoryFromOEM(nBusType);
            }
            return Factory;
        }



        /// <summary>
        /// Finds the devdesc factory for a fieldbus technology.
        /// </summary>
        /// <param name="FdtUUID">Fieldbus Technology Character Unique Ident</param>
        /// <returns>Devdesc Factory</returns>
        private static IFdtCreateDevDescFactory3 GetDevdescFactoryByUUID(Guid FdtUUID)
        {
            // An empty UUID returns null at once, so an unknown bus type cannot match a factory
            // whose category is also empty. Null entries are skipped. The search stops at the
            // first category match even when its cast to IFdtCreateDevDescFactory3 gives null.
            if (FdtUUID != Guid.Empty)
            {
                if (s_htDevDescFactories != null)
                {
                    foreach (IFdtCreateDevDescFactory Factory in s_htDevDescFactories.Values)
                    {
                        if (Factory != null)
                        {
                            if (Factory.GetBusCategory == FdtUUID)
                            {
                                return Factory as IFdtCreateDevDescFactory3;
                            }
                        }
                    } 
                }
            }
            return null;
        }

        /// <summary>
        /// Starts null and is only assigned through DevDescFactories; every factory lookup above
        /// reads it.
        /// </summary>
        private static Hashtable s_htDevDescFactories = null;

        /// <summary>
        /// Parses the string into the enum and defers to the enum overload, so both overloads give
        /// the same name for the same ID.
        /// </summary>
        internal static string GetNameForDtmApplicationID(string stApplicationID)
        {
            DTMFunctionBaseElement.ApplicationIDEnum eID = DTMFunctionBaseElement.StringToApplicationID(stApplicationID);
            return GetNameForDtmApplicationID(eID);
        }

        /// <summary>
        /// Listed IDs map to localized strings. Any other value falls back to the enum member's
        /// name, which is not translated.
        /// </summary>
        internal static string GetNameForDtmApplicationID(DTMFunctionBaseElement.ApplicationIDEnum ApplicationID)
        {
            switch (ApplicationID)
            {
                case DTMFunctionBaseElement.ApplicationIDEnum.AdjustSetValue:
                    return Strings.StandardCommandAdjustSetValue;
                case DTMFunctionBaseElement.ApplicationIDEnum.AssetManagement:
                    return Strings.StandardCommandAssetManagement;
                case DTMFunctionBaseElement.ApplicationIDEnum.AuditTrail:
                    return Strings.StandardCommandAuditTrail;
                case DTMFunctionBaseElement.ApplicationIDEnum.Calibration:
                    return Strings.StandardCommandCalibration;
                case DTMFunctionBaseElement.ApplicationIDEnum.Configuration:
                    return Strings.StandardCommandConfiguration;
                case DTMFunctionBaseElement.ApplicationIDEnum.Diagnosis:
                    return Strings.StandardCommandDiagnosis;
                case DTMFunctionBaseElement.ApplicationIDEnum.Force:
                    return Strings.StandardCommandForce;
                case DTMFunctionBaseElement.ApplicationIDEnum.Identify:
                    return Strings.StandardCommandIdentify;
                case DTMFunctionBaseElement.ApplicationIDEnum.MainOperation:
                    return Strings.StandardCommandMainOperation;
                case DTMFunctionBaseElement.ApplicationIDEnum.Management:
                    return Strings.StandardCommandManagement;
                case DTMFunctionBaseElement.ApplicationIDEnum.NetworkManagment:
                    return Strings.StandardCommandNetworkManagement;
                case DTMFunctionBaseElement.ApplicationIDEnum.Observe:
                    return Strings.StandardCommandObserve;
                case DTMFunctionBaseElement.ApplicationIDEnum.OfflineCompare:
                    return Strings.StandardCommandOfflineCompare;
                case DTMFunctionBaseElement.ApplicationIDEnum.OfflineParameterize:
                    return Strings.StandardCommandOfflineParameterize;
                case DTMFunctionBaseElement.ApplicationIDEnum.OnlineCompare:
                    return Strings.StandardCommandOnlineCompare;
                case DTMFunctionBaseElement.ApplicationIDEnum.OnlineParameterize:
                    return Strings.StandardCommandOnlineParameterize;
                default:
                    return ApplicationID.ToString();
            }
        }

        /// <summary>
        /// Matches the four-argument overload so Invoke can call that same method again on the UI
        /// thread.
        /// </summary>
        private delegate void LogEventDelegate1(LogEventTypeEnum eventType, string eventSource, string message, string parameters);


        /// <summary>
        /// Without a frame the message is discarded. The filter runs first, on the calling thread.
        /// On a worker thread the call is marshalled with Invoke, which waits until the UI thread
        /// has stored the message, so the message storage is only touched from the UI thread.
        /// </summary>
        internal static void LogFdtMessage(LogEventTypeEnum eventType, string eventSource, string message, string parameters)
        {
            if (SystemInstances.Engine.Frame == null)
                return;

            if (HideScaryMessageFromEndUser(eventType, message))
                return;
            if (SystemInstances.FrameForm.InvokeRequired)
            {
                SystemInstances.FrameForm.Invoke(new LogEventDelegate1(LogFdtMessage),
                    eventType, eventSource, message, parameters);
            }
            else
            {
                SystemInstances.MessageStorage.AddMessage(FDTMessageCategory.Singleton,
                    new FDTMessage(eventType, eventSource, message, parameters));
            }
        }

        /// <summary>
        /// Matches the three-argument overload for the same re-entry through Invoke.
        /// </summary>
        private delegate void LogEventDelegate2(LogEventTypeEnum eventType, string eventSource, string message);

        /// <summary>
        /// Same flow as the four-argument overload, except that storing is also skipped when no
        /// IEngine system instance is registered, and the parameters field is passed as null.
        /// </summary>
        internal static void LogFdtMessage(LogEventTypeEnum eventType, string eventSource, string message)
        {
            if (SystemInstances.Engine.Frame == null)
                return;

            if (HideScaryMessageFromEndUser(eventType, message))
                return;

            if (SystemInstances.FrameForm.InvokeRequired)
            {
                SystemInstances.FrameForm.Invoke(new LogEventDelegate2(LogFdtMessage),
                    eventType, eventSource, message);
            }
            else
            {
                if (ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IEngine).FullName))
                {
                    SystemInstances.MessageStorage.AddMessage(FDTMessageCategory.Singleton,
                        new FDTMessage(eventType, eventSource, message, null));
                }
            }
        }

        /// <summary>
        /// True means hide: the text then goes only to Debug output. With verbose mode and the
        /// temporary flag both off, everything is hidden. With only the temporary flag on, only
        /// Error events pass. Even then, and in verbose mode, the known messages listed below are
        /// hidden. For example, an Error reading "Error during parameter upload" is hidden in every
        /// mode.
        /// </summary>
        private static bool HideScaryMessageFromEndUser(LogEventTypeEnum eventType, string stMessage)
        {
            if (!FdtOptionHelper.VerboseMode && !_bLogErrorsTemporarily)
            {
                Debug.WriteLine(stMessage);
                return true;
            }

               // Reached only when verbose mode or the temporary flag is on; this branch hides
               // non-errors when the flag alone caused the first check to pass.
               if (_bLogErrorsTemporarily && eventType != LogEventTypeEnum.Error && !FdtOptionHelper.VerboseMode)
                {
                    Debug.WriteLine(stMessage);
                    return true;
                }


            // Contains is an ordinal, case-sensitive match anywhere in the text. The last two use
            // Equals, so a longer message that starts with those words is not hidden.
            if (stMessage.Contains("channel with this ID already exists") ||
                stMessage.Contains("Can't access channel") ||
                stMessage.Contains("##OEMFDTContainer") ||
                stMessage.Contains("DTM shutdown was forced") ||
                stMessage.Contains("COM Object that has been separated") ||
                stMessage.Contains("Timeout occurred when closing DTM user") ||
                stMessage.Contains("DTM user interface close failed") ||
                stMessage.Contains("Force DTM shutdown") ||
                stMessage.Contains("IDtmOnlineParameter.UploadRequest call failed") ||
                stMessage.Contains("IDtmOnlineParameter.DownloadRequest call failed") ||
                stMessage.Equals("Error during parameter upload") ||
                stMessage.Equals("Error during parameter download")
                )
            {
                Debug.WriteLine(stMessage);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Static and shared, so once set it changes filtering for every caller until it is cleared
        /// again.
        /// </summary>
        internal static bool EnableLoggingOfErrorsTemporarily
        {
            get { return _bLogErrorsTemporarily; }
            set { _bLogErrorsTemporarily = value; }
        }

        /// <summary>
        /// Takes the thread's UI culture unless the component manager is set to a specific startup
        /// culture that differs from the OS and from that UI culture; in that case it uses the
        /// startup culture. Role and phase are always Administrator and Runtime. A null or empty
        /// user name becomes the localized administrator label.
        /// </summary>
        internal static UserInformation CreateDefaultUserInfo(string stUserName)
        {
            CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
            ComponentManager2 compManager = ComponentManager.Singleton as ComponentManager2;
            if (compManager != null && !compManager.SameStartupCultureAsOS && !ci.Equals(compManager.SpecificStartupCulture))
            {
                ci = compManager.SpecificStartupCulture;
            }

            // Neutral German, English and French cultures are swapped for specific cultures of the
            // same language, so a neutral culture with LCID 0x0009 becomes CultureInfo(1033).
            // Greek and every specific culture, such as LCID 1031 itself, fall through unchanged.
            switch (ci.LCID)
            {
                case 0x0007: //German
                    ci = new CultureInfo(1031);
                    break;
                case 0x0009: //English
                    ci = new CultureInfo(1033);
                    break;
                case 0x000C: //French
                    ci = new CultureInfo(1036);
                    break;
                case 0x0008: //Greek
                    break;
                default: // LCID not found
                    break;
            }
            UserInformation UserInfo = new UserInformation();
            UserInfo.OperationPhase = OperationPhaseEnum.Runtime;
            UserInfo.UserRole = UserRoleEnum.Administrator;
            UserInfo.Culture = ci;

            if (stUserName != null && stUserName != string.Empty)
                UserInfo.UserName = stUserName;
            else
                UserInfo.UserName = Strings.UserRoleAdministrator;
            return UserInfo;
        }


        /// <summary>
        /// Only the first character is checked, so input that already starts with a quote is
        /// returned exactly as given.
        /// </summary>
        internal static string WrapInHighCommas(string stInput)
        {
            if (stInput.StartsWith("'"))
            {
                return stInput;
            }
            else
            {
                return "'" + stInput + "'";
            }
        }

        /// <summary>
        /// Removes the first and last characters whenever the first one is a quote; the last
        /// character is not checked. 'abc' becomes abc, and abc is returned unchanged.
        /// </summary>
        internal static string StripHighCommas(string stInput)
        {
            if (stInput.StartsWith("'"))
            {
                return stInput.Substring(1, stInput.Length - 2);
            }
            else
            {
                return stInput;
            }
        }

        /// <summary>
        /// The key is the topology record prefix, the project ID, a dot and the DTM ID. Writing a
        /// null stream removes the entry, and this is done only when the entry exists.
        /// </summary>
        internal static void RemoveAuxiliaryTopologyRecord(string stDTMID, int nProjectHandle, string stProjectID)
        {
            string stKeyName = FdtConstants.IDSTR_TOPOLOGYRECORD + stProjectID + "." + stDTMID;
            if (SystemInstances.ObjectMgr.ExistsAuxiliaryFileEntry(nProjectHandle, stKeyName))
            {
                SystemInstances.ObjectMgr.PutAuxiliaryFileEntry(nProjectHandle, stKeyName, (Stream)null);
            }
        }

        /// <summary>
        /// Removes the whole topology property from the object. The first open editor showing that
        /// object is passed to SetObject so it learns of the change; if none is open, null is
        /// passed. Failures are reported through the message service and not rethrown.
        /// </summary>
        internal static void RemoveProjectTopologyProperty(Guid topLevelObjectGuid, int nProjectHandle)
        {
            try
            {
                IMetaObject metaProject = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, topLevelObjectGuid);
                metaProject.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY);

                // inform open editors
                IEditor pEditor = null;
                IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();
                foreach (IEditor editor in editors)
                {
                    if (editor.ObjectGuid == metaProject.ObjectGuid)
                    {
                        pEditor = editor;
                        break;
                    }
                }
                SystemInstances.ObjectMgr.SetObject(metaProject, true, pEditor);
            }
            catch (Exception ex)
            {
                SystemInstances.MessageService.Error("Failed to remove Project Topology Property: " + ex.Message, "Error_FailedToRemoveProjectTopology");
            }
        }

        /// <summary>
        /// The key here is project ID, object Guid and DTM ID joined by dots, with no prefix, which
        /// is a different shape from the auxiliary record key. The dictionary is checked through a
        /// read-only stub first, so the object is taken for modification only when there is
        /// something to remove. Returns false only when an exception occurs, such as a project ID
        /// that is not a Guid; a missing property or key still returns true.
        /// </summary>
        internal static bool RemoveProjectTopologyRecord(string stDTMID, string stObjectGuid, string stProjectID, int nProjectHandle)
        {
            try
            {
                string stKeyName = stProjectID + "." + stObjectGuid + "." + stDTMID;

                IMetaObjectStub projStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, new Guid(stProjectID));
                ProjectTopologyProperty projtopoprop = projStub.GetProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY) as ProjectTopologyProperty;
                if (projtopoprop != null)
                {
                    if (projtopoprop.ProjectTopologyDictionary.ContainsKey(stKeyName))
                    {
                        IMetaObject metaProject = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, new Guid(stProjectID));
                        // The dictionary edited here belongs to the property read from the stub.
                        // Removing and re-adding the property puts that edited copy onto the
                        // modifiable object before SetObject stores it.
                        projtopoprop.ProjectTopologyDictionary.Remove(stKeyName);
                        metaProject.RemoveProperty(FdtConstants.GUID_PROJECT_TOPOLOGY_PROPERTY);
                        metaProject.AddProperty(projtopoprop);

                        // inform open editors
                        IEditor pEditor = null;
                        IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();
                        foreach (IEditor editor in editors)
                        {
                            if (editor.ObjectGuid == metaProject.ObjectGuid)
                            {
                                pEditor = editor;
                                break;
                            }
                        }
                        SystemInstances.ObjectMgr.SetObject(metaProject, true, pEditor);

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemInstances.MessageService.Error("Failed to remove Project Topology Record: " + ex.Message, "Error_FailedToRemoveProjectTopologyRecord");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The preferred path is the system temp folder, then the OEM product folder, then
        /// FdtTemporaryFiles. Any exception there, including an engine that is not IEngine3, falls
        /// back to a Temp folder under the FDT directory. Failure to create that folder is ignored,
        /// so the returned path may not exist.
        /// </summary>
        internal static string GetTempDirectory()
        {
            string directory = null;
            try
            {
                directory = Path.GetTempPath();
                directory = Path.Combine(directory, ((IEngine3)SystemInstances.Engine).OEMCustomization.ProductPathComponent);
                directory = Path.Combine(directory, "FdtTemporaryFiles");
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                return directory;
            }
            catch
            {
            }

            directory = FdtHelper.GetFdtDirectory() + "\\Temp";
            if (!Directory.Exists(directory))
            {
                try
                {
                    Directory.CreateDirectory(directory);
                }
                catch
                {
                }
            }
            return directory;
        }

        /// <summary>
        /// The OEM FDT/FdtDirectory setting wins and is returned without checking that it exists.
        /// Otherwise an FDT subfolder of the component root is used. Without either, an error is
        /// logged and an empty string returned.
        /// </summary>
        internal static string GetFdtDirectory()
        {
            string stDirectory = null;
            if (SystemInstances.Engine is IEngine3)
            {
                stDirectory = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetStringValue("FDT", "FdtDirectory");
                if (stDirectory != null)
                {
                    return stDirectory;
                }
            }
            stDirectory = ComponentManager.Singleton.RootFolder;
            if (stDirectory != null)
            {
                return stDirectory + "\\FDT";
            }
            FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, typeof(FdtIntegration).ToString(), Strings.ErrorFindingFdtDirectory);
            return string.Empty;
        }

        /// <summary>
        /// The OEM FDT/BulkDataDirectory setting is used and created if missing. Otherwise the path
        /// is common application data, then the product folder (ELREVIA when the engine is not
        /// IEngine3), then FDT, then BulkData. Any exception, including a failed CreateDirectory,
        /// leads to the logged error and an empty string; the logged text is the same one used for
        /// the FDT directory.
        /// </summary>
        internal static string GetBulkDataDirectory()
        {
            try
            {
                string bulkDataDirectory = null;
                if (SystemInstances.Engine is IEngine3)
                {
                    bulkDataDirectory = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetStringValue("FDT", "BulkDataDirectory");
                    if (bulkDataDirectory != null)
                    {
                        if (!Directory.Exists(bulkDataDirectory))
                        {
                            Directory.CreateDirectory(bulkDataDirectory);
                        }
                        return bulkDataDirectory;
                    }
                }
                bulkDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (bulkDataDirectory != null)
                {
                    string productPathComponent = "ELREVIA";
                    if (SystemInstances.Engine is IEngine3)
                    {
                        productPathComponent = ((IEngine3)SystemInstances.Engine).OEMCustomization.ProductPathComponent;
                    }
                    bulkDataDirectory = Path.Combine(bulkDataDirectory, productPathComponent, "FDT", "BulkData");
                    if (!Directory.Exists(bulkDataDirectory))
                    {
                        Directory.CreateDirectory(bulkDataDirectory);
                    }
                    return bulkDataDirectory;
                }
            }
            catch
            {
            }
            FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, typeof(FdtIntegration).ToString(), Strings.ErrorFindingFdtDirectory);
            return string.Empty;
        }

        /// <summary>
        /// States not listed show the destroyed text. The mapping must stay in step with
        /// GetEnumNameForDtmState.
        /// </summary>
        internal static string GetNameForDtmState(DTMStateEnum dtmState)
        {
            switch (dtmState)
            {
                case DTMStateEnum.Busy:
                    return Strings.StateBusy;
                case DTMStateEnum.CommunicationSet:
                    return Strings.StateCommunicationSet;
                case DTMStateEnum.Destroyed:
                    return Strings.StateDestroyed;
                case DTMStateEnum.GoingOffline:
                    return Strings.StateGoingOffline;
                case DTMStateEnum.GoingOnline:
                    return Strings.StateGoingOnline;
                case DTMStateEnum.Online:
                    return Strings.StateOnline;
                case DTMStateEnum.Running:
                    return Strings.StateRunning;
                default:
                    return Strings.StateDestroyed;
            }
        }
        
        /// <summary>
        /// Same mapping as GetNameForDtmState but to DtmState values; unlisted states also become
        /// Destroyed.
        /// </summary>
        internal static DtmState GetEnumNameForDtmState(DTMStateEnum dtmState)
        {
            switch (dtmState)
            {
                case DTMStateEnum.Busy:
                    return DtmState.Busy;
                case DTMStateEnum.CommunicationSet:
                    return DtmState.CommunicationSet;
                case DTMStateEnum.Destroyed:
                    return DtmState.Destroyed;
                case DTMStateEnum.GoingOffline:
                    return DtmState.GoingOffline;
                case DTMStateEnum.GoingOnline:
                    return DtmState.GoingOnline;
                case DTMStateEnum.Online:
                    return DtmState.Online;
                case DTMStateEnum.Running:
                    return DtmState.Running;
                default:
                    return DtmState.Destroyed;
            }
        }


        /// <summary>
        /// Empty text is rejected. Any existing object with this name that is a device object
        /// blocks it, while other object types with the same name do not. Finally, the first token
        /// the scanner returns must be an identifier; later tokens are not inspected.
        /// </summary>
        internal static bool CheckUniqueName(int nProjectHandle, string stIdentifier)
        {
            if (stIdentifier == "")
                return false;

            Guid[] foundGuids = SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle, stIdentifier);
            foreach (Guid guid in foundGuids)
            {
                IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType)) // device, e.g. a fieldbus stack, is only possible top project level
                {
                    return false;
                }
            }

            IToken token = null;
            IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stIdentifier, false, false, false, false);
            scanner.GetNext(ref token);
            if (token.Type != TokenType.Identifier)
            {
                return false;
            }
            return true;
        }

        internal static string CreateUniqueName(int nProjectHandle, string stBaseName)
        {
            int nCount = 1;
            // A base name whose first token no suffix makes an identifier gets a leading "_", so
            // the loop below ends.
            IToken token = null;
            // The probe adds the same suffix the loop would add, so it tests the shape of later
            // candidates, not just the bare base name.
            IScanner scanner = SystemInstances.LanguageModelMgr.CreateScanner(stBaseName.EndsWith("_") ? stBaseName + "1" : stBaseName + "_1", false, false, false, false);
            scanner.GetNext(ref token);
            if (token.Type != TokenType.Identifier)
            {
                // After this, the unchanged base and every numbered candidate carry the leading
                // underscore.
                stBaseName = "_" + stBaseName;
            }
            string stUniqueName = stBaseName;
            // Tries stBaseName first, then adds 1, 2, 3 ... until CheckUniqueName accepts it. For
            // example "Dev" gives "Dev_1", "Dev_2", and "Dev_" gives "Dev_1". Each try builds on
            // stBaseName, never on the last candidate.
            while (!CheckUniqueName(nProjectHandle, stUniqueName))
            {
                if (stBaseName.EndsWith("_"))
                {
                    stUniqueName = stBaseName + nCount.ToString();
                }
                else
                {
                    stUniqueName = stBaseName + "_" + nCount.ToString();
                }
                nCount++;
            }
            // Each candidate passed CheckUniqueName at the moment it was tested, so the result
            // depends on the project's contents at that time.
            return stUniqueName;
        }
        #endregion
    }
}
