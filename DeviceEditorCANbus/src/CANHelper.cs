/*
 * Static helpers that let the CANbus device editor reason about a project's device tree. They
 * fetch device objects from open editors or from the object manager, classify devices into CANopen
 * roles, pick the connectors that carry bus, manager, remote, safety and module data, and climb
 * parent links to reach the CAN bus, the CANopen manager, the PLC or the root host. On top of
 * these lookups sit readers for baud rate, bus cycle time, scan support and supported functions, a
 * trimmer for the download set of remote device parameters, a checker for IEC literal lists, and
 * builders for unique IEC identifiers. The class keeps no state, and every call goes through
 * APEnvironment, so results reflect the projects and editors open at that moment. Many lookups
 * swallow exceptions and answer null, NONE, 0, Guid.Empty or false instead.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.Redundancy;
using System;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;





namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    public class CANHelper
    {

        /// <summary>
        /// Checks if the redundancy is active for the application contained in the selected project
        /// </summary>
        /// <param name="projectHandle">handle of the project</param>
        /// <param name="deviceGuid">selected device</param>
        /// <returns></returns>

        public static bool IsRedundancyActive(int projectHandle, Guid deviceGuid)
        {
            bool blnReturn = false;

            // The PLC is resolved in projectHandle, but the application is then looked up in the
            // primary project. When the PLC has no IDriverInfo2, GetIoApplicationGuid yields
            // Guid.Empty, and the method returns false without enumerating anything.
            Guid ApplicationGuid = GetIoApplicationGuid(GetPLCDevice(projectHandle, deviceGuid));
            // All three conditions must hold before the children are read: a primary project is
            // open, an application guid was found, and that application exists in the primary
            // project.
            if (APEnvironment.Engine.Projects.PrimaryProject != null && ApplicationGuid != Guid.Empty && APEnvironment.ObjectMgr.ExistsObject(APEnvironment.Engine.Projects.PrimaryProject.Handle, ApplicationGuid))
            {
                // Only the application's direct sub-objects are examined; deeper descendants are
                // never visited.
                foreach (Guid objGuid in APEnvironment.ObjectMgr.GetMetaObjectStub(APEnvironment.Engine.Projects.PrimaryProject.Handle, ApplicationGuid).SubObjectGuids)
                {
                    if (IsRedundancyObject(objGuid))
                    {
                        // One redundancy child is enough. The loop stops at the first match, so
                        // further children are not loaded.
                        blnReturn = true;
                        break;
                    }
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Checks if the corresponding object is a RedundancyObject
        /// </summary>
        /// <param name="guid">Guid of the Object to check</param>
        /// <returns>true if RedundancyObject, else false</returns>

        public static bool IsRedundancyObject(Guid guid)
        {
            try
            {
                // Without a primary project, or for a guid the primary project does not hold, the
                // answer is false.
                if ((APEnvironment.Engine.Projects.PrimaryProject != null) &&
                    (APEnvironment.ObjectMgr.ExistsObject(APEnvironment.Engine.Projects.PrimaryProject.Handle, guid)))
                {
                    IMetaObjectStub metaStub = APEnvironment.ObjectMgr.GetMetaObjectStub(APEnvironment.Engine.Projects.PrimaryProject.Handle, guid);
                    // Only the stub's declared type is tested, so the object itself is not loaded.
                    // Any type that implements IRedundancyObject, directly or through a derived
                    // interface, counts.
                    return typeof(IRedundancyObject).IsAssignableFrom(metaStub.ObjectType);
                }
            }
            catch
            {
            }
            // Any exception from the object manager is swallowed, so the caller gets false instead
            // of a failure.
            return false;
        }

        /// <summary>
        /// Returns the  device  belonging to the specified MetaInformation.
        /// The device is searched for in the editors open at the time of the call.
        /// If no editor is found, the device is read from the object manager.
        /// </summary>
        /// <param name="nProjectHandle"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static IDeviceObject GetDeviceObjectFromEditor(int nProjectHandle, Guid guid)
        {
            IDeviceObject deviceReturn = null;
            // An unknown guid returns null before the editor list is touched.
            if (APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, guid))
            {
         

                // Find all open editors
                IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
                // Has a device editor been found?
                bool foundEditor = false;

                IDeviceEditorFrame deviceEditorFrame = null;
                // Look for an editor for this connector
                foreach (IEditor editor in editors)
                {
                    // The first editor bound to the guid decides the outcome. If it is not an
                    // IDeviceEditorFrame, the search stops and the data is taken from the object
                    // manager instead.
                    if (editor.ObjectGuid == guid)
                    {
                        deviceEditorFrame = editor as IDeviceEditorFrame;
                        if (deviceEditorFrame == null)
                        {
                            break;
                        }

                        foundEditor = true;
                        break;
                    }
                }

                // foundEditor is set only when the frame cast succeeded, so deviceEditorFrame is
                // never null in the else branch.
                if (!foundEditor)
                {
                    // No editors - take the data from the objects
                    deviceReturn = GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, guid));
                }
                else
                {
                    // The device comes from the open frame rather than the stored object, so
                    // callers see the editor's view of it.
                    deviceReturn = deviceEditorFrame.GetDeviceObject(false);
                }
            }
            return deviceReturn;
        }

        /// <summary>
        /// Returns a device from the project whos guid is included in the meta information object 'meta'
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns> 
        public static IDeviceObject GetDeviceObject(IMetaObject meta)
        {
            IDeviceObject deviceRet = null;
            // Three shapes are accepted. An explicit connector resolves to its device, a slot
            // object to the device it holds, and a plain device object is returned as is. A null
            // meta, a null Object, or any other object kind yields null.
            if (meta != null && meta.Object != null)
            {
                if (meta.Object is IExplicitConnector)
                {
                    IExplicitConnector explicitCon = meta.Object as IExplicitConnector;
                    if (explicitCon != null)
                    {
                        deviceRet = explicitCon.GetDeviceObject();
                    }
                }

                if (meta.Object is ISlotDeviceObject)
                {
                    // For a slot, the device is obtained from the slot itself, not from the slot's
                    // meta object.
                    deviceRet = (meta.Object as ISlotDeviceObject).GetDeviceObject();
                }
                else if (meta.Object is IDeviceObject)
                {
                    deviceRet = meta.Object as IDeviceObject;
                }
            }
            return deviceRet;
        }





         /// <summary>
        /// Checks if the devices have been loaded into the RAM yet.
        /// </summary>
        public static bool ProjectLoadFinished
        {
            get
            {
                // Check whether all projects are loaded 
                foreach (IProject project in APEnvironment.Engine.Projects.Projects)
                {
                    // Every open project is asked in turn, and a single project that is still
                    // loading makes the result false. With no project open the loop does not run
                    // and the result is true.
                    if (!APEnvironment.ObjectMgr.IsLoadProjectFinished(project.Handle, out _))
                        return false;
                }
                return true;

            }
        }


        /// <summary>
        /// Trims which host parameters of a remote device are downloaded. The device must have a
        /// remote device connector, because that connector is used without a null check.
        /// </summary>
        public static void OptimizeConfig(IDeviceObject deviceToModify)
        {
            IConverterFromIEC converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            IConnector remoteConnector;
            remoteConnector = GetRemoteDeviceConnector(deviceToModify);
            bool bSupportedFunctionsAvailable = true;

            // The Download flag is read before it is cleared, because it records whether
            // supported-functions data was set for download, and the later block depends on that.
            // Because this call clears it, a second OptimizeConfig on the same device finds it
            // false and skips the later block. When the parameter is absent the flag stays true.
            IParameter4 param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_SUPPORTEDFUNCTIONS) as IParameter4;
            if (param != null)
            {
                if (param.Download == false)
                {
                    bSupportedFunctionsAvailable = false;
                }
                param.SetDownload(false);
            }
            // The SDO timeout is handled whether or not supported functions were downloaded.
            param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_SDOTIMEOUT) as IParameter4;
            if (param != null)
            {
                try
                {
                    object value;
                    TypeClass type;
                    // The IEC literal is converted to a number. Exactly 1000000 turns its download
                    // off, and any other value turns it on. If conversion fails, the empty catch
                    // leaves the flag as it was.
                    converterFromIEC.GetLiteralValue(param.Value, out value, out type);
                    UInt32 timeOut = Convert.ToUInt32(value);
                    if (timeOut == 1000000)
                    {
                        param.SetDownload(false);
                    }
                    else
                    {
                        param.SetDownload(true);
                    }
                }
                catch
                {
                }
            }
            // This block runs only when supported functions were set for download or the parameter
            // did not exist.
            if (bSupportedFunctionsAvailable)
            {


                // Device type and number of receive PDOs are each excluded from download when
                // present.
                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_DEVICETYPE) as IParameter4;
                if (param != null)
                {
                    param.SetDownload(false);
                }

                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NROFRXPDO) as IParameter4;
                if (param != null)
                {
                    param.SetDownload(false);
                }

                int iNr = 0;
                // Heartbeat consumer parameters sit 16 ids apart: CAN_DEVICE_HEARTBEATCONSUMER1,
                // then +16, then +32 and so on. The walk stops at the first id that is not
                // present, so a gap in the sequence ends it early.
                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_HEARTBEATCONSUMER1 + iNr * 16) as IParameter4;
                while (param != null)
                {
                    param.SetDownload(false);
                    iNr++;
                    param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_HEARTBEATCONSUMER1 + iNr * 16) as IParameter4;
                }

                // Ids 7 through 10 are removed from the set entirely rather than excluded from
                // download. Contains guards each removal, so absent ids are skipped.
                for (Int64 parameterId = 7; parameterId <= 10; parameterId++)
                {
                    if (remoteConnector.HostParameterSet.Contains(parameterId))
                    {
                        remoteConnector.HostParameterSet.RemoveParameter(parameterId);
                    }
                }

                // Sync, sync window length and EMCY inhibit time are each excluded from download
                // when present.
                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_SYNC) as IParameter4;
                if (param != null)
                {
                    param.SetDownload(false);
                }
                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_SYNCWINDOWLENGTH) as IParameter4;
                if (param != null)
                {
                    param.SetDownload(false);
                }
                param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_EMCYINHIBITTIME) as IParameter4;
                if (param != null)
                {
                    param.SetDownload(false);
                }
            }
        }



        /// <summary>
        /// Returns the first direct child of the application whose stub type implements
        /// ILibManObject. It returns Guid.Empty when the application stub is null or no child
        /// matches.
        /// </summary>
        public static Guid GetLibraryManagerGuid(int ProjectHandle, Guid ApplicationGuid)
        {
            IMetaObjectStub application = APEnvironment.ObjectMgr.GetMetaObjectStub(ProjectHandle, ApplicationGuid);
            if (application != null)
            {
                foreach (Guid guid in application.SubObjectGuids)
                {
                    IMetaObjectStub sub = APEnvironment.ObjectMgr.GetMetaObjectStub(application.ProjectHandle, guid);
                    // Children are read with the application stub's own project handle, so the
                    // result belongs to the same project as the application.
                    if (typeof(ILibManObject).IsAssignableFrom(sub.ObjectType))
                    {
                        return guid;
                    }
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Determines the CANopen role of a device.
        /// </summary>
        /// <param name="ParentObjectGuid"></param>
        /// <param name="properties"></param>
        /// <returns></returns>
        private static CANopenDeviceType GetCANopenDeviceType(int iProjectHandle, System.Guid ParentObjectGuid, IObjectProperty[] properties)
        {
            try
            {
                foreach (IObjectProperty ioProperty in properties)
                {
                    if (ioProperty is IDeviceProperty)
                    {
                        IDeviceProperty deviceProperty = ioProperty as IDeviceProperty;
                        if (deviceProperty.DeviceIdentification != null)
                        {
                            IDeviceIdentification deviceIdentification = deviceProperty.DeviceIdentification;

                            // A remote device whose parent is itself a remote or safety remote
                            // device is classified CAN_MODULE. The parent is classified through
                            // the public overloads, which come back into this method, so the check
                            // climbs one level per nested call. For example, a REMOTE_DEVICE entry
                            // under a parent classified CANOPEN_REMOTEDEVICE returns CAN_MODULE,
                            // while under a CANBUS parent it returns CANOPEN_REMOTEDEVICE.
                            if ((deviceIdentification.Type == CANConstants.REMOTE_DEVICE) || (deviceIdentification.Type == CANConstants.SAFE_REMOTE_DEVICE))
                            {
                                CANopenDeviceType type = CANHelper.GetCANopenDeviceType(iProjectHandle, ParentObjectGuid);
                                if ((type == CANopenDeviceType.CANOPEN_REMOTEDEVICE) || (type == CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE))
                                {
                                    return CANopenDeviceType.CAN_MODULE;
                                }
                                else if (deviceIdentification.Type == CANConstants.REMOTE_DEVICE)
                                {
                                    return CANopenDeviceType.CANOPEN_REMOTEDEVICE;
                                }
                                else
                                {
                                    return CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE;
                                }
                            }
                            else if (deviceIdentification.Type == CANConstants.CAN_TYPE)
                            {
                                // CAN bus and manager identifications map directly and involve no
                                // parent lookup.
                                return CANopenDeviceType.CANBUS;
                            }
                            else if (deviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                            {
                                return CANopenDeviceType.CANOPEN_MANAGER;
                            }

                        }
                    }
                    // Explicit connector properties map their ModuleType directly, without the
                    // parent check, so a connector entry never yields CAN_MODULE.
                    if (ioProperty is IExplicitConProperty)
                    {
                        IExplicitConProperty connectProperty = ioProperty as IExplicitConProperty;

                        if (connectProperty.ModuleType == CANConstants.REMOTE_DEVICE)
                        {
                            return CANopenDeviceType.CANOPEN_REMOTEDEVICE;
                        }
                        else if (connectProperty.ModuleType == CANConstants.SAFE_REMOTE_DEVICE)
                        {
                            return CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE;
                        }
                        else if (connectProperty.ModuleType == CANConstants.CAN_TYPE)
                        {
                            return CANopenDeviceType.CANBUS;
                        }
                        else if (connectProperty.ModuleType == CANConstants.CANOPEN_MANAGER)
                        {
                            return CANopenDeviceType.CANOPEN_MANAGER;
                        }
                    }
                }
            }
            catch
            {
            }
            return CANopenDeviceType.NONE;
        }

        /// <summary>
        /// Determines the CANopen role of a device.
        /// Does the same as GetCANopenDeviceType(IMetaObjectStub meta),
        /// but has better performance if there is already an IMetaObject object.
        /// </summary>
        /// <param name="meta"></param>
        /// <returns></returns>
        public static CANopenDeviceType GetCANopenDeviceType(IMetaObject meta)
        {
            CANopenDeviceType ret = CANopenDeviceType.NONE;
            try
            {
                // Only device objects are classified; anything else stays NONE.
                if (meta != null && meta.Object != null && typeof(IDeviceObject).IsAssignableFrom(meta.Object.GetType()))
                {
                    IObjectProperty[] props = null;
                    if (typeof(ISlotDeviceObject).IsAssignableFrom(meta.Object.GetType()))
                    {
                        //meta.ObjectGuid is the Guid of the Connection, the ConnectropropertyDB does not exist.
                        //Get the DeviceObject from the meta Information and check this
                        if (APEnvironment.ObjectMgr.ExistsObject(meta.ProjectHandle, meta.ObjectGuid))
                        {
                            // The device is reloaded through the object manager and
                            // GetDeviceObject, and its own meta properties are used in place of
                            // the slot's.
                            IDeviceObject device = CANHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(meta.ProjectHandle, meta.ObjectGuid));
                            if (device != null)
                            {
                                props = device.MetaObject.Properties;
                            }
                        }
                    }
                    else
                    {
                        // For an ordinary device the properties already on the given meta are
                        // used, so no extra load happens.
                        props = meta.Properties;
                    }

                    if (props != null)
                    {
                        // The handle and parent guid come from the original meta, not from a
                        // reloaded device. For a slot, the nested remote-device check therefore
                        // looks at the slot's parent.
                        ret = GetCANopenDeviceType(meta.ProjectHandle, meta.ParentObjectGuid, props);
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Returns a device type as an enum value.
        /// Does the same as GetCANopenDeviceType(IMetaObject meta),
        /// but has worse performance if there is already an IMetaObject object.
        /// </summary>
        /// <param name="metastub"></param>
        /// <returns></returns>
        public static CANopenDeviceType GetCANopenDeviceType(IMetaObjectStub metastub)
        {
            CANopenDeviceType ret = CANopenDeviceType.NONE;
            try
            {
                // A null stub, or a stub whose declared type is not a device, gives NONE without
                // loading anything.
                if (metastub != null && typeof (IDeviceObject).IsAssignableFrom(metastub.ObjectType))
                {
                    IObjectProperty[] props = null;
                    if (typeof(ISlotDeviceObject).IsAssignableFrom(metastub.ObjectType))
                    {
                        //metastub.ObjectGuid is the Guid of the Connection, the ConnectropropertyDB does not exist.
                        //Get the DeviceObject from the metastub and check this
                        if (APEnvironment.ObjectMgr.ExistsObject(metastub.ProjectHandle, metastub.ObjectGuid))
                        {
                            // Only slot devices force a full object load here; every other case
                            // works from the stub's stored properties.
                            IDeviceObject device = CANHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(metastub.ProjectHandle, metastub.ObjectGuid));
                            if (device != null)
                            {
                                props = device.MetaObject.Properties;
                            }
                        }
                    }
                    else
                    {
                        props = metastub.Properties;
                    }

                    if (props != null)
                    {
                        // As in the IMetaObject overload, the parent guid is taken from the given
                        // stub and not from a reloaded device.
                        ret = GetCANopenDeviceType(metastub.ProjectHandle, metastub.ParentObjectGuid, props);
                    }
                }
            }
            catch
            {
            }
            return ret;
        }



    /// <summary>
    /// Returns a device type as an enum value.
    /// Does the same as GetCANopenDeviceType(IMetaObjectStub metastub),
    /// but has worse performance if there is a metastub object.
    /// Does the same as GetCANopenDeviceType(IMetaObject meta),
    /// but has worse performance if there is already an IMetaObject object.
    /// </summary>
    /// <param name="iProjectHandle"></param>
    /// <param name="ObjectGuid"></param>
    /// <returns></returns>
    public static CANopenDeviceType GetCANopenDeviceType(int iProjectHandle, Guid ObjectGuid)
        {
            try
            {
                // Does the device exist?
                if (APEnvironment.ObjectMgr.ExistsObject(iProjectHandle, ObjectGuid))
                {
                   // The existence test keeps unknown guids from reaching the stub lookup; those
                   // guids and any exception give NONE.
                   return CANHelper.GetCANopenDeviceType(APEnvironment.ObjectMgr.GetMetaObjectStub(iProjectHandle, ObjectGuid));

                }
            }
            catch
            {
            }
            return CANopenDeviceType.NONE;
        }

        /// <summary>
        /// Checks that a comma-separated list of literals fits the IEC data type stDatatype. Every
        /// value must scan as a literal of the base type, and there may be no more values than Size
        /// divided by BaseType.Size. A blank data type or any exception gives false. When the
        /// parser is not an IParser2, the input passes unchecked.
        /// </summary>
        public static bool CheckValues(string stDatatype, string stValues)
        {
            try
            {
                // C-style hex prefixes become IEC prefixes in any case, so 0x1F and 0X1F are both
                // checked as 16#1F.
                stValues = stValues.ToUpperInvariant().Replace("0X", "16#");
                if (!string.IsNullOrWhiteSpace(stDatatype))
                {
                    // The same scanner first parses the type declaration and is later
                    // reinitialised with the values.
                    IScanner scanner = APEnvironment.LanguageModelMgr.CreateScanner(stDatatype, false, false, false, false);
                    IParser2 parser = APEnvironment.LanguageModelMgr.CreateParser(scanner) as IParser2;
                    if (parser != null)
                    {
                        ICompiledType dataType = parser.ParseTypeDeclaration();
                        // The ratio of the two sizes is the number of values allowed. For example,
                        // a type of size 8 over a base of size 2 allows 4 values, and a fifth
                        // non-comma token fails.
                        int iSize = dataType.Size(null);
                        int iBaseTypeSize = dataType.BaseType.Size(null);
                        bool bError = false;

                        int iCounter = 0;
                        //convert values to region for testing
                        string stTestValues = dataType.BaseType + "#" + stValues.Replace(" ", "").Replace(",", "," + dataType.BaseType + "#");
                        // For BIT and BOOL the prefix is rewritten to BOOL and hex markers are
                        // removed, so 16#1 is scanned as BOOL#1. This test compares the declared
                        // type name, not the base type, and ignores case.
                        if (stDatatype.ToUpperInvariant() == "BIT" || stDatatype.ToUpperInvariant() == "BOOL")
                        {
                            stTestValues = stTestValues.Replace("BIT", "BOOL");
                            stTestValues = stTestValues.Replace("16#", "");
                        }

                        scanner.Initialize(stTestValues);
                        IToken token;
                        // The first token is read before the loop, so even an empty value list is
                        // classified once before EOF ends the loop.
                        scanner.GetNext(out token);
                        do
                        {
                            // Integers are checked only for overflow here; the type prefix added
                            // above lets the scanner judge the range.
                            if (token.Type == TokenType.Integer)
                            {
                                ulong uiValue = 0;
                                bool bIsUnsigned = false;
                                Operator prefix = Operator.NOP;
                                bool bOverflow = false;
                                scanner.GetInteger(token, ref uiValue, ref bIsUnsigned, ref prefix, ref bOverflow);
                                if (bOverflow)
                                {
                                    // Overflow is forgiven only for hex text without a signed or
                                    // unsigned prefix, and only if the value fits the element
                                    // size. Every other overflowing integer fails at once.
                                    if (prefix == Operator.NOP && stTestValues.Substring(token.SourceOffset, token.Length).Contains("16#"))//no signed or unsigned data type and input is hex
                                    {
                                        //check here if data value fits in max. length
                                        IConverterToIEC converterToIEC = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Classic);
                                        //has to be done this way because of bool/bit
                                        byte[] tempByte = BitConverter.GetBytes(uiValue);
                                        // Overflow on a hex literal is tolerated as long as every
                                        // byte beyond the element type's size is zero. BitConverter uses
                                        // machine byte order, which is little-endian on Windows,
                                        // so index 0 is the lowest byte. For example, with size 2
                                        // a reported overflow on 16#10000 fails because byte 2
                                        // holds 1.
                                        for (int i = iBaseTypeSize; i < tempByte.Length; i++)
                                        {
                                            if (tempByte[i] != 0)
                                            {
                                                bError = true;
                                                break;
                                            }
                                        }
                                        // One non-zero high byte is enough: the outer loop is left
                                        // with bError set.
                                        if (bError)
                                        {
                                            break;
                                        }
                                    }//long constants cannot have a sign      
                                    else
                                    {
                                        bError = true;
                                        break;
                                    }
                                }
                            }
                            else if (token.Type == TokenType.Boolean)
                            {
                                // Boolean tokens are read but need no range check; they still
                                // count toward the value limit.
                                bool bValue = scanner.GetBoolean(token);
                            }
                            else if (token.Type == TokenType.Float)
                            {
                                // A floating-point literal is accepted only for REAL or LREAL base
                                // types, and then only if GetReal reports no overflow.
                                if (dataType.BaseType.Class != TypeClass.Real && dataType.BaseType.Class != TypeClass.LReal)
                                {
                                    bError = true; //can not convert to given data type
                                    break;
                                }
                                else
                                {
                                    double fValue = 0.0;
                                    Operator prefix = Operator.NOP;
                                    bool bOverflow = false;
                                    scanner.GetReal(token, ref fValue, ref prefix, ref bOverflow);
                                    if (bOverflow)
                                    {
                                        bError = true;
                                        break;
                                    }
                                }
                            }
                            else if (token.Type == TokenType.Text)
                            {
                                // Any Text token rejects the whole list.
                                bError = true;
                                break;
                            }

                            //count tokens for comparing to rest  - delimiter is not to be counted
                            if (token.Type != TokenType.Comma)
                            {
                                ++iCounter;
                            }
                            // The limit is checked after each counted token, so the check fails as
                            // soon as one value too many appears. Commas are not counted, so a
                            // trailing comma adds nothing.
                            if (iCounter > (iSize / iBaseTypeSize)) //more values than allowed
                            {
                                bError = true;
                                break;
                            }


                            scanner.GetNext(out token);
                        } while (token.Type != TokenType.EOF);
                        if (bError) return false;
                    }
                    // Reached when the list passed every check, or when no IParser2 was available.
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        public static bool CheckValues(byte byLength, string stDatatype, string stValues)
        {
            stValues = stValues.ToUpperInvariant().Replace("0X", "16#");
            // Array types are accepted without any check, and the array test ignores case, so
            // "array [0..3] OF BYTE" also passes. Every other type goes through the two-argument
            // overload.
            if (stDatatype.ToUpper().StartsWith("ARRAY"))
            {
                return true;
            }
            else
            {
                return CheckValues(stDatatype, stValues);
            }
        }


        /// <summary>
        /// Builds a valid IEC identifier from the given string
        /// </summary>
        /// <param name="stBase"></param>
        /// <returns></returns>
        public static string BuildIecIdentifier(string stBase)
        {
            // Expects a non-empty string, because the first character is read before the loop. A
            // leading digit gets an underscore prefix, since an IEC identifier cannot start with a
            // digit.
            bool bWasUnderscore = false;
            StringBuilder stringbuilder = new StringBuilder();
            if ("0123456789".IndexOf(stBase[0]) >= 0)
            {
                stringbuilder.Append('_');
                bWasUnderscore = true;
            }
            for (int i = 0; i < stBase.Length; i++)
            {
                char ch = stBase[i];
                // Only ASCII letters and digits are kept, and each run of other characters
                // collapses into one underscore. For example, "1 Node-A" becomes "_1_Node_A".
                if ((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))
                {
                    stringbuilder.Append(ch);
                    bWasUnderscore = false;
                }
                else
                {
                    if (!bWasUnderscore)
                    {
                        stringbuilder.Append('_');
                        bWasUnderscore = true;
                    }
                }
            }
            string stBuildIecIdentifier = stringbuilder.ToString();
            // Trailing underscores are removed one at a time, so "Node!!" first becomes "Node_"
            // and then "Node". Input made only of other characters ends up empty.
            for (; stBuildIecIdentifier.EndsWith("_"); stBuildIecIdentifier = stBuildIecIdentifier.Remove(stBuildIecIdentifier.Length - 1)) ;
            IToken token;
            // Only the first token the scanner reads is inspected. If its type is not Id, a single
            // underscore is appended to the trimmed text.
            APEnvironment.LanguageModelMgr.CreateScanner(stBuildIecIdentifier, false, false, false, false).GetNext(out token);
            if (token.Type != TokenType.Id)
            {
                return stBuildIecIdentifier + "_";
            }
            return stBuildIecIdentifier;
        }

        /// <summary>
        /// Tries the base name first, then appends a counter until CheckUniqueIdentifier accepts.
        /// "Node" goes to "Node_1", "Node_2" and so on, while "Node_" goes to "Node_1" without a
        /// doubled underscore. The counter is always appended to the original base, never to the
        /// previous attempt.
        /// </summary>
        public static string CreateUniqueIdentifier(int nProjectHandle, string stBaseName, IMetaObjectStub hostStub)
        {
            int iSuffix = 1;

            string newName = stBaseName;
            while (!CheckUniqueIdentifier(nProjectHandle, newName, hostStub))
            {
                // Because an empty name is never unique, an empty base skips straight to "_1".
                if (stBaseName.EndsWith("_"))
                {
                    newName = stBaseName + iSuffix.ToString();
                }
                else
                {
                    newName = stBaseName + "_" + iSuffix.ToString();
                }
                iSuffix++;
            }
            return newName;
        }

        /// <summary>
        /// A name is taken when some device object with that name shares its top-level host with
        /// hostStub. Non-device objects with the same name are ignored, and devices under other
        /// roots do not conflict.
        /// </summary>
        public static bool CheckUniqueIdentifier(int nProjectHandle, string stIdentifier, IMetaObjectStub hostStub)
        {
            // An empty identifier is never unique, so CreateUniqueIdentifier always adds a suffix
            // to an empty base.
            if (stIdentifier == "")
            {
                return false;
            }
            foreach (Guid GuidObject in APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle, stIdentifier))
            {
                IMetaObjectStub metaStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, GuidObject);
                if (typeof(PELTELOR.ElreVia.DeviceObject.IDeviceObject).IsAssignableFrom(metaStub.ObjectType))
                {
                    // With no host to compare against, any device with this name counts as a
                    // clash.
                    if (hostStub == null)
                    {
                        return false;
                    }
                    metaStub = GetHostStub(nProjectHandle, GuidObject);
                    // A device whose root cannot be resolved also counts as a clash.
                    if (metaStub == null)
                        return false;
                    // Roots are compared by guid, so two devices clash only inside the same root
                    // tree.
                    if (hostStub.ObjectGuid == metaStub.ObjectGuid)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Follows ParentObjectGuid up to the object that has none and returns that root stub. An
        /// object without a parent is its own root. An empty or unknown guid yields null.
        /// </summary>
        internal static IMetaObjectStub GetHostStub(int nProjectHandle, Guid ObjectGuid)
        {
            if (ObjectGuid != Guid.Empty && APEnvironment.ObjectMgr.ExistsObject(nProjectHandle, ObjectGuid))
            {
                IMetaObjectStub metaStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, ObjectGuid);
                // Each step loads one parent stub, so the cost grows with the depth of the tree.
                while (metaStub.ParentObjectGuid != Guid.Empty)
                {
                    metaStub = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, metaStub.ParentObjectGuid);
                }
                return metaStub;
            }
            return null;
        }

        /// <summary>
        /// Returns the manager of the selected device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static IDeviceObject GetCANBusDevice(IDeviceObject device)
        {

            // Climbs the parent chain one level at a time and stops at the first ancestor that is
            // the CAN bus. An explicit connector of CAN_TYPE resolves to its device, and a device
            // identified as CAN_TYPE is returned directly. If the climb reaches the root device
            // first, that root is returned. A device whose meta has no parent gives null.
            IMetaObject meta = device.MetaObject;
            while (meta != null && meta.ParentObjectGuid != Guid.Empty)
            {
                IMetaObject parent = APEnvironment.ObjectMgr.GetObjectToRead(meta.ProjectHandle, meta.ParentObjectGuid);
                if (parent != null)
                {
                    // The parameter is reused as a working variable, so the caller's device is no
                    // longer held once the first parent is seen.
                    device = null;
                    //In ElreVia 3.5 SP2 for some reason not all devices are returned correctly,
                    //because they are not stubs. This is why a if statement is included here...


                    try
                    {
                        //Check the cast to ExplicitConnector
                        if (parent.Object is IExplicitConnector)
                        {
                            IExplicitConnector explicitCon = parent.Object as IExplicitConnector;
                            //Check if modultype of ExplicitConnector is CAN_TYPE
                            if (explicitCon != null && explicitCon.ModuleType == CANConstants.CAN_TYPE)
                            {
                                device = explicitCon.GetDeviceObject();
                                return device;
                            }
                        }
                        //If parent not casted to ExplicitConnector
                        if (parent.Object is IDeviceObject)
                        {
                            // GetDeviceObject also accepts slot objects, so a slot parent is
                            // judged by the device it holds.
                            device = GetDeviceObject(parent);
                            //If modultype of IDeviceObject is CAN_TYPE
                            if (device != null && device.DeviceIdentification.Type == CANConstants.CAN_TYPE)
                            {
                                return device;
                            }
                            //Is root and not casted to explicite connector
                            if (device != null && parent.ParentObjectGuid == Guid.Empty)
                            {
                               foreach (IConnector connector in device.Connectors)
                               {
                                    if (connector.ModuleType == CANConstants.CAN_TYPE)
                                    {
                                        return device;
                                    }
                               }
                                return device;
                            }
                        }
                    }
                    catch
                    {

                    }
                }
                // Exceptions while inspecting one parent are swallowed and the climb moves on. A
                // parent that cannot be read leaves meta null, which ends the loop with null.
                meta = parent;
            }

            return null;
        }

        /// <summary>
        /// Returns the manager of the selected device.
        /// </summary>
        /// <param name="slavedevice"></param>
        /// <returns></returns>
        public static IDeviceObject GetCanOpenManagerDevice(IDeviceObject slavedevice)
        {
            // Climbs the parents to the first one whose device identification is CANOPEN_MANAGER.
            // If that manager is open in a device editor frame whose device is marked IsToModify,
            // the editor's device is returned, so pending changes are seen. Otherwise the stored
            // device from the object manager is returned. With no manager above the slave, the
            // result is null.
            IMetaObject meta = slavedevice.MetaObject;
            while (meta != null && meta.ParentObjectGuid != Guid.Empty)
            {
                IMetaObject parent = APEnvironment.ObjectMgr.GetObjectToRead(meta.ProjectHandle, meta.ParentObjectGuid);
                if(parent != null)
                {

                    try
                    {
                        // A slot parent is resolved to the device it holds before its
                        // identification is tested.
                        IDeviceObject device = GetDeviceObject(parent);
                        if (device != null && device.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                        {
                            // find open FdtFrame
                            IDeviceEditorFrame frame = null;
                            // Only the first editor whose guid matches the manager is considered;
                            // a non-frame editor ends the search with no editor copy.
                            IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
                            IDeviceObject deviceReturn = null;
                            if (editors != null)
                            {
                                foreach (IEditor editor in editors)
                                {
                                    if (editor.ObjectGuid == parent.ObjectGuid)
                                    {
                                        frame = editor as IDeviceEditorFrame;
                                        if (frame == null)
                                        {
                                            break;
                                        }
                                        // The editor copy is kept when it is null, has no meta, or
                                        // has a meta that is IsToModify. A clean editor copy is
                                        // dropped in favour of the stored device.
                                        deviceReturn = frame.GetDeviceObject(false);
                                        //Check dirty flag. Have to do it this way because Frame.IsDirty ist not set in every case
                                        //even if FDT-Editor is changed
                                        if (deviceReturn == null || deviceReturn.MetaObject == null || deviceReturn.MetaObject.IsToModify)
                                        {
                                            break;
                                        }
                                        deviceReturn = null;
                                        break;
                                    }
                                }
                            }
                            // A non-null editor copy wins, even one without a meta object;
                            // otherwise the object-manager device found on this climb is used.
                            if (deviceReturn != null)
                            {
                                return deviceReturn;
                            }
                            return device;
                        }
                    }
                    catch
                    { }
                }
                // Exceptions while inspecting one parent are swallowed and the climb moves to the
                // next level.
                meta = parent;
            }

            return null;
        }
  
        /// <summary>
        /// Checks whether the device is a DTM device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static bool IsDTMDevice(IDeviceObject device)
        {
            // Both the dtmType and dtmProgID attributes must be present. A lookup that throws
            // counts as absent and gives false.
            if (device != null && device.Attributes != null)
            {
                try
                {
                    string parType = device.Attributes["dtmType"];
                    string prog_id = device.Attributes["dtmProgID"];
                    if (parType != null && prog_id != null)
                        return true;
                }
                catch
                {
                    
                }
            }
            return false;
        } 


        public static bool IsModularCANDevice(IDeviceObject candevice)
        {
            // Returns true as soon as any connector has the module connector type. candevice must
            // not be null, because its Connectors are enumerated directly.
            foreach (IConnector conn in candevice.Connectors)
            {
                if(conn.ModuleType == CANConstants.CAN_DEVICE_MODULE_CONTYPE)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the baudrate from the manager to the selected device.
        /// </summary>
        /// <param name="device_meta"></param>
        /// <returns></returns>
        public static UInt32 GetBaudrate(IMetaObject device_meta)
        {
            // 0 means no baud rate was found.
            UInt32 uiRet = 0;

            try
            {
                // Only device objects are resolved. A null meta or Object throws inside the try
                // and gives 0, as does any failure deeper in the lookup.
                if (typeof(IDeviceObject).IsAssignableFrom(device_meta.Object.GetType()))
                {
                    uiRet = CANHelper.GetBaudrate(CANHelper.GetDeviceObject(device_meta));
                }


            }
            catch
            {
            }
            return uiRet;
        }

        /// <summary>
        /// Returns the baudrate from the manager to the selected device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static UInt32 GetBaudrate(IDeviceObject device)
        {
            UInt32 uiRet = 0;

            IConnector canBusConnector = null;

            // A CAN bus device reads the rate from its own bus connector.
            if (device.DeviceIdentification.Type == CANConstants.CAN_TYPE)
            {
                canBusConnector = CANHelper.GetCANBusConnector(device);
                if (canBusConnector != null)
                {
                    if (canBusConnector.HostParameterSet.Contains(CANConstants.CAN_CANBUS_BAUDRATE))
                    {
                        string strBaudrate = canBusConnector.HostParameterSet.GetParameter(CANConstants.CAN_CANBUS_BAUDRATE).Value;
                        if (!string.IsNullOrEmpty(strBaudrate))
                        {
                            // TryParse leaves 0 for text that is not a plain unsigned number, and
                            // that 0 is returned without further search. Only an absent connector,
                            // an absent parameter or an empty value falls through.
                            uint.TryParse(strBaudrate, out uiRet);
                            return uiRet;
                        }
                    }
                }

            }

            // Manager, remote, safety remote and module devices look one level up, at their
            // parent.
            if (device.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER ||
                device.DeviceIdentification.Type == CANConstants.REMOTE_DEVICE ||
                device.DeviceIdentification.Type == CANConstants.SAFE_REMOTE_DEVICE ||
                device.DeviceIdentification.Type == CANConstants.CAN_MODULE)
            {
                IMetaObject parent = APEnvironment.ObjectMgr.GetObjectToRead(device.MetaObject.ProjectHandle, device.MetaObject.ParentObjectGuid);
                if (parent != null)
                {
                    if (parent.Object is IExplicitConnector)
                    {
                        IExplicitConnector explicitCon = parent.Object as IExplicitConnector;
                        // A CAN_TYPE explicit connector parent carries the rate in its own host
                        // parameters, parsed in the same way as above.
                        if (explicitCon != null && explicitCon.ModuleType == CANConstants.CAN_TYPE)
                        {
                            if (explicitCon.HostParameterSet.Contains(CANConstants.CAN_CANBUS_BAUDRATE))
                            {
                                string strBaudrate = explicitCon.HostParameterSet.GetParameter(CANConstants.CAN_CANBUS_BAUDRATE).Value;
                                if (!string.IsNullOrEmpty(strBaudrate))
                                {
                                    uint.TryParse(strBaudrate, out uiRet);
                                    return uiRet;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Recursion climbs one device per call. A module under a remote device
                        // under a manager asks the remote device, which asks the manager, which
                        // asks its own parent, until a bus device or a CAN_TYPE explicit connector
                        // supplies the value or a type outside the list above yields 0.
                        IDeviceObject parentDevice = CANHelper.GetDeviceObject(parent);
                        if (parentDevice != null)
                        {
                            uiRet = CANHelper.GetBaudrate(parentDevice);
                        }
                    }
                }
            }
            return uiRet;
        }

        /// <summary>
        /// Asks the manager through the generic interface function GetBusTaskCycleTime, passing an
        /// empty Input element, and returns the reply as a number. Managers that do not offer the
        /// function give 0, and so does a reply without a document element.
        /// </summary>
        public static long GetBusTaskCycleTime(IDeviceObject canmanagerdevice)
        {

            if (canmanagerdevice is IGenericInterfaceExtensionProvider && ((IGenericInterfaceExtensionProvider)canmanagerdevice).IsFunctionAvailable("GetBusTaskCycleTime"))
            {
                XmlDocument doc_function_in = new XmlDocument();
                XmlElement fn_function = doc_function_in.CreateElement("Input");
                doc_function_in.AppendChild(fn_function);

                XmlDocument doc_function_out = ((IGenericInterfaceExtensionProvider)canmanagerdevice).CallFunction("GetBusTaskCycleTime", doc_function_in);

                if (doc_function_out.DocumentElement != null)
                {
                    // XmlConvert.ToInt32 parses the text, so a reply that is not numeric or is out
                    // of range throws to the caller.
                    long lngCycleTime = XmlConvert.ToInt32(doc_function_out.DocumentElement.InnerText);



                    // A reply of -1 makes the method read from the manager connector instead. When
                    // CAN_SYNCENABLE parses as true and CAN_SYNCPERIOD holds a number, that period
                    // is returned. For example, -1 with sync "True" and period "20000" returns
                    // 20000, and sync "False" returns 0.
                    if (lngCycleTime == -1)
                    {


                        bool syncSet = false;
                        //Get Syncperiod-timer
                        IConnector managerConnector = CANHelper.GetCANManagerConnector(canmanagerdevice);
                        if (managerConnector != null)
                        {
                            if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_SYNCENABLE))
                            {
                                string strEnableSync = string.Empty; ;
                                strEnableSync = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_SYNCENABLE).Value;
                                if (!string.IsNullOrEmpty(strEnableSync))
                                {
                                    // bool.TryParse accepts only "True" or "False", in any case;
                                    // other text such as "1" leaves sync off.
                                    bool.TryParse(strEnableSync, out syncSet);
                                }
                            }
                            if (syncSet)
                            {
                                if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_SYNCPERIOD))
                                {

                                    IParameter syncParam = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_SYNCPERIOD);
                                    if (!string.IsNullOrEmpty(syncParam.Value))
                                    {
                                        long.TryParse(syncParam.Value, out lngCycleTime);
                                    }
                                }
                            }
                        }
                        // A period that fails to parse is set to 0 by TryParse and so comes back
                        // as 0. An absent period parameter keeps -1, which this check turns into
                        // 0.
                        if (lngCycleTime == -1 || syncSet == false)
                        {
                            lngCycleTime = 0;
                        }

                    }

                    return lngCycleTime;
                }
            }
            return 0;
        }

        /// <summary>
        /// Null gives false.
        /// </summary>
        public static bool IsDeviceScanSupported(IDeviceObject2 managerdevice)
        {
            if (managerdevice != null)
            {
                if (CANConfigVersionManager.GetConfigVersion(managerdevice) >= new Version(3, 5, 1, 0))
                {
                    if (managerdevice.DriverInfo != null && managerdevice.DriverInfo is IDriverInfo3)
                    {
                        if (((IDriverInfo3)managerdevice.DriverInfo).DeviceScanSupported == true)
                        {
                            return true;
                        }
                        else
                        {
                            foreach (IConnector conn in ((PELTELOR.ElreVia.DeviceObject.IDeviceObject)managerdevice).Connectors)
                            {
                                // Each connector is expected to be an IConnector2 whose driver
                                // info is an IDriverInfo3, because the casts here are unchecked.
                                if (((IDriverInfo3)((IConnector2)conn).DriverInfo).DeviceScanSupported == true && conn.IsExplicit == false)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    // When the driver info is absent or is not an IDriverInfo3, the answer is
                    // false without looking at any parameter.
                    return false;
                }

                        else
                {
                    // Older configurations read the CAN_SUPPORTDEVICESCAN parameter of the manager
                    // connector. A value that does not parse as a boolean gives false.
                    IConnector canopenManagerCon = CANHelper.GetCANManagerConnector(managerdevice);
                    if (canopenManagerCon != null)
                    {
                        if (canopenManagerCon.HostParameterSet.Contains(CANConstants.CAN_SUPPORTDEVICESCAN))
                        {
                            bool bValue;
                            bool.TryParse(canopenManagerCon.HostParameterSet.GetParameter(CANConstants.CAN_SUPPORTDEVICESCAN).Value, out bValue);
                            return bValue;
                        }
                    }
                    // When the connector or the parameter is absent, scan support is assumed.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the PLC device above the given device
        /// </summary>
        /// <param name="projectHandle">Handle of project</param>
        /// <param name="objectGuid">Guid of selected device</param>
        /// <returns></returns>
        public static IDeviceObject GetPLCDevice(int projectHandle, Guid objectGuid)
        {
            IDeviceObject plc = null;
            // The device manager finds the PLC stub above objectGuid, and that stub is then loaded
            // for reading and turned into a device. Null comes back when no PLC is found or the
            // loaded object is not a kind GetDeviceObject recognises.
            IMetaObjectStub metaStub = APEnvironment.DeviceMgr.GetPlcDevice(projectHandle, objectGuid);
            if (metaStub != null)
            {
                plc = CANHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(metaStub.ProjectHandle, metaStub.ObjectGuid));
            }
            return plc;
        }

        /// <summary>
        /// Returns the PLC device above the given device
        /// </summary>
        /// <param name="devicestub">Selected Device</param>
        /// <returns></returns>
        public static IDeviceObject GetPLCDevice(IMetaObjectStub devicestub)
        {
            {
                IDeviceObject plc = null;
                // Same lookup as the handle-and-guid overload, with both values taken from the
                // stub.
                IMetaObjectStub metaStub = APEnvironment.DeviceMgr.GetPlcDevice(devicestub.ProjectHandle, devicestub.ObjectGuid);
                if (metaStub != null)
                {
                    plc = CANHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(metaStub.ProjectHandle, metaStub.ObjectGuid));
                }
                return plc;
            }
        }


        /// <summary>
        /// Jumps to the root device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static IDeviceObject GetPLCDevice(IDeviceObject device)
        {
            IDeviceObject plc = null;
            if (device != null && device.MetaObject != null)
            {
                // The device's meta serves as the stub, so the lookup uses its handle and guid. A
                // null device or meta gives null.
                plc = CANHelper.GetPLCDevice(device.MetaObject as IMetaObjectStub);
            }
            return plc;
        }

        /// <summary>
        /// Returns connector for data exchange between devices
        /// </summary>
        /// <param name="CANBus"></param>
        /// <returns></returns>
        public static IConnector GetCANBusConnector(IDeviceObject CANBus)
        {
            // Looks for CAN_TYPE connectors in the Parent role. A connector with an adapter whose
            // first module slot is filled wins at once; otherwise the first matching connector is
            // returned, or null when none match.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (CANBus != null && CANBus.Connectors != null)
            {
                foreach (IConnector deviceconnect in CANBus.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.CAN_TYPE)
                    {
                        if (deviceconnect.ConnectorRole == ConnectorRole.Parent)
                        {
                            foreach (IAdapter adapter in deviceconnect.Adapters)
                            {
                                // ModulesCount is tested before Modules[0], so an adapter with no
                                // modules is never indexed.
                                if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                                {
                                    return deviceconnect;
                                }
                            }
                            lstPossibleReturns.Add(deviceconnect);
                        }

                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the connector that is available in all CAN-Manager device
        /// </summary>
        /// <param name="CANManager"></param>
        /// <returns></returns>
        public static IConnector GetCANManagerConnector(IDeviceObject CANManager)
        {
            // Same selection as GetCANBusConnector, but over CAN_TYPE connectors in the Child
            // role.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (CANManager != null && CANManager.Connectors != null)
            {
                foreach (IConnector deviceconnect in CANManager.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.CAN_TYPE)
                    {
                        if (deviceconnect.ConnectorRole == ConnectorRole.Child)
                        {
                            foreach (IAdapter adapter in deviceconnect.Adapters)
                            {
                                if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                                {
                                    return deviceconnect;
                                }
                            }
                            lstPossibleReturns.Add(deviceconnect);
                        }

                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the connector that is available in every CAN-Remote device
        /// </summary>
        /// <param name="RemoteDevice"></param>
        /// <returns></returns>
        public static IConnector GetRemoteDeviceConnector(IDeviceObject RemoteDevice)
        {
            // Same selection as GetCANBusConnector, but over REMOTE_DEVICE connectors in the Child
            // role.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (RemoteDevice != null && RemoteDevice.Connectors != null)
            {
                foreach (IConnector deviceconnect in RemoteDevice.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.REMOTE_DEVICE)
                    {
                        if (deviceconnect.ConnectorRole == ConnectorRole.Child)
                        {
                            foreach (IAdapter adapter in deviceconnect.Adapters)
                            {
                                if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                                {
                                    return deviceconnect;
                                }
                            }
                            lstPossibleReturns.Add(deviceconnect);
                        }

                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        public static IConnector GetSafetyManagerConnector(IDeviceObject managerDevice)
        {
            // Same selection, but over SAFE_REMOTE_DEVICE connectors of any role, since this
            // finder has no role test.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (managerDevice != null && managerDevice.Connectors != null)
            {
                foreach (IConnector deviceconnect in managerDevice.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.SAFE_REMOTE_DEVICE)
                    {
                        foreach (IAdapter adapter in deviceconnect.Adapters)
                        {
                            if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                            {
                                return deviceconnect;
                            }
                        }
                        lstPossibleReturns.Add(deviceconnect);
                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the connector that is available in every CAN-Remote device
        /// </summary>
        /// <param name="RemoteDevice"></param>
        /// <returns></returns>
        public static IConnector GetSafetyRemoteDeviceConnector(IDeviceObject RemoteDevice)
        {
            // Same selection, but over SAFE_REMOTE_DEVICE connectors in the Parent role.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (RemoteDevice != null && RemoteDevice.Connectors != null)
            {
                foreach (IConnector deviceconnect in RemoteDevice.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.SAFE_REMOTE_DEVICE)
                    {
                        if (deviceconnect.ConnectorRole == ConnectorRole.Parent)
                        {
                            foreach (IAdapter adapter in deviceconnect.Adapters)
                            {
                                if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                                {
                                    return deviceconnect;
                                }
                            }
                            lstPossibleReturns.Add(deviceconnect);
                        }

                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        /// <summary>
        /// Returns the connector that is available in every CAN-Module device
        /// </summary>
        /// <param name="CANModule"></param>
        /// <returns></returns>
        public static IConnector GetCANModuleConnector(IDeviceObject CANModule)
        {
            // Same selection, but over CAN_MODULE connectors in the Child role.
            List<IConnector> lstPossibleReturns = new List<IConnector>();
            if (CANModule != null && CANModule.Connectors != null)
            {
                foreach (IConnector deviceconnect in CANModule.Connectors)
                {
                    if (deviceconnect.ModuleType == CANConstants.CAN_MODULE)
                    {
                        if (deviceconnect.ConnectorRole == ConnectorRole.Child)
                        {
                            foreach (IAdapter adapter in deviceconnect.Adapters)
                            {
                                if ((adapter.ModulesCount > 0) && (adapter.Modules[0] != Guid.Empty))
                                {
                                    return deviceconnect;
                                }
                            }
                            lstPossibleReturns.Add(deviceconnect);
                        }

                    }
                }
            }
            if (lstPossibleReturns.Count() > 0)
            {
                return lstPossibleReturns[0];
            }
            return null;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Slave" role
        /// </summary>
        /// <param name="mosdevice"></param>
        /// <returns></returns>
        public static bool IsCANopenSlave(IMetaObjectStub mosdevice)
        {
            CANopenDeviceType ret = CANHelper.GetCANopenDeviceType(mosdevice);

            // Plain and safety remote devices both count as slaves. A remote device nested in
            // another remote device is classified CAN_MODULE and so is not a slave.
            return ret == CANopenDeviceType.CANOPEN_REMOTEDEVICE || ret == CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Slave" role
        /// </summary>
        /// <param name="modevice"></param>
        /// <returns></returns>
        public static bool IsCANopenSlave(IMetaObject modevice)
        {
            CANopenDeviceType ret = CANHelper.GetCANopenDeviceType(modevice);

            // Same rule as the stub overload, starting from a loaded meta object.
            return ret == CANopenDeviceType.CANOPEN_REMOTEDEVICE || ret == CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Master" role
        /// </summary>
        /// <param name="mosdevice"></param>
        /// <returns></returns>
        public static bool IsCANopenManager (IMetaObjectStub mosdevice)
        {
            // Only CANOPEN_MANAGER counts; a CANBUS device is not a manager.
            return CANHelper.GetCANopenDeviceType(mosdevice) == CANopenDeviceType.CANOPEN_MANAGER;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Master" role
        /// </summary>
        /// <param name="modevice"></param>
        /// <returns></returns>
        public static bool IsCANopenManager(IMetaObject modevice)
        {
            return CANHelper.GetCANopenDeviceType(modevice) == CANopenDeviceType.CANOPEN_MANAGER;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Module" role
        /// </summary>
        /// <param name="mosdevice"></param>
        /// <returns></returns>
        public static bool IsCANopenModule(IMetaObjectStub mosdevice)
        {
            // True for the case where a remote device sits under a remote or safety remote parent
            // and is classified CAN_MODULE.
            return CANHelper.GetCANopenDeviceType(mosdevice) == CANopenDeviceType.CAN_MODULE;
        }

        /// <summary>
        /// Determines whether a given meta (meta is a representative for a given device) is a CANopenDevice with "Module" role
        /// </summary>
        /// <param name="modevice"></param>
        /// <returns></returns>
        public static bool IsCANopenModule(IMetaObject modevice)
        {
            return CANHelper.GetCANopenDeviceType(modevice) == CANopenDeviceType.CAN_MODULE;
        }

        /// <summary>
        /// Returns the ioapplicationguid from the given device-PLC, if no driverinfo is set a Guid.Empty is returned.
        /// </summary>
        /// <param name="PLC"></param>
        /// <returns></returns>
        public static Guid GetIoApplicationGuid(IDeviceObject PLC)
        {
            // A null PLC, absent driver info, or driver info that is not an IDriverInfo2 all yield
            // Guid.Empty. IsRedundancyActive treats that value as no application.
            Guid QuerryGuid = Guid.Empty;
            IDeviceObject2 tempDevice = PLC as IDeviceObject2;
            if (tempDevice != null && tempDevice.DriverInfo != null && tempDevice.DriverInfo is IDriverInfo2)
            {
                QuerryGuid = (tempDevice.DriverInfo as IDriverInfo2).IoApplication;
            }
            return QuerryGuid;
        }

        /// <summary>
        /// Reads a device's supported functions
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public static SupportedFunctions GetSupportedFunctions(IDeviceObject device)
        {
            // Reads the supported-functions parameter of the remote device connector, converting
            // each flag from IEC boolean text in a sub-element. Without that connector or
            // parameter, the returned object is new and unfilled.
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            SupportedFunctions ret = new SupportedFunctions();
            string stErrorInformation = string.Empty;
            IConnector remoteConnector;
            remoteConnector = GetRemoteDeviceConnector(device);
            if (remoteConnector != null && remoteConnector.HostParameterSet.Contains(CANConstants.CAN_DEVICE_SUPPORTEDFUNCTIONS))
            {
                IParameter param = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_SUPPORTEDFUNCTIONS);
                try
                {
                    // Baud rates are keyed by the numbers written here, from 10 to 1000. All
                    // sub-elements are read inside one try, so if one is absent or not a boolean,
                    // the entries already added stay and the rest keep their defaults.
                    ret.dtBaudrateSupported.Add(10, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_10].Value));
                    ret.dtBaudrateSupported.Add(20, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_20].Value));
                    ret.dtBaudrateSupported.Add(50, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_50].Value));
                    ret.dtBaudrateSupported.Add(100, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_100].Value));
                    ret.dtBaudrateSupported.Add(125, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_125].Value));
                    ret.dtBaudrateSupported.Add(250, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_250].Value));
                    ret.dtBaudrateSupported.Add(500, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_500].Value));
                    ret.dtBaudrateSupported.Add(800, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_800].Value));
                    ret.dtBaudrateSupported.Add(1000, converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_BAUDRATE_1000].Value));

                    // Heartbeat, node guarding, EMCY, time stamp and sync flags follow the baud
                    // rates, so a failure among the baud rates leaves all of these unset.
                    ret.bHeartbeatProducing = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_HEARTBEATPRODUCING_SUPPORTED].Value);
                    ret.bHeartbeatConsuming = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_HEARTBEATCONSUMING_SUPPORTED].Value);
                    ret.bNodeguarding = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_NODEGUARDING_SUPPORTED].Value);
                    ret.bEMCY = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_EMCY_SUPPORTED].Value);
                    ret.bTIME = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_TIMESTAMP_SUPPORTED].Value);
                    ret.bSyncProducing = converter.GetBoolean(param.SubElements[CANConstants.CAN_SUPPORTED_SYNC_SUPPORTED].Value);
                }
                catch
                {
                }
            }
            return ret;
        }

		/// <summary>
		/// Compares the device ids and takes care if a device id is in the new vendor_product format
		/// </summary>
		/// <param name="sDeviceId1"></param>
		/// <param name="sDeviceId2"></param>
		/// <returns></returns>
        public static bool CompareCANopenDeviceID(string sDeviceId1, string sDeviceId2)
        {
            if (sDeviceId1.Equals(sDeviceId2))
            {
                return true;
            }
            // An underscore marks the new vendor_product form.
            bool sDevice1 = sDeviceId1.Contains("_");
            bool sDevice2 = sDeviceId2.Contains("_");
            // When both IDs are in the same form and differ, they do not match, because only a
            // mixed pair is converted. So "3901_01" matches "39010001", while "3901_1" and
            // "3901_01" do not match, although both convert to the same text.
            if (sDevice1 == sDevice2)
            {
                return false;
            }
            if (sDevice1 == true)
            {
                sDeviceId1 = ConvertNewToOldDeviceID(sDeviceId1);
            }
            if (sDevice2 == true)
            {
                sDeviceId2 = ConvertNewToOldDeviceID(sDeviceId2);
            }
            // The comparison is ordinal and case-sensitive, and conversion yields upper-case hex.
            // "a_1" becomes "000A0001" and so does not match "000a0001".
            if (sDeviceId1.Equals(sDeviceId2))
            {
                return true;
            }
            return false;
        }


        //internally the device id is always converted to the "old" format
		/// <summary>
		/// Converts a device id in the new vendor_product format to the "old" format
		/// </summary>
		/// <param name="sDeviceID"></param>
		/// <returns>"old" deviceID</returns>
        public static string ConvertNewToOldDeviceID(string sDeviceID)
        {
            //e.g. 3901_01 to 39010001
            string[] stResultIDSplitted = sDeviceID.Split(new char[] { '_' });
            // Input without an underscore is returned unchanged.
            string stReturnDeviceID = sDeviceID;
            UInt32 iVendorId = 0;
            UInt32 iProductCode = 0;
            if (stResultIDSplitted.Length >= 2)
            {
                // Both parts are read as hex and written back as hex padded to four digits each.
                // For example, "A_10" returns "000A0010". Parts
                // after the second are ignored.
                bool valid = UInt32.TryParse(stResultIDSplitted[0], System.Globalization.NumberStyles.HexNumber, null, out iVendorId);
                // A product part that is not hex gives the fixed "00000001", whatever the vendor
                // part holds. A bad vendor part with a good product part returns the input
                // unchanged.
                if (!UInt32.TryParse(stResultIDSplitted[1], System.Globalization.NumberStyles.HexNumber, null, out iProductCode))
                {
                    return "00000001";
                }
                if (valid)
                {
                    // X4 sets a minimum width only, so parts above FFFF keep all their digits:
                    // "12345_1" gives "123450001", nine characters.
                    return (iVendorId.ToString("X4") + iProductCode.ToString("X4"));
                }
            }
            return stReturnDeviceID;
        }


    }
}
