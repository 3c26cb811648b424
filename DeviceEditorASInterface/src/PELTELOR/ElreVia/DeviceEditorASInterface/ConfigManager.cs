using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditorASInterface.Util;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
    /// <summary>
    /// Utility functions for new extended device editor for ASInterface
    /// </summary>
    internal class ConfigManager
    {
        /// <summary>
        /// Guid for the device object manager
        /// </summary>
        public static readonly Guid GUID_DEVICEOBJECTFACTORY = new Guid( "{84d12aa5-3225-473b-9df6-18af40889bdf}" );

        /// <summary>
        /// Guid for the device command
        /// </summary>
        public static readonly Guid GUID_PLUGDEVICECOMMAND = new Guid( "{3c9bacd6-cc7d-4ae7-90a6-d35fe7685028}" );

        /// <summary>
        /// The ID of the ASi scan and import device desription.
        /// </summary>
        public const string ScanImportDeviceID = "0000 0001";

        /// <summary>
        /// Delivers the Guid of the PLC that hosts the given device.
        /// </summary>
        /// <param name="masterInfo">The device info.</param>
        /// <returns>The Guid of the PLC that embeds this device.</returns>
        internal static Guid GetPLCGuid( IDeviceManagerInfo masterInfo )
        {
            // Returns Guid.Empty when the device cannot be found, so callers must check for it
            // rather than expect an exception.
            return GetPLCGuid( masterInfo.ProjectHandle, masterInfo.ObjectGuid );
        }

        /// <summary>
        /// Tries to find the host PLC in the device tree.
        /// </summary>
        /// <param name="projectHandle">The project handle.</param>
        /// <param name="objectGuid">The guid of the device.</param>
        /// <returns>The guid of the PLC that embeds this device.</returns>
        internal static Guid GetPLCGuid( int projectHandle, Guid objectGuid )
        {
            // The host is the topmost object in the tree, not necessarily the direct parent of the
            // device.
            IMetaObjectStub hostStub = GetHostStub( projectHandle, objectGuid );
            if ( hostStub != null )
            {
                return hostStub.ObjectGuid;
            }
            else
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Tries to find the stub of the host embedding the specified device.
        /// </summary>
        /// <param name="nProjectHandle">The project handle.</param>
        /// <param name="ObjectGuid">The guid of the device.</param>
        /// <returns>The host's object meta stub.</returns>
        internal static IMetaObjectStub GetHostStub( int nProjectHandle, Guid ObjectGuid )
        {
            // An empty guid or a guid that no longer exists in the project yields null rather than
            // an exception.
            if ( ObjectGuid != Guid.Empty )
            {
                if ( SystemInstances.ObjectMgr.ExistsObject( nProjectHandle, ObjectGuid ) )
                {
                    IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub( nProjectHandle, ObjectGuid );

                    // Walks up parent links until an object has no parent; that root object is
                    // taken as the host.
                    while ( stub.ParentObjectGuid != Guid.Empty )
                    {
                        stub = SystemInstances.ObjectMgr.GetMetaObjectStub( nProjectHandle, stub.ParentObjectGuid );
                    }

                    return stub;
                }
            }
            return null;
        }
       
        /// <summary>
        /// Replaces a list of devices in the device tree.
        /// if no matching slave device already exists, a new entry is generated,
        /// otherwise the existing devices configuration is updated.
        /// </summary>
        /// Note:
        /// - new slaves are created from the slave device configured in the ASI master, or from the "ASI master Scan&amp;Import" device if none is found.
        /// - the highest available version of that device description is used.
        /// <param name="nProjectHandle">The project handle.</param>
        /// <param name="parentGuid">The parent PLC's guid.</param>
        /// <param name="devices">The new devices configuration.</param>
        internal static bool AddDevices(int nProjectHandle, Guid parentGuid, List<SlaveConfig> devices )
        {
            // The result only reflects the last newly created slave; updates of existing slaves do
            // not change it.
            bool result = true ;
            IDeviceRepository repository = (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance( typeof( IDeviceRepository ).FullName );
            if ( repository != null )
            {
                IObjectFactory factory = ComponentManager.Singleton.CreateInstance( ConfigManager.GUID_DEVICEOBJECTFACTORY ) as IObjectFactory;
                IMetaObject masterdevice = SystemInstances.ObjectMgr.GetObjectToRead( nProjectHandle, parentGuid );

                System.Guid guidDevice = Guid.Empty;

                // Without the master object or the factory nothing can be created, so the whole
                // import is reported as failed.
                if ( ( masterdevice == null ) || ( factory == null ) )
                {
                    return false;
                }

                // Insert position for newly created slaves under the master; it grows with each
                // creation so new slaves keep the order of the input list.
                int position = 0;

                IDeviceObject rootDevice = masterdevice.Object as IDeviceObject;
                // Falls back to the Scan and Import device ID when the master has no slave device
                // ID configured.
                string defaultASiSlaveID = GetDefaultDeviceID( rootDevice );
                List<SlaveConfig> existingSlaves = LoadExistingSlaves( rootDevice ); 



                // alter existing devices (and create missing)
                foreach ( SlaveConfig subdevice in devices )
                {
                    // Slaves are matched by address only; if the input list holds two entries with
                    // the same new address, each gets its own new object.
                    SlaveConfig existingSubDevice = existingSlaves.Find( ( config ) => config.Address == subdevice.Address );

                    if ( existingSubDevice != null )
                    {
                        // Existing slaves whose ASi configuration already matches are left
                        // untouched, so the object is not opened for modification needlessly.
                        if ( !existingSubDevice.IsAsiConfigEqual( subdevice ) )
                        {
                            UpdateSlave( nProjectHandle, existingSubDevice.ObjectGuid, subdevice );
                        }
                    }
                    else
	                {
                        // The device repository is queried again for each slave that has to be
                        // created.
                        IDeviceCollection deviceCollection = repository.GetAllDevices( null );

                        IDeviceIdentification deviceId = FindSlaveDeviceIdentification(deviceCollection, defaultASiSlaveID);
                        if ( deviceId == null )
                        {
                            deviceId = FindSlaveDeviceIdentification( deviceCollection, ScanImportDeviceID );
                        }
                        // Aborts the remaining list when neither the configured slave description
                        // nor the Scan and Import description is installed; slaves handled before
                        // this point stay changed.
                        if ( deviceId == null ) return false;

                        string IecSlaveIdentifier = BuildIecIdentifier( Strings.DefaultASiSlaveName );
                        // The name is made unique against device objects in the project, so
                        // repeated imports give the base name, then the base name followed by 1, 2
                        // and so on.
                        string UniqueIdentifier = CreateUniqueIdentifier( nProjectHandle, IecSlaveIdentifier );
                        IDeviceObject deviceObject = (IDeviceObject)factory.Create( new String[] { deviceId.Type.ToString(), deviceId.Id, deviceId.Version } );

                        guidDevice = SystemInstances.ObjectMgr.AddObject( nProjectHandle, parentGuid, Guid.NewGuid(), deviceObject, UniqueIdentifier, position );
                        // The factory is told about the new object after it was added to the
                        // project, so it can finish setting it up.
                        factory.ObjectCreated( nProjectHandle, guidDevice );
                        position++;

                        result = UpdateSlave( nProjectHandle, guidDevice, subdevice );
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the slave device ID that is configured in parameter 258 of the ASi master
        /// connector.
        /// </summary>
        internal static string GetDefaultDeviceID( IDeviceObject parentDevice )
        {
            string result = ScanImportDeviceID;

            IConnector c = GetASIMasterConnector( parentDevice );

            if ( c != null )
            {
                ParameterSetAdapter parameterSet = new ParameterSetAdapter( c.HostParameterSet as IParameterSet2 );

                StringParameter value = parameterSet.ReadString( 258L );
                // A missing or empty parameter keeps the default ID.
                if ( value.Exists && !String.IsNullOrEmpty( value.StringValue ) )
                {
                    result = value.StringValue;
                }
            }

            return result;
        }
        /// <summary>
        /// Picks the slave description with the given ID that has the highest version; returns null
        /// when none matches.
        /// </summary>
        static IDeviceIdentification FindSlaveDeviceIdentification( IDeviceCollection devs, string defaultSlaveDeviceID )
        {

            IDeviceIdentification deviceId = null;
            foreach ( IDeviceDescription dev in devs )
            {
                if ( ( dev.DeviceIdentification.Type == ASiModuleType.SLAVE )
                    && ( dev.DeviceIdentification.Id == defaultSlaveDeviceID ) )
                {
                    // Versions are compared as strings, so ordering is lexical.
                    if ( deviceId == null || deviceId.Version.CompareTo( dev.DeviceIdentification.Version) < 0)
                    {
                        deviceId = dev.DeviceIdentification;
                    }
                }
            }
            return deviceId;
        }

        /// <summary>
        /// Checks whether  the identifier already exists in the project.
        /// </summary>
        /// <param name="nProjectHandle">The project handle that is to be searched.</param>
        /// <param name="stIdentifier">The identifier.</param>
        /// <returns>True if the identifier is unique.</returns>
        public static bool CheckUniqueIdentifier( int nProjectHandle, string stIdentifier )
        {
            // An empty identifier is never treated as unique, which also stops the creation loop
            // from returning it.
            if ( stIdentifier == "" ) return false;
            Guid[] guids = SystemInstances.ObjectMgr.GetAllObjects( nProjectHandle, stIdentifier );
            foreach ( Guid guid in guids )
            {
                IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub( nProjectHandle, guid );
                // Only device objects count as a clash; other objects with the same name do not
                // block the identifier.
                if ( typeof( IDeviceObject ).IsAssignableFrom( stub.ObjectType ) )
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tries to create a unique identifier on the base of baseName that is only valid in the given project.
        /// The function tests in a loop whether basename exists, if yes tries basname+"1" if yes tries basename+"2" ...
        /// </summary>
        /// <param name="nProjectHandle">The project handle.</param>
        /// <param name="stBaseName">The variable stBaseName is a starting point for the new identifier</param>
        /// <returns>The returned value is guaranteed to be a valid and unique identifier.</returns>
        public static string CreateUniqueIdentifier( int nProjectHandle, string stBaseName )
        {
            int suffix = 1;
            string newIdentifier = stBaseName;

            // Loops until a free name is found; the first attempt uses the base name without a
            // suffix.
            while ( !CheckUniqueIdentifier( nProjectHandle, newIdentifier ) )
            {
                newIdentifier = stBaseName + suffix.ToString();
                suffix++;
            }
            return newIdentifier;
        }

        /// <summary>
        /// Create a valid IEC identifier by replacing special characters with '_'
        /// </summary>
        /// <param name="stBase">String that is to be converted.</param>
        /// <returns></returns>
        public static string BuildIecIdentifier( string stBase )
        {
            // Runs of characters that are not letters or digits collapse into a single underscore,
            // so "A - B" becomes "A_B".
            bool lastCharWasUnderscor = false;
            StringBuilder builder = new StringBuilder();

            // idententifier shouldn't start with a number
            if( "0123456789".IndexOf( stBase[ 0 ] ) >= 0 )
            {
                builder.Append( '_' );
                lastCharWasUnderscor = true;
            }

            for( int i = 0; i < stBase.Length; i++ )
            {
                char t = stBase[ i ];

                if( ( '0' <= t && t <= '9' ) || ( 'a' <= t && t <= 'z' ) || ( 'A' <= t && t <= 'Z' ) )
                {
                    builder.Append( t );
                    lastCharWasUnderscor = false;
                }
                else
                {
                    if( !lastCharWasUnderscor )
                    {
                        builder.Append( '_' );
                        lastCharWasUnderscor = true;
                    }
                }

            }
            string iecidentifier = builder.ToString();

            // check for more specific rule 
            IScanner s = SystemInstances.LanguageModelMgr.CreateScanner( iecidentifier, false, false, false, false );

            IToken t1;
            s.GetNext( out t1 );
            // The language scanner rejects names such as keywords that pass the character rules;
            // appending an underscore makes them differ from the keyword.
            if( t1.Type != TokenType.Identifier )
            {
                // when the scanner does not generate a token of type identifier
                // some sort of addition has to be appended
                iecidentifier = iecidentifier + '_';
            }

            return iecidentifier;
        }

        /// <summary>
        /// Update the devices parameters to fit the settings for a perticular subdevice.
        /// </summary>
        /// <param name="nProjectHandle">The project handle.</param>
        /// <param name="guidDevice">The devices guid.</param>
        /// <param name="subdevice">The devices asi configuration.</param>
        internal static bool UpdateSlave( int nProjectHandle, Guid guidDevice, SlaveConfig subdevice )
        {
            IMetaObject device = null;
            try
            {
                // The object is opened for modification and must be written back in the finally
                // block, even when no matching connector is found.
                device = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, guidDevice);
                if ( device != null )
                {
                    if ( device.IsToModify )
                    {
                        IDeviceObject dev = device.Object as IDeviceObject;

                        foreach ( IConnector connector in dev.Connectors )
                        {
                            // Only the slave connector that links the device to its master is
                            // written; other connectors are skipped.
                            if ( ( connector.ModuleType == ASiModuleType.SLAVE ) && ( connector.ConnectorRole == ConnectorRole.Child  && connector as IConnector5 != null ) )
                            {
                                // set slave configuration 
                                subdevice.SaveData( connector );

                                // for generic slaves, add iochannels
                                if ( subdevice.CheckGenericDevice( dev ) )
                                {
                                    // IO channels are adjusted only for generic slaves, after the
                                    // configuration has been saved.
                                    subdevice.AdjustIOChannel( connector );
                                }

                                return true;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Writes the object back whenever it was opened for modification, so an exception
                // does not leave it locked.
                if ( device != null && device.IsToModify )
                {
                    SystemInstances.ObjectMgr.SetObject( device, true, null );
                }
            }
            return false;
        }

        /// <summary>
        /// Find existing slave configurations.
        /// </summary>
        /// <param name="rootdevice">Master device info.</param>
        /// <returns>A configuration object.</returns>
        internal static List<SlaveConfig> LoadExistingSlaves( IDeviceManagerInfo rootdevice )
        {
            List<SlaveConfig> result = new List<SlaveConfig>();

            // Only the first master child connector is read; any others are ignored.
            foreach ( IConnector connector in rootdevice.FindConnectors( ASiModuleType.MASTER, ConnectorRole.Parent ) )
            {
                result = LoadExistingSlaves( connector );
                break;
            }

            return result;
        }

        /// <summary>
        /// Find existing slave configurations.
        /// </summary>
        /// <param name="rootdevice">Master device.</param>
        /// <returns>The configuration.</returns>
        internal static List<SlaveConfig> LoadExistingSlaves( IDeviceObject rootdevice )
        {
            List<SlaveConfig> result = new List<SlaveConfig>();

            foreach ( IConnector connector in rootdevice.Connectors )
            {
                // Uses the first matching master connector that supports IConnector5; a device
                // without one gives an empty list.
                if ( ( connector.ModuleType == ASiModuleType.MASTER ) && ( connector.ConnectorRole == ConnectorRole.Parent ) && connector as IConnector5 != null )
                {
                    result = LoadExistingSlaves( connector);
                    break;
                }
            }

            return result;
        }



        /// <summary>
        /// Finds the ASi master connector of a given DeviceObject.
        /// </summary>
        /// <param name="rootdevice">The device object.</param>
        /// <returns>The matching connector object if found, else returns null.</returns>
        static IConnector GetASIMasterConnector( IDeviceObject rootdevice )
         {
            if ( rootdevice != null )
            {
                foreach ( IConnector connector in rootdevice.Connectors )
                {
                    if ( ( connector.ModuleType == ASiModuleType.MASTER ) && ( connector.ConnectorRole == ConnectorRole.Parent ) && connector as IConnector5 != null )
                    {
                        return connector;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the device in which the connector is at moment located.
        /// </summary>
        /// <param name="con">the child connector.</param>
        /// <returns>the parent connector.</returns>
        internal static IConnector GetParentConnector( IConnector con )
        {
            IConnector parentCon = null;
            // Requires an IConnector5; any exception while moving to the parent gives null.
            IIoModuleIterator iter = ( con as IConnector5 ).CreateModuleIterator();

            try
            {
                iter.MoveToParent();

                if ( iter.Current.IsConnector )
                {
                    parentCon = iter.Current.CreateEditorHelper().GetConnector( false );
                }

                return parentCon;
            }
            catch
            {
                return null;
            }
            finally
            {
                iter.Dispose();
            }
        }

        /// <summary>
        /// Tries to read any existing slave configurations from the given master connector and returns them as a list of SlaveConfig objects. 
        /// </summary>
        /// <param name="con">The master connector.</param>
        /// <returns></returns>
        internal static List<SlaveConfig> LoadExistingSlaves( IConnector con )
        {
            List<SlaveConfig> existingSlaves = new List<SlaveConfig>();
            // Requires an IConnector5; the iterator is always disposed.
            IIoModuleIterator iter = ( con as IConnector5 ).CreateModuleIterator();

            try
            {
                if ( iter.MoveToFirstChild() )
                {
                    do
                    {
                        if ( iter.Current.IsConnector )
                        {
                            IConnector c = iter.Current.CreateEditorHelper().GetConnector(false);

                            // Only child connectors of slave type count as existing slaves.
                            if ( c.ModuleType == ASiModuleType.SLAVE )
                            {
                                SlaveConfig slave = new SlaveConfig();
                                slave.LoadData( c );
                                existingSlaves.Add( slave );
                            }
                        }
                    }
                    while ( iter.MoveToNextSibling() );
                }
            }
            finally
            {
                iter.Dispose();
            }
            return existingSlaves;
        }
    }
}
