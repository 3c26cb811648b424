/*
 * Validates the CANopen setup under a bus or CANopen manager device, and presets default
 * supervision settings on a slave device. CheckData walks every visible CANopen manager in a
 * project. For each one, CheckAndShowErrors runs CheckErrors and then ShowErrors, which posts the
 * messages and gathers language model text for one update at the end. CheckErrors resets the
 * shared result collections, then walks each manager and its remote devices, recording node ids,
 * COB-IDs, baud rate support, SYNC, heartbeat, node guarding and safety findings; its finally
 * block rebuilds Errors from them. GetUnusedNodeId and GetFreeNodeIDs rerun CheckErrors with only
 * node id checks and then read the refreshed node id collection, so they overwrite earlier
 * results. SetDefaultSettings stands apart: it opens a slave for modification, copies
 * manager-level defaults into its parameters and saves it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceObject;



namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	//Help class for checking the CANbus data of all editors in a project
	public class CheckCANbusSettings
	{

        #region Parameters of CANopenDevice

        /// <summary>
        /// Selects which groups of checks CheckErrors runs. A default-constructed value has every
        /// flag false, so callers set only the groups they need: CheckAndShowErrors turns all four
        /// on, while GetUnusedNodeId and GetFreeNodeIDs enable only bNodeIDCheck.
        /// </summary>
        public struct CheckSpecification
        {
            /// <summary>
            /// Gates the collection of additional SDO channel node ids. Together with bTimingCheck
            /// it also gates reading slave heartbeat producer and consumer settings, so a
            /// node-id-only run still registers heartbeat producers and reports consumer problems.
            /// </summary>
            public bool bNodeIDCheck;
            /// <summary>
            /// Gates the multiple-of-cycle-time comparisons for SYNC, heartbeat, TIME and node
            /// guarding. It also gates whether node guarding is read at all and reported as a used
            /// feature.
            /// </summary>
            public bool bTimingCheck;
            /// <summary>
            /// Gates the search for invalid and duplicate PDO COB-IDs across all slaves, and with
            /// it the sync/async PDO feature flags.
            /// </summary>
            public bool bCOBIDCheck;
            /// <summary>
            /// Gates reading the master baud rate and comparing each slave's configured baud rate
            /// with it. The supported-rate table is still filled for every slave either way.
            /// </summary>
            public bool bBaudrateCheck;
        }
        /// <summary>
        /// Built from the node id collection of the last CheckErrors run. Only managers and slaves
        /// whose heartbeat producer time was non-zero had settings registered there.
        /// </summary>
        public Dictionary<uint, HeartbeatProducingParameter> HeartbeatProducer
        {
            get { return _allNodeIds.GetHeartbeatProducerSettings(); }
        }
        #endregion

        #region result data
        /// <summary>
        /// Every node id seen in the last run: managers with their redundancy id, and slaves with
        /// their additional SDO channel ids and heartbeat producer settings. CheckErrors replaces
        /// it at the start of each run, and the collision reports and free-id searches query it.
        /// </summary>
        NodeIdCollection _allNodeIds = new NodeIdCollection();
        /// <summary>
        /// Safety checker of the last manager examined. CheckErrors creates a new one per manager,
        /// so after a run over several managers this holds only the final manager's findings.
        /// </summary>
        private CheckSafetySettings _safetycheck = new CheckSafetySettings();
        public CheckSafetySettings Safetycheck
        {
            get { return _safetycheck; }
        }
        #endregion
       

		/// <summary>
		/// Baud rate of the master read by CheckErrors. A value of 0 skips the default-rate
		/// comparison at the end of the run.
		/// </summary>
		uint _uiBaudrate = 0;
		/// <summary>
		/// Bus task cycle time of the manager being examined. Heartbeat, TIME and node guarding
		/// times are multiplied by 1000 before being compared with it, and reports divide it by
		/// 1000, so 10000 is shown as 10.
		/// </summary>
		long _lCycleTime = 0;

	  	/// <summary>
	  	/// Maps each default baud rate to a comma-separated list of the slaves that report that
	  	/// rate as unsupported. The keys are boxed uint values, so lookups must also use uint or
	  	/// they miss.
	  	/// </summary>
	  	Hashtable _htBaudrates = new Hashtable();

 		/// <summary>
 		/// First transmit PDO seen for each masked COB-ID across all slaves of the run. A later
 		/// TPDO, or a manager-processed RPDO, on the same id is detected through it.
 		/// </summary>
 		Dictionary<uint,PDO> _dtTPDOByCOBID = new Dictionary<uint, PDO>();
		/// <summary>
		/// First manager-processed receive PDO for each masked COB-ID. It is checked against the
		/// transmit map the same way, in the other direction.
		/// </summary>
		Dictionary<uint,PDO> _dtRPDOByCOBID = new Dictionary<uint, PDO>();
		Dictionary<uint, List<HeartbeatConsumingParameter>> _dtHeartbeatConsumer = new Dictionary<uint, List<HeartbeatConsumingParameter>>();
		/// <summary>
		/// Duplicate COB-ID errors keyed by the masked COB-ID, so every PDO sharing one id is
		/// collected in a single error.
		/// </summary>
		private Hashtable _htDoubleCobID = new Hashtable();
		/// <summary>
		/// Invalid COB-ID errors, with the error object as key and the COB-ID as value. This is why
		/// UpdateErrorsList reads the keys of this table.
		/// </summary>
		private Hashtable _htWrongCobID = new Hashtable();
		/// <summary>
		/// Holds at most one entry, under the key true. That entry is the multiple SYNC producer
		/// error, whose first parameter grows into a comma-separated list of producers.
		/// </summary>
		private SortedList _htMultipleConsumers = new SortedList();
        private CANFeatures _features;
        /// <summary>
        /// Language model text that ShowErrors accumulates across all managers of one CheckData
        /// call. CheckData empties it at the start.
        /// </summary>
        private string _stError = string.Empty;

        public CANFeatures Features
        {
            get { return _features; }
        }

        /// <summary>
        /// Lazily built cache. CheckErrors sets it to null so that the next read rebuilds it from
        /// the fresh collisions.
        /// </summary>
        private SortedList<string, uint> _conflictedNodeIdsByName;
        public SortedList<string, uint> ConflictedNodeIdsByName
        {
            get
            {
                if(_conflictedNodeIdsByName == null)
                {
                    _conflictedNodeIdsByName = new SortedList<string, uint>();
                    // A colliding id can list several NodeIdInfo entries, and each entry can give
                    // several display texts for that id. A name that is already present keeps its
                    // first id, because SortedList.Add would throw on a duplicate key.
                    foreach (KeyValuePair<uint, List<NodeIdInfo>> conflict in _allNodeIds.GetNodeIdCollisions())
                    {
                        uint id = conflict.Key;
                        
                        foreach(NodeIdInfo nii in conflict.Value)
                        {
                            foreach (string name in nii.GetNodeIdDisplayTexts(id))
                            {
                                if (!_conflictedNodeIdsByName.ContainsKey(name))
                                {
                                    _conflictedNodeIdsByName.Add(name, id);
                                }
                            }
                        }
                    }
                }
                return _conflictedNodeIdsByName;
            }
        }
        
        /// <summary>
        /// Returns the collision map straight from the node id collection, without the name-based
        /// cache above.
        /// </summary>
        public Dictionary<uint, List<NodeIdInfo>> GetNodeIdCollisions()
        {
            return _allNodeIds.GetNodeIdCollisions();
        }
        /// <summary>
        /// Read by callers after a check. Keys are PDOCOBIDError objects and values are the
        /// offending masked COB-IDs.
        /// </summary>
        public Hashtable htWrongCobID
		{
			get { return _htWrongCobID; }
		}
		
		public Hashtable htDoubleCobID
		{
			get { return _htDoubleCobID; }
		}

		/// <summary>
		/// Timing findings from the manager, slave and safety checks. A non-empty list also
		/// triggers the auto-solve info message at the end of CheckErrors.
		/// </summary>
		private List<TimingError> _liTimingErrors = new List<TimingError>();
		public List<TimingError> liTimingErrors
		{
			get { return _liTimingErrors; }
		}

        /// <summary>
        /// Findings not tied to a timing rule: redundancy without heartbeat, heartbeat consumer
        /// problems, DCF baud rate mismatches, unsupported baud rates, and safety COB-ID and CRC
        /// errors.
        /// </summary>
        private List<CANErrors> _liGenericErrors = new List<CANErrors>();
        /// <summary>
        /// Cleared by CheckErrors at the start of each run and published last by UpdateErrorsList.
        /// </summary>
        private List<CANErrors> _liInfoMessages = new List<CANErrors>();     //if the automaticSolve mechanism corrected something, in this list an information message will be stored

		public long CycleTime
		{
			get {return _lCycleTime;}
		}

		/// <summary>
		/// Set only when a slave, not a manager, is configured as SYNC producer.
		/// </summary>
		bool _bSyncProducerAvailable = false;
		public bool SyncProducerAvailable
		{
			get { return _bSyncProducerAvailable; }
		}

        /// <summary>
        /// Empties and releases the result collections. The fields are null afterwards, so
        /// CheckErrors and the node id queries cannot run on this instance again.
        /// </summary>
        public void Dispose()
        {
            _htBaudrates.Clear();
            _htDoubleCobID.Clear();
            _htWrongCobID.Clear();
            _htMultipleConsumers.Clear();
            _liTimingErrors.Clear();
            _liGenericErrors.Clear();
            _allNodeIds = null;
            _conflictedNodeIdsByName = null;
            _htBaudrates = null;
            _htDoubleCobID = null;
            _htWrongCobID = null;
            _htMultipleConsumers = null;
            _liTimingErrors = null;
            _liGenericErrors = null;
        }

		#region private methods

		/// <summary>
		/// Runs every check group and then publishes the result. CheckData calls it once per
		/// manager, passing whether that manager's IO application is the selected one.
		/// </summary>
		private void CheckAndShowErrors(IDeviceObject masterdevice, bool bCreateLanguageModel)
		{
            CheckSpecification check = new CheckSpecification();
		    check.bBaudrateCheck = true;
		    check.bCOBIDCheck = true;
		    check.bNodeIDCheck = true;
		    check.bTimingCheck = true;

		    CheckErrors(masterdevice, check);
		    ShowErrors(bCreateLanguageModel);
		}

        /// <summary>
        /// Recomputes the result state for one master device. The try/finally makes
        /// UpdateErrorsList run on every exit, including the early returns and any exception, so
        /// Errors always matches the collections as they stand.
        /// </summary>
        public void CheckErrors(IDeviceObject masterdevice, CheckSpecification checks)
        {
            try
            {
                // CANConfigurationManager supplies the typed SYNC, heartbeat, node guarding,
                // redundancy and TIME readers used below.
                CANConfigurationManager cf = new CANConfigurationManager();
                // Features are rebuilt from scratch on each run; each flag below is set only when
                // some device shows that capability.
                _features = new CANFeatures();
                int iprojecthandle = masterdevice.MetaObject.ProjectHandle;
                // With a negative project handle nothing below runs, and the result collections
                // keep their earlier contents.
                if (iprojecthandle >= 0)
                {
                    // Converter used further down to parse the SDO channel list length.
                    IConverterFromIEC lm = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                    // Name of the first SYNC producer found. It is shared across all managers of
                    // the run, so a second producer anywhere on the bus is reported.
                    string stSyncProducer = string.Empty;
                    _conflictedNodeIdsByName = null;
                    #region Initialisation
                    // All per-run collections are reset here rather than per manager. COB-IDs,
                    // node ids and baud rate support therefore accumulate over every manager found
                    // on the bus.
                    _allNodeIds = new NodeIdCollection();
                    _dtHeartbeatConsumer = new Dictionary<uint,List<HeartbeatConsumingParameter>>();
                	_dtTPDOByCOBID = new Dictionary<uint,PDO>();
				    _dtRPDOByCOBID = new Dictionary<uint,PDO>();
				    _htBaudrates.Clear();
                    _htWrongCobID.Clear();
                    _htMultipleConsumers.Clear();
                    _bSyncProducerAvailable = false;
                    _htDoubleCobID.Clear();
                    _liTimingErrors.Clear();
                    _liGenericErrors.Clear();
                    _liInfoMessages.Clear();
                    // The table is refilled with empty slave lists for each default rate. The
                    // (uint) casts keep the keys the same boxed type as _uiBaudrate and the slave
                    // baud rate keys; a boxed int key would not match a uint lookup.
                    _htBaudrates.Add((uint)10, string.Empty);
				    _htBaudrates.Add((uint)20, string.Empty);
				    _htBaudrates.Add((uint)50, string.Empty);
				    _htBaudrates.Add((uint)100, string.Empty);
				    _htBaudrates.Add((uint)125, string.Empty);
				    _htBaudrates.Add((uint)250, string.Empty);
				    _htBaudrates.Add((uint)500, string.Empty);
				    _htBaudrates.Add((uint)800, string.Empty);
				    _htBaudrates.Add((uint)1000, string.Empty);
				    if(checks.bBaudrateCheck)
				    {
                        try
                        {
                            // Failures while reading the baud rate are ignored, so _uiBaudrate
                            // keeps its previous value.
                            _uiBaudrate = CANHelper.GetBaudrate(masterdevice);
                        }
                        catch { }
				    }
                    #endregion

                    // Stays null unless one of the discovery rules below finds the bus members.
                    Guid[] guidBusDevices = null;

                    #region Search for Bus Children/ connected nodes
				    // A CAN bus device lists its members directly as sub-objects.
				    if (masterdevice.DeviceIdentification.Type == CANConstants.CAN_TYPE)
				    {
                        guidBusDevices = masterdevice.MetaObject.SubObjectGuids;
				    }
				    // Otherwise the first child that is an explicit connector of CAN module type
				    // is taken, and its sub-objects become the members.
				    if (guidBusDevices == null)
				    {
						IMetaObject metaChild= null;
				        foreach(Guid guidChild in masterdevice.MetaObject.SubObjectGuids)
				        {
						    metaChild = APEnvironment.ObjectMgr.GetObjectToRead(iprojecthandle, guidChild);
					        if(metaChild != null)
					        {
						        if((metaChild.Object is IExplicitConnector) &&
							        ((metaChild.Object as IExplicitConnector).ModuleType == CANConstants.CAN_TYPE))
						        {
							        guidBusDevices = metaChild.SubObjectGuids;
							        break;
						        }
					        }
				        }
				    }
				    // A CANopen manager passed in directly is checked on its own, overriding any
				    // list found above.
				    if (masterdevice.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
				    {
				        guidBusDevices = new Guid[1];
                        guidBusDevices[0] = masterdevice.MetaObject.ObjectGuid;
				    }
				    // No bus was found. Return here and let the finally block publish the
				    // collections as they are.
				    if (guidBusDevices == null)
                    {
                        return;
				    }
				    #endregion

				    // Every member is loaded, but only members whose device type is CANopen
				    // manager contribute results below.
				    foreach(Guid guidDevice in guidBusDevices)
			        {
			            IDeviceObject deviceobject = CANHelper.GetDeviceObjectFromEditor(iprojecthandle, guidDevice);
				        if(deviceobject != null)
				        {
                            uint nodeid = CANConfigurationManager.GetNodeID(deviceobject);
                            // The manager's own node id entry. It collects its redundancy id and
                            // heartbeat producer settings before it is registered.
                            NodeIdInfo localNodeIdEntry = new NodeIdInfo(deviceobject.MetaObject, CANopenDeviceType.CANOPEN_MANAGER, nodeid);

					        // Reset per member so that a member without a bus task cycle time
					        // never inherits the previous member's value.
					        _lCycleTime = 0;

                            // Both flags start enabled and are switched off only by an explicit
                            // true host parameter. A value that does not parse as bool leaves them
                            // on.
                            _features.bConditionalCompile = true;
                            _features.bDiagStrings = true;

                            if (deviceobject != null && deviceobject.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                            {
                                #region Manager checks

                                RedundancyParameter rpar;
                                // When the redundancy parameter can be read, its enable flag
                                // decides, and the redundancy node id is added to the manager's
                                // entry so it counts as occupied. Otherwise a project-level helper
                                // decides whether redundancy is active.
                                if (cf.ReadRedundancyParameter(deviceobject, out rpar))
                                {
                                    if (rpar.bRedundancyEnabled == true)
                                    {
                                        localNodeIdEntry.AddRedundancyNodeId(rpar.uiNodeID);
                                    }
                                    _features.bRedundancy = rpar.bRedundancyEnabled;
                                }
                                else
                                {
                                    _features.bRedundancy = CANHelper.IsRedundancyActive(iprojecthandle, guidDevice);
                                }

                                // Bus task cycle time that every multiple-of check below uses, for
                                // this manager and for all of its slaves.
                                _lCycleTime = CANHelper.GetBusTaskCycleTime(deviceobject as IDeviceObject2);

                                IConnector connector = CANHelper.GetCANManagerConnector(deviceobject);
                                // Without the manager connector, the host-parameter switches and
                                // the SYNC, heartbeat and TIME checks are skipped. The manager is
                                // still registered and its slaves are still checked.
                                if (connector != null)
                                {
                                    SyncParameter spar;
                                    HeartbeatProducingParameter heparG;    // general heartbeat producing parameter
                                    if (connector.HostParameterSet.Contains(CANConstants.CAN_DISABLE_CONDITIONALCOMPILE))
                                    {
                                        bool bDisablePPConditionalCompile;
                                        bool.TryParse(connector.HostParameterSet.GetParameter(CANConstants.CAN_DISABLE_CONDITIONALCOMPILE).Value, out bDisablePPConditionalCompile);

                                        if(bDisablePPConditionalCompile)
                                        {
                                            _features.bConditionalCompile = false;
                                        }
                                    }

                                    if (connector.HostParameterSet.Contains(CANConstants.CAN_DISABLE_DIAGSTRINGS))
                                    {
                                        bool bDisableDiagStrings;

                                        bool.TryParse(connector.HostParameterSet.GetParameter(CANConstants.CAN_DISABLE_DIAGSTRINGS).Value, out bDisableDiagStrings);

                                        if (bDisableDiagStrings)
                                        {
                                            _features.bDiagStrings = false;
                                        }
                                    }
                                    

                                    // The manager is recorded as SYNC producer first, so any slave
                                    // producing SYNC later counts as an extra producer. The SYNC
                                    // cycle time is compared without scaling: with a cycle of
                                    // 4000, a SYNC time of 10000 leaves remainder 2000 and fails,
                                    // 8000 passes, and anything shorter than the cycle fails.
                                    if (cf.ReadSyncParameter(deviceobject, out spar) && spar.eSyncType == SyncType.SYNC_PRODUCING)
                                    {
                                        stSyncProducer = deviceobject.MetaObject.Name;
                                        _features.bSyncProducing = true;
                                        if (checks.bTimingCheck && CANopenCustomization.SyncCycleTimeCheck && _lCycleTime > 0)
                                        {
                                            long lSyncCycleTime = spar.uiSyncCycleTime;
                                            if (((lSyncCycleTime % _lCycleTime) != 0) || (_lCycleTime > lSyncCycleTime))
                                            {
                                                _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.SYNC_TIME, deviceobject.MetaObject.ObjectGuid, new string[3]{deviceobject.MetaObject.Name, spar.uiSyncCycleTime.ToString(), (_lCycleTime / 1000).ToString()}));
                                            }
                                        }
                                    }
                                    // A producer time of 0 means heartbeat is off. The settings
                                    // are then neither registered nor checked.
                                    if (cf.ReadHeartbeatProducingParameter(deviceobject, out heparG))
                                    {
                                        if (heparG.uiProducerTime != 0)
                                        {
                                            localNodeIdEntry.AddHeartbeatProducerSettings(heparG);
                                            if (checks.bTimingCheck && _lCycleTime != 0)
                                            {
                                                long lHeartbeatProducerTime = heparG.uiProducerTime;
                                                lHeartbeatProducerTime = lHeartbeatProducerTime * 1000; // us
                                                // The time must be a whole multiple of the cycle and
                                                // no shorter than it. For example, 25 ms becomes
                                                // 25000; against a cycle of 10000 the remainder 5000
                                                // adds a HEARTBEAT error showing 25 and 10.
                                                if (((lHeartbeatProducerTime % _lCycleTime) != 0) || (_lCycleTime > lHeartbeatProducerTime))
                                                {
                                                    _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.HEARTBEAT, deviceobject.MetaObject.ObjectGuid, new string[3]{deviceobject.MetaObject.Name, heparG.uiProducerTime.ToString(), (_lCycleTime / 1000).ToString()}));
                                                }
                                            }
                                            _features.bHeartbeatProducing = true;
                                        }
                                        // With redundancy, the manager must produce heartbeat, and
                                        // its producer period scaled by 1000 must equal the cycle
                                        // time exactly. With a cycle of 10000, 10 ms passes and 20
                                        // ms fails.
                                        if (_features.bRedundancy == true)
                                        {
                                            if (_features.bHeartbeatProducing == false)
                                            {
                                                _liGenericErrors.Add(new CANErrors(CANErrors.CANErrorType.REDUNDANCY_NO_HEARTBEAT, deviceobject.MetaObject.ObjectGuid, new string[1]{deviceobject.MetaObject.Name}));
                                            }
                                            else if (_lCycleTime != 0 && _lCycleTime != (long)(heparG.uiProducerTime * 1000))
                                            {
                                                _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.REDUNDANCY, deviceobject.MetaObject.ObjectGuid, new string[3] { deviceobject.MetaObject.Name, heparG.uiProducerTime.ToString(), (_lCycleTime / 1000).ToString() }));
                                            }
                                        }
                                    }

                                    if (checks.bTimingCheck)
                                    {
                                        uint uiTimeProducerTime = 0;
                                        // A TIME producer time of 0 counts as TIME being unused,
                                        // so neither the feature flag nor the check applies.
                                        if (cf.ReadTIMEProducerTime(deviceobject, out uiTimeProducerTime) && uiTimeProducerTime != 0)
                                        {
                                            _features.bTimeProducing = true;
                                            try
                                            {
                                                if (_lCycleTime > 0)
                                                {
                                                    // Same rule as heartbeat: the TIME producer time
                                                    // times 1000 must be a whole multiple of the cycle
                                                    // and at least one cycle long. Any exception in this
                                                    // test is ignored.
                                                    long lHeartbeatProducerTime = 1000 * uiTimeProducerTime;
                                                    if (((lHeartbeatProducerTime % _lCycleTime) != 0) || (_lCycleTime > lHeartbeatProducerTime))
                                                    {
                                                        _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.TIME, deviceobject.MetaObject.ObjectGuid, new string[3]{deviceobject.MetaObject.Name, uiTimeProducerTime.ToString(), (_lCycleTime / 1000).ToString()}));
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }

                                // Device scan support is taken from the manager device itself, and
                                // the last manager of the run decides it.
                                _features.bDeviceScan = CANHelper.IsDeviceScanSupported(deviceobject as IDeviceObject2);

                                // The manager is registered before its slaves. Slaves that consume
                                // the manager's heartbeat can then find its producer settings.
                                _allNodeIds.AddNodeIdInfo(localNodeIdEntry);

                                #region Checks of explicitly configured slaves

                                Guid[] guidSubModules = deviceobject.MetaObject.SubObjectGuids;

                                foreach (Guid guidSubModule in guidSubModules)
                                {
                                    // Only CANopen and CANopen safety remote devices are examined,
                                    // and both are registered with the plain remote device type.
                                    CANopenDeviceType cot = CANHelper.GetCANopenDeviceType(iprojecthandle, guidSubModule);
                                    if(cot == CANopenDeviceType.CANOPEN_REMOTEDEVICE || cot == CANopenDeviceType.CANOPENSAFETY_REMOTEDEVICE)
                                    {
                                        IDeviceObject deviceslave = CANHelper.GetDeviceObjectFromEditor(iprojecthandle, guidSubModule);
                                        IMetaObject metaslave = deviceslave != null ? deviceslave.MetaObject : null;
                                        uint nodeidslave = CANConfigurationManager.GetNodeID(deviceslave);
                                        NodeIdInfo remoteDeviceIdInfo = new NodeIdInfo(metaslave, CANopenDeviceType.CANOPEN_REMOTEDEVICE, nodeidslave);

									    #region Check COB-IDs of slaves
                                        if (checks.bCOBIDCheck)
									    {
                                            // With false as the second argument, the helper
                                            // returns the slave's PDOs whose COB-IDs are checked
                                            // below.
                                            List<PDO> pdolist = CobIDHelper.GetAllPDOCobIDFromDevice(deviceslave, false);
										    foreach( PDO currentPDO in pdolist)
										    {
											    PDO oconflictingPDO = new PDO();
											    bool bConflictingPDO = false;
                                                // Masking with 0xBFFFFFFF clears only bit 30, so
                                                // PDOs that differ just in that bit count as the
                                                // same id. For example, 0x40000181 and 0x181 both
                                                // map to 0x181.
                                                uint uiPDOCobID = currentPDO.pdodata.uiCobID & 0xBFFFFFFF;
											    // Disabled PDOs take no part in the validity,
											    // duplicate or feature checks.
											    if(currentPDO.Enabled == true)
											    {
												    if(! CobIDHelper.CheckPDOCobID(uiPDOCobID) )
												    {
													    PDOCOBIDError errWrongCobID = new PDOCOBIDError(PDOCOBIDError.PDOCOBIDErrorType.INVALID_COBID, guidDevice);
													    errWrongCobID.lAffectedPDOs.Add(currentPDO);
													    if(!_htWrongCobID.ContainsKey(errWrongCobID))
													    {
														    _htWrongCobID.Add(errWrongCobID, uiPDOCobID);
													    }
												    }
												    // A transmit PDO conflicts with an earlier transmit
												    // PDO on the same id, or with a manager-processed
												    // receive PDO already stored there. The first PDO on
												    // an id stays in the map, so later duplicates are
												    // all compared against it.
												    if(currentPDO.Type == PDOType.PDO_T)
												    {
													    if(!_dtTPDOByCOBID.ContainsKey(uiPDOCobID) )
													    {
                                                            _dtTPDOByCOBID[uiPDOCobID] = currentPDO;
														    if(_dtRPDOByCOBID.ContainsKey(uiPDOCobID) )
														    {
															    bConflictingPDO = true;
															    oconflictingPDO = (_dtRPDOByCOBID[uiPDOCobID] as PDO);
														    }
													    }
													    else
													    {
														    bConflictingPDO = true;
														    oconflictingPDO = (_dtTPDOByCOBID[uiPDOCobID] as PDO);
													    }
												    }
												    else if(currentPDO.bProcessByCANopenManager == true)
												    {
													    // Receive PDOs count only when the manager processes
													    // them. Such a PDO conflicts with an earlier one on
													    // the same id, or with a transmit PDO stored there.
													    if(!_dtRPDOByCOBID.ContainsKey(uiPDOCobID) )
													    {
                                                            _dtRPDOByCOBID[uiPDOCobID] = currentPDO;
														    if(_dtTPDOByCOBID.ContainsKey(uiPDOCobID) )
														    {
															    bConflictingPDO = true;
															    oconflictingPDO = (_dtTPDOByCOBID[uiPDOCobID] as PDO);
														    }
													    }
													    else
													    {
														    bConflictingPDO = true;
														    oconflictingPDO = (_dtRPDOByCOBID[uiPDOCobID] as PDO);
													    }
												    }
												    if(bConflictingPDO == true)
												    {
													    // The first conflict on an id creates the error,
													    // attributed to the manager being examined, and
													    // lists the earlier PDO. Every conflict, including
													    // the first, then adds the current PDO. For example,
													    // slaves A, B and C all sending TPDO 0x181 give one
													    // error listing A, B and C.
													    if(!_htDoubleCobID.ContainsKey(uiPDOCobID) )
													    {
														    PDOCOBIDError err =  new PDOCOBIDError(PDOCOBIDError.PDOCOBIDErrorType.DUPLICATE_COBID, guidDevice);
													        _htDoubleCobID.Add(uiPDOCobID, err);
                                                            (_htDoubleCobID[uiPDOCobID] as PDOCOBIDError).lAffectedPDOs.Add(oconflictingPDO);
                                                            
												        }
												        (_htDoubleCobID[uiPDOCobID] as PDOCOBIDError).lAffectedPDOs.Add(currentPDO);

											        }
											        
											        // Both feature flags can end up true when a bus
											        // mixes transmission types below and from 253
											        // upward.
											        if(currentPDO.pdodata.usTransmissionType < 253)		// cyclic/acyclic transmission
											        {
												        _features.bSyncPDOs = true;
											        }
											        else
											        {
												        _features.bAsyncPDOs = true;
											        }
										        }
                                            }
									    }
									    #endregion

									    #region Baudrates Slave
                                        SupportedFunctions supportedFunctions = CANHelper.GetSupportedFunctions(deviceslave);
                                        // Each rate the slave marks unsupported gets the slave's
                                        // name appended. A missing key reads as null, and null
                                        // plus the name stores just the name, so non-default rates
                                        // also become keys. For example, slaves A and B lacking
                                        // 800 leave "A, B" under that rate.
                                        foreach (KeyValuePair<uint, bool> baudrate in supportedFunctions.dtBaudrateSupported)
									    {
									        if(baudrate.Value == false)	// baudrate not supported
									        {
										        if(!string.IsNullOrEmpty(_htBaudrates[baudrate.Key] as string))
										        {
										            _htBaudrates[baudrate.Key] += ", ";
										        }
										        _htBaudrates[baudrate.Key] += metaslave.Name;
									        }
									    }
									    
									    #endregion

                                        // Without the remote connector, the SYNC, SDO channel,
                                        // heartbeat, baud rate and node guarding checks are
                                        // skipped, and the slave is not registered in the node id
                                        // collection.
                                        IConnector remoteConnector = CANHelper.GetRemoteDeviceConnector(deviceslave);
                                        if (remoteConnector != null)
                                        {
                                            #region Searching for SYNC producer
                                            SyncParameter spar;
                                            // A slave producing SYNC after a producer was already
                                            // seen creates the single MULTIPLE_SYNC_PRODUCER
                                            // error, which names the first producer; each further
                                            // producer is then appended. For example, manager M
                                            // followed by producing slaves S1 and S2 gives "M, S1,
                                            // S2".
                                            if (cf.ReadSyncParameter(deviceslave, out spar) && spar.eSyncType == SyncType.SYNC_PRODUCING)
                                            {
                                                _bSyncProducerAvailable = true;
                                                if (stSyncProducer != string.Empty)
                                                {
                                                    // sync producer already found before --> multiple sync producer error
                                                    if (_htMultipleConsumers.Count == 0)
                                                    {
                                                        CANErrors err = new CANErrors(CANErrors.CANErrorType.MULTIPLE_SYNC_PRODUCER, metaslave.ObjectGuid, new string[1] { stSyncProducer });
                                                        _htMultipleConsumers.Add(true, err);
                                                    }

                                                    (_htMultipleConsumers[true] as CANErrors).Params[0] = ((_htMultipleConsumers[true] as CANErrors).Params[0]) + ", " + metaslave.Name;
                                                }
                                                else
                                                {
                                                    stSyncProducer = metaslave.Name;
                                                }
                                            }
                                            #endregion
                                            #region Calculating additional SDO channels
                                            if (checks.bNodeIDCheck)
                                            {
                                                if (remoteConnector.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH))
                                                {
                                                    // calculate the additional sdo channels for this slave node
                                                    string localCValue;
                                                    int iLength = 0;
                                                    byte[] abtSdoConfig = null;
                                                    object objValue = null;
                                                    TypeClass typeClass = new TypeClass();
                                                    localCValue = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH).Value;
                                                    lm.GetInteger(localCValue, ref objValue, ref typeClass);
                                                    // The parsed integer is converted to int. A length
                                                    // of 0 or less skips the channel list entirely.
                                                    iLength = System.Convert.ToInt32(objValue);
                                                    if (iLength > 0 && remoteConnector.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIG))
                                                    {
                                                        localCValue = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIG).Value;
                                                        abtSdoConfig = ConvertHelper.ConvertStringToArray(localCValue, iLength);
                                                        if (abtSdoConfig != null)
                                                        {
                                                            // Each byte of the channel list belongs to a
                                                            // subindex counted from 2, and only bytes from 1 to
                                                            // 127 are registered as node ids. For example, bytes
                                                            // 05 00 20 register node 5 at subindex 2 and node 32
                                                            // at subindex 4, and skip subindex 3.
                                                            int iSubindex = 2;
                                                            foreach (byte abyt in abtSdoConfig)
                                                            {
                                                                if (abyt > 0 && abyt < 128)         //valid node-id
                                                                {
                                                                    remoteDeviceIdInfo.AddAdditionalSdoChannel((uint)iSubindex, abyt);
                                                                }
                                                                iSubindex++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                            #region HeartbeatProducer of Slave
                                            if (checks.bTimingCheck || checks.bNodeIDCheck)
                                            {
                                                HeartbeatProducingParameter heparS;
                                                // Producer settings are read only when the slave
                                                // claims heartbeat producing and also has the
                                                // producer time parameter.
                                                if (supportedFunctions.bHeartbeatProducing && remoteConnector.HostParameterSet.Contains(CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME))
                                                {
                                                    if (cf.ReadHeartbeatProducingParameter(deviceslave, out heparS))
                                                    {
                                                        if (checks.bTimingCheck && _lCycleTime != 0)
                                                        {
                                                            long lHeartbeatProducerTime = heparS.uiProducerTime * 1000;     // us
                                                            // A zero producer time skips the timing test. A
                                                            // non-zero time must be a whole multiple of the
                                                            // cycle and no shorter than it.
                                                            if (lHeartbeatProducerTime != 0)
                                                            {
                                                                if (((lHeartbeatProducerTime % _lCycleTime) != 0) || (_lCycleTime > lHeartbeatProducerTime))
                                                                {
                                                                    _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.HEARTBEAT, metaslave.ObjectGuid, new string[3] { metaslave.Name, heparS.uiProducerTime.ToString(), (_lCycleTime / 1000).ToString() }));
                                                                }
                                                            }
                                                        }
                                                        // Registering non-zero producer settings lets the
                                                        // heartbeat consumers of later slaves find this
                                                        // producer.
                                                        if (heparS.uiProducerTime != 0)
                                                        {
                                                            _features.bHeartbeat = true;
                                                            remoteDeviceIdInfo.AddHeartbeatProducerSettings(heparS);
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion

                                            #region HeartbeatConsumer of slave
                                            if (checks.bTimingCheck || checks.bNodeIDCheck)
                                            {
                                                List<HeartbeatConsumingParameter> list;
                                                if (cf.ReadHeartbeatConsumingParameter(deviceslave, out list))
                                                {
                                                    foreach (HeartbeatConsumingParameter heparC in list)
                                                    {
                                                        // Consumer entries with node id 0 are unused slots
                                                        // and are skipped.
                                                        if (heparC.uiNodeID != 0)
                                                        {
                                                            if(heparC.uiNodeID == nodeidslave)
                                                            {
                                                                // heartbeat consumer which is aimed on itself
                                                                _liGenericErrors.Add(new CANErrors(CANErrors.CANErrorType.SELFREFERENCING_HEARTBEAT_CONSUMER, metaslave.ObjectGuid, new string[2] { metaslave.Name, nodeidslave.ToString() }));
                                                            }
                                                            else
                                                            {
                                                                // Producers are looked up only among the entries
                                                                // registered so far: the manager, the slaves
                                                                // examined before this one, and nodes of earlier
                                                                // managers in the run. Only exactly one producer on
                                                                // the id leads to the timing test; several producers
                                                                // on one id give no error here.
                                                                List<NodeIdInfo> heartbeatProducerByNodeId = _allNodeIds.GetByHeartbeatProducerNodeId(heparC.uiNodeID);
                                                                if (heartbeatProducerByNodeId.Count > 0)
                                                                {
                                                                    if (heartbeatProducerByNodeId.Count == 1)
                                                                    {
                                                                        NodeIdInfo producerInfo = heartbeatProducerByNodeId[0];
                                                                        HeartbeatProducingParameter heparS = producerInfo.HeartbeatProducerSettings.Value;
                                                                        // The consuming time must be longer than the
                                                                        // producer time. A consumer time of 100 against a
                                                                        // producer time of 100 is an error, while 150
                                                                        // against 100 passes.
                                                                        if (heparC.uiConsumingTime <= heparS.uiProducerTime)
                                                                        {
                                                                            _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.CONSUMING, metaslave.ObjectGuid, new string[4] { metaslave.Name, heparC.uiConsumingTime.ToString(), producerInfo.DeviceName, heparS.uiProducerTime.ToString() }));
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // No producer was found on the id. The message shows
                                                                    // the id together with the name of the device
                                                                    // holding it when exactly one node uses it,
                                                                    // otherwise the unknown-device text, for example "5
                                                                    // (IO1)".
                                                                    string stDevName = heparC.uiNodeID + " ({0})"; 
                                                                    List<NodeIdInfo> node = _allNodeIds.GetByNodeId(heparC.uiNodeID);
                                                                    if (node.Count == 1)
                                                                    {
                                                                        stDevName = string.Format(stDevName, node[0].DeviceName);
                                                                    }
                                                                    else
                                                                    {
                                                                        stDevName = string.Format(stDevName, Strings.UnknownDevice);
                                                                    }

                                                                    _liGenericErrors.Add(new CANErrors(CANErrors.CANErrorType.HEARTBEAT_CONSUMING, metaslave.ObjectGuid, new string[2]{metaslave.Name, stDevName}));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion

                                            #region Baudrate of Slave
                                            // A non-empty, parseable, non-zero configured baud
                                            // rate must match the master's. For example, 500
                                            // configured against a master at 250 gives a
                                            // DCF_BAUDRATE error; text that fails to parse yields
                                            // 0 and is ignored.
                                            if (checks.bBaudrateCheck && (remoteConnector.HostParameterSet.Contains(CANConstants.CAN_DEVICE_CONFIGURED_BAUDRATE)))
                                            {
                                                IParameter paramBaudrateDCF = remoteConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_CONFIGURED_BAUDRATE);
                                                if (!string.IsNullOrEmpty(paramBaudrateDCF.Value))
                                                {
                                                    uint baudrateDCF = 0;
                                                    uint.TryParse(paramBaudrateDCF.Value, out baudrateDCF);
                                                    if (baudrateDCF != 0)
                                                    {
                                                        if (_uiBaudrate != baudrateDCF)
                                                        {
                                                            _liGenericErrors.Add(new CANErrors(CANErrors.CANErrorType.DCF_BAUDRATE, metaslave.ObjectGuid, new string[3] { metaslave.Name, baudrateDCF.ToString(), _uiBaudrate.ToString() }));
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion

                                            #region NodeGuarding of Slave
                                            {
                                                NodeguardingParameter parNodeguarding;
                                                // Node guarding is judged only with timing checks on
                                                // and a non-zero guard time and life time factor.
                                                // The guard time is scaled by 1000 like the
                                                // heartbeat, and the feature flag is set even when
                                                // the cycle time is 0 and no test runs.
                                                if (checks.bTimingCheck && (cf.ReadNodeguardingParameter(deviceslave, out parNodeguarding) == true) && parNodeguarding.uiGuardTime > 0 && parNodeguarding.byLifeTimeFactor > 0)
                                                {
                                                    if (_lCycleTime != 0)
                                                    {
                                                        long lNodeguardTime = parNodeguarding.uiGuardTime * 1000;  //us
                                                        if (((lNodeguardTime % _lCycleTime) != 0) || (_lCycleTime > lNodeguardTime))
                                                        {
                                                            _liTimingErrors.Add(new TimingError(TimingError.TimingErrorType.NODEGUARDING, metaslave.ObjectGuid, new string[3] { metaslave.Name, (lNodeguardTime / 1000).ToString(), (_lCycleTime / 1000).ToString() }));
                                                        }
                                                    }
                                                    _features.bNodeguarding = true;
                                                }
                                                // The slave is registered after its own consumers
                                                // were checked, so its producer settings are visible
                                                // only to slaves examined after it.
                                                _allNodeIds.AddNodeIdInfo(remoteDeviceIdInfo);
                                            }
                                            #endregion
                                        }

                                        #region Check for Modular slave device
                                        // Once one slave qualifies, the search stops for the rest
                                        // of the run. A slave qualifies with a parent connector of
                                        // module type 0x101, an interface starting with
                                        // canopen.module, and any variable adapter on it.
                                        if (_features.bModularDevices == false)
                                        {
                                            foreach (IConnector localconn in deviceslave.Connectors)
                                            {
                                                if (localconn.ModuleType == 0x101 && localconn.ConnectorRole == ConnectorRole.Parent)
                                                {
                                                    if (localconn.Interface.StartsWith("canopen.module", StringComparison.InvariantCultureIgnoreCase))
                                                    {
                                                        foreach (IAdapter localadapter in localconn.Adapters)
                                                        {
                                                            if ((localadapter as IAdapter) is IVarAdapter)
                                                            {
                                                                _features.bModularDevices = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (_features.bModularDevices)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        #endregion
                                    }

                                }
                                #endregion

                                #region Safety checks

                                // Each manager gets a fresh safety checker, and its COB-ID, CRC
                                // and timing errors join the general lists.
                                _safetycheck = new CheckSafetySettings();
                                _safetycheck.CheckErrors(deviceobject);

                                _liGenericErrors.AddRange(_safetycheck.COBIDErrors);
                                _liGenericErrors.AddRange(_safetycheck.CRCErrors);
                                _liTimingErrors.AddRange(_safetycheck.TimingErrors);

                                #endregion

                                #endregion
                            }
                         }
                    }

            
                    #region Compare Baudrate with Default baudrates
			        // After all managers are done, the master's rate is flagged if it is not a
			        // default rate or if any slave reported it unsupported. The error names the
			        // master's parent object and carries the slave list, which is null for a
			        // non-default rate. Exceptions while building it are swallowed, and then no
			        // error is added.
			        if((_htBaudrates.Count != 0) && (_uiBaudrate != 0))
			        {
                        if (!_htBaudrates.ContainsKey(_uiBaudrate) || ((string)_htBaudrates[_uiBaudrate] != string.Empty))
				        {
					        try
					        {
						        IMetaObjectStub metaManager = APEnvironment.ObjectMgr.GetMetaObjectStub(masterdevice.MetaObject.ProjectHandle, masterdevice.MetaObject.ParentObjectGuid);
						        _liGenericErrors.Add(new CANErrors(CANErrors.CANErrorType.BAUDRATE, masterdevice.MetaObject.ParentObjectGuid, new string[3]{metaManager.Name, _uiBaudrate.ToString(), (string)_htBaudrates[_uiBaudrate]}));
                            }
					        catch{}
				        }
                    }
			        #endregion

                    // Throw auto solve info, if CANopen Manager was touched
                    if (_liTimingErrors.Count > 0 || this.Safetycheck.CRCErrors.Count > 0)
                    {
                        // One info message is added per run whenever timing errors exist or the
                        // last safety checker found CRC errors.
                        _liInfoMessages.Add(new CANErrors(CANErrors.CANErrorType.AUTO_SOLVE_INFO, masterdevice.MetaObject.ObjectGuid, new string[1]{ masterdevice.MetaObject.Name }));
                    }
                }
            }
            finally
            {
                UpdateErrorsList();
            }

        }

        /// <summary>
        /// Builds Errors as a new list in a fixed order: node id collisions, duplicate COB-IDs,
        /// invalid COB-IDs, multiple SYNC producers, timing errors, generic errors, then info
        /// messages. A caller holding the previous list keeps its own copy.
        /// </summary>
        private void UpdateErrorsList()
        {
            Errors = new List<CANbusMessage>();

            foreach (CANErrors error in _allNodeIds.GetNodeIdCollisionErrors())
            {
                Errors.Add(new CANbusMessage(error));
            }
            foreach (DictionaryEntry entry in _htDoubleCobID)
            {
                Errors.Add(new CANbusMessage(entry.Value as CANErrors));
            };
            foreach (DictionaryEntry entry in _htWrongCobID)
            {
                // Invalid COB-ID errors are stored as the keys of their table, not as the values.
                Errors.Add(new CANbusMessage(entry.Key as CANErrors));
            };
            foreach (DictionaryEntry entry in _htMultipleConsumers)
            {
                Errors.Add(new CANbusMessage(entry.Value as CANErrors));
            };
            Errors.AddRange(liTimingErrors.Select((error) => { return new CANbusMessage(error); }));
            Errors.AddRange(_liGenericErrors.Select((error) => { return new CANbusMessage(error); }));
            Errors.AddRange(_liInfoMessages.Select((error) => { return new CANbusMessage(error); }));
        }

        /// <summary>
        /// Set only by UpdateErrorsList. It is null until the first CheckErrors call and afterwards
        /// reflects the most recent run.
        /// </summary>
        public List<CANbusMessage> Errors
        {
            get;
            private set;
        }

        /// <summary>
        /// Posts every message of the last run to the CANbus message category. When
        /// bCreateLanguageModel is set, the language model text of each message carrying an error
        /// is appended to _stError, so text from several managers accumulates until CheckData
        /// resets it.
        /// </summary>
        private void ShowErrors(bool bCreateLanguageModel)
        {
            StringBuilder sb = new StringBuilder();
            Errors.ForEach((msg) => 
            {
                APEnvironment.MessageStorage.AddMessage(CANbusMessageCategory.Instance, msg);
                if (bCreateLanguageModel && msg.Error != null)
                {
                    sb.Append(msg.Error.LanguageModel);
                }
            });
            if (bCreateLanguageModel)
            {
                _stError += sb.ToString();
            }
        }

        /// <summary>
        /// Returns the text ShowErrors has gathered since CheckData last started.
        /// </summary>
        public String GetErrors()
        {
            return _stError;
        }
        #endregion

        #region public methods

        /// <summary>
        /// Checks the primary project's active application and then updates the language model.
        /// </summary>
        public void CheckData()
		{
            CheckData(false);
		}
        /// <summary>
        /// True skips the language model update. Project and application both come from the primary
        /// project.
        /// </summary>
        public void CheckData(bool bNoLanguageModelUpdate)
        {
            CheckData(-1, Guid.Empty, bNoLanguageModelUpdate);
        }


        /// <summary>
        /// Checks every visible CANopen manager in a project. A negative handle or empty
        /// application guid is filled in from the primary project; if either is still missing, the
        /// method returns without touching _features. Features and language model text are taken
        /// only from managers whose IO application is the selected one.
        /// </summary>
        public void CheckData(int iProjectHandle, Guid Application, bool bNoLanguageModelUpdate)
        {
            CANFeatures resultFeatures = new CANFeatures();

            resultFeatures.bConditionalCompile = true;

            try
            {
                // Cleared once per call, so the language model gets the text of every selected
                // manager rather than only the last one.
                _stError = string.Empty;
                
                // Messages are cleared once up front, and each manager's check then posts its own.
                APEnvironment.MessageStorage.ClearMessages(CANbusMessageCategory.Instance);
                Guid guidSelectedApplication = Application;

                if (iProjectHandle < 0 && APEnvironment.Engine.Projects.PrimaryProject != null)
                {
                    iProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
                }
                if (guidSelectedApplication == Guid.Empty && APEnvironment.Engine.Projects.PrimaryProject != null)
                {
                    guidSelectedApplication = APEnvironment.Engine.Projects.PrimaryProject.ActiveApplication;
                }

                if (iProjectHandle < 0 || guidSelectedApplication == Guid.Empty)
                {
                    return;
                }
                foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(iProjectHandle))
                {
                    IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(iProjectHandle, guid);

                    // Objects hidden by any adorner or by their type, non-devices and non-managers
                    // are skipped before the object is loaded.
                    if (!APEnvironment.HiddenObjectAdorners.Any(delegate(IHiddenObjectAdorner hoa) { return hoa.ShouldBeHidden(mos); }) &&
                        !typeof(IHiddenObject).IsAssignableFrom(mos.ObjectType) &&
                        typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType) &&
                        CANHelper.IsCANopenManager(mos)) //only devices
                    {
                        IMetaObject m = APEnvironment.ObjectMgr.GetObjectToRead(iProjectHandle, guid);

                        if (m != null)
                        {
                            IDeviceObject deviceobject = CANHelper.GetDeviceObject(m);

                            if (deviceobject.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
                            {
                                Guid guidIOapp = CANHelper.GetIoApplicationGuid(CANHelper.GetPLCDevice(deviceobject)); // returns guid of App


                                // Managers of other applications are still checked and their
                                // messages posted, but they add no language model text and no
                                // features.
                                bool bIOappEqualSelectedApp = (guidSelectedApplication == guidIOapp) ? true : false;

                                CheckAndShowErrors(deviceobject, bIOappEqualSelectedApp);

                                if (bIOappEqualSelectedApp)
                                {
                                    resultFeatures.Merge(_features);
                                }
                            }
                        }
                    }
                }
                // The concatenated error text of the selected application's managers goes to the
                // language model update.
                if (bNoLanguageModelUpdate == false)
                {
                    APEnvironment.CANNotification.UpdateLanguageModel(iProjectHandle, guidSelectedApplication, GetErrors());
                }
            }
            catch
            {
                // Any failure during the walk turns off conditional compile in the result, while
                // flags already merged are kept.
                resultFeatures.bConditionalCompile = false;
            }

            // Replaces the last manager's features with the merged result. After CheckData,
            // Features reflects the whole selected application.
            _features = resultFeatures;
        }	// end CheckData

		/// <summary>
		/// This method calculates an unused node id related to all node ids in the project
        /// Including redundant and additional SDO channel nodeId's
		/// </summary>
        /// <param name="slavedevice">Slave device, which the node id is determined for</param>
		/// <returns>node id</returns>
		public byte GetUnusedNodeId(IDeviceObject slavedevice)
		{
			// Stays 0 when reading the current node id fails. The catch below swallows every
			// error, including a slave without a remote connector.
			byte byNodeID = 0;

			try
			{
				IConverterFromIEC lm = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
				object objValue = null;
				TypeClass typeClass = new TypeClass();

                // initialize all node ids
                IDeviceObject masterdevice = CANHelper.GetCanOpenManagerDevice(slavedevice);
                // Refreshes the node id collection for the slave's manager with only node id
                // checks, which also replaces Errors and the other results. Without a manager, the
                // collection from the previous run is used.
                if (masterdevice != null)
                {
                    CheckSpecification checks = new CheckSpecification();
                    checks.bNodeIDCheck = true;

                    CheckErrors(masterdevice, checks);
                }

                // get current node id from slave
                IConnector remoteDeviceConnector = CANHelper.GetRemoteDeviceConnector(slavedevice);
                if (remoteDeviceConnector.HostParameterSet.Contains(CANConstants.CAN_DEVICE_NODEID))
				{
                    lm.GetInteger(remoteDeviceConnector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NODEID).Value, ref objValue, ref typeClass);
				}

				// Convert.ToByte of a null object gives 0, so a slave without a node id parameter
				// yields 0.
				byNodeID = System.Convert.ToByte(objValue);
			}
			catch
			{
			}

        	// The current id is kept unless it collides. For example, if ids 1 to 4 are in use and
        	// the slave's id 3 collides, the loop returns 5.
        	Dictionary<uint, List<NodeIdInfo>> collisions = _allNodeIds.GetNodeIdCollisions();
            if (collisions.Count > 0 && collisions.ContainsKey((uint)byNodeID))
			{
				// default node id already exsits, look for first unused node id
				// if node id > 127 then no unused node id exists so return 0
                for (uint i = 1; i <= 127; i++)
				{
                    List<NodeIdInfo> nodes = _allNodeIds.GetByNodeId(i);
					if(nodes.Count == 0)
					{
						return (byte)i;
					}
				}
				return 0;
			}
			return byNodeID;
		}
		
		/// <summary>
		/// Returns a list of free node ids (including secondary SDO channel and redundancy node ids) with respect to the
        /// current project state and CANChecker settings.
        /// It calculates the free node ids for all devices in the CANopen configuration and returns the valid ones.
		/// </summary>
		/// <returns></returns>
		public List<byte> GetFreeNodeIDs(IDeviceObject masterdevice)
		{
			List<byte> liResult = new List<byte>();
    			
            CheckSpecification checks = new CheckSpecification();
            checks.bNodeIDCheck = true;

            // Running a node-id-only check here also replaces Errors and the other results of any
            // earlier check.
            CheckErrors(masterdevice, checks);
            
			// Ids from 1 to 127 are tested, and every id with no registered entry in the node id
			// collection is returned.
			for(byte byNodeID = 1; byNodeID < 128; byNodeID++)
			{
				if(_allNodeIds.GetByNodeId(byNodeID).Count == 0)
				{
					// id is free
					liResult.Add(byNodeID);
				}
			}
			return liResult;
		}
        #region Default settings

        /// <summary>
        /// Sets the default values for under CANopenManager defined node- and heartbeatsettings.
        /// </summary>
        /// <param name="bDCF">flag whether exporting a DCF or SCR file</param>
        public void SetDefaultSettings(IMetaObject slavemeta, bool bDCF, Version ConfigVersion)
        {
            IConverterFromIEC convFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            // Writes boolean values in the form the parameter set expects; the readers above parse
            // manager values with the opposite converter.
            IConverterToIEC2 convToIEC = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal) as IConverterToIEC2;

            // Fallback defaults, used when the manager lacks a parameter or its value is empty.
            bool bOptionalDevices = false;
            bool bResetNode = true;
            uint uiSDOtimeout = 1000;
            bool bHeartbeatEnable = false;
            ushort uiHeartbeatTime = CANConstants.CAN_HEARTBEATTIME_DEFAULT;
            bool bEmergencyEnable = true;
            bool bExpertSettings = false;
            bool bExplicitDeactivatePDOs = false;
            SupervisingMechanism sm = SupervisingMechanism.AUTO;
            byte settingHearbeatConsumingNodeId = 0x01;
            // The producer time starts from the constant default, not from the manager's heartbeat
            // time setting; that setting feeds only the consumer time.
            ushort settingHeartbeatProducingTime = CANConstants.CAN_HEARTBEATTIME_DEFAULT;
            ushort ratioSettingHeartbeatConsumingTime = CANConstants.CAN_HEARTBEATRATIO_DEFAULT;

            IMetaObject metaobject = null;
            IDeviceObject deviceobject = null;
            IDeviceObject masterdevice = null;
            IConnector connector = null;
            string sCValue;
            long lCycleTime = 0;
            IStringTable st = null;
            IParameterSet2 hps = null;
            EDSFileHelper edsHelper = new EDSFileHelper(slavemeta);
            try
            {
                // The slave is opened for modification. Every exit hands it back: SetObject with
                // false on the early exits, and with true in the final finally block.
                metaobject = APEnvironment.ObjectMgr.GetObjectToModify(slavemeta.ProjectHandle, slavemeta.ObjectGuid);
                connector = null;

                deviceobject = CANHelper.GetDeviceObject(metaobject);
                if (deviceobject != null)
                {
                    connector = CANHelper.GetRemoteDeviceConnector(deviceobject);
                }
                if (connector == null)
                {
                    if (metaobject != null && metaobject.IsToModify == true)
                    {
                        APEnvironment.ObjectMgr.SetObject(metaobject, false, null);
                    }
                    return;
                }
                // The cast to IParameterSet2 gives access to the string table and sections; a
                // failing cast ends up in the catch below.
                hps = (IParameterSet2)connector.HostParameterSet;
                st = hps.StringTable;
            }
            catch
            {
                // Any failure while resolving the connector releases the object in the same way
                // and returns.
                if (metaobject != null)
                {
                    if (metaobject.IsToModify == true)
                    {
                        APEnvironment.ObjectMgr.SetObject(metaobject, false, null);
                    }
                }
                return;
            }

            // The manager is looked up from the slave. Without one, the manager-default block
            // below is skipped and the fallback defaults stay in force.
            masterdevice = CANHelper.GetCanOpenManagerDevice(deviceobject);

            // The bus task cycle time is divided by 1000 to match the heartbeat and guard times
            // written below. A result of 0 disables every rounding step.
            lCycleTime = CANHelper.GetBusTaskCycleTime(masterdevice as IDeviceObject2) / 1000;
            if (masterdevice != null)
            {
                IConnector managerConnector = CANHelper.GetCANManagerConnector(masterdevice);
                // Manager defaults are read only from a CAN-type manager connector that has host
                // parameters; otherwise the fallback defaults stand.
                if (managerConnector != null && managerConnector.ModuleType == CANConstants.CAN_TYPE && managerConnector.HostParameterSet.Count > 0)
                {
                    // Optional
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_OPTIONAL_DEVICE_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_OPTIONAL_DEVICE_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bOptionalDevices = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                    // SDO Timeout
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_SDOTIMEOUT_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_SDOTIMEOUT_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            // TryParse leaves 0 when the text does not parse, which, like an
                            // explicit 0, falls back to 1000. The value is multiplied by 1000
                            // later when it is written.
                            uint.TryParse(sCValue, out uiSDOtimeout);
                            if (uiSDOtimeout == 0)
                            {
                                uiSDOtimeout = 1000;
                            }
                        }
                    }
                    // Reset Node
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_RESETNODE_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_RESETNODE_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bResetNode = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                    // Heartbeat Enable
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_HEARTBEATENABLE))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_HEARTBEATENABLE).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bHeartbeatEnable = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                    // Heartbeat consumer Node-Id
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_HEARRTBEATNODEID))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_HEARRTBEATNODEID).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            // TryParse writes 0 on failure, so unparsable text gives node id 0
                            // rather than keeping the default of 1.
                            byte.TryParse(sCValue, out settingHearbeatConsumingNodeId);
                        }
                    }
                    // Heartbeat producing Time
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_HEARRTBEATTIME))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_HEARRTBEATTIME).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            // An unparsable value sets the heartbeat time to 0, which makes the
                            // derived consumer time 0 as well.
                            ushort.TryParse(sCValue, out uiHeartbeatTime);
                        }
                    }
                    // Heartbeat Ratio
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_HEARRTBEATRATIO))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_HEARRTBEATRATIO).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            ushort.TryParse(sCValue, out ratioSettingHeartbeatConsumingTime);
                        }
                    }

                    // Preferred Supervising Mechanism
                    {
                        if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_PREFERRED_SUPERVISING_MECHANISM))
                        {
                            sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_PREFERRED_SUPERVISING_MECHANISM).Value;
                            if (!string.IsNullOrEmpty(sCValue))
                            {
                                // sm1 starts at 1, but TryParse overwrites it with 0 when the text
                                // does not parse, and that 0 is what gets cast to
                                // SupervisingMechanism.
                                byte sm1 = 1;
                                byte.TryParse(sCValue, out sm1);
                                sm = (SupervisingMechanism)sm1;
                            }
                        }
                    }
                    // Emergency Enable
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_EMCY_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_EMCY_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bEmergencyEnable = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                    // Expert settings
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_EXPERTSETTINGS_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_EXPERTSETTINGS_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bExpertSettings = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                    // ExplicitDeactivatePDOs
                    if (managerConnector.HostParameterSet.Contains(CANConstants.CAN_EXPLICITDEACTIVATINGPDOS_DEFAULT))
                    {
                        sCValue = managerConnector.HostParameterSet.GetParameter(CANConstants.CAN_EXPLICITDEACTIVATINGPDOS_DEFAULT).Value;
                        if (!string.IsNullOrEmpty(sCValue))
                        {
                            bExplicitDeactivatePDOs = convFromIEC.GetBoolean(sCValue);
                        }
                    }
                }
            }
            try
            {
                IParameter paramExpertsettings, paramExplicitDeact;

                #region SDO Timeout
                // A missing SDO timeout parameter is created in the SDOs section, excluded from
                // download, and holding the manager timeout times 1000; the default of 1000 is
                // stored as 1000000. An existing parameter keeps its value.
                if (hps.Contains(CANConstants.CAN_DEVICE_SDOTIMEOUT) == false)
                {
                    IParameterSection2 piSection2 = ParameterHelper.GetOrCreateSection(hps, null, "SDOs");
                    if (piSection2 != null)
                    {
                        IStringRef oStringRefName = st.CreateStringRef("", "", "");
                        IStringRef oStringRefDescr = st.CreateStringRef("", "SDO_Timeout", CANConstants.CAN_PARAMETER_SDOTIMEOUT);
                        IParameter piParamSDO = hps.AddParameter(CANConstants.CAN_DEVICE_SDOTIMEOUT, oStringRefDescr, oStringRefName, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "std:UDINT", piSection2);
                        if (piParamSDO != null)
                        {
                            piParamSDO.Value = (uiSDOtimeout * 1000).ToString(); // SDO Timeout in us
                            if (piParamSDO is IParameter4)
                            {
                                (piParamSDO as IParameter4).SetDownload(false);
                            }
                        }
                    }
                }
                #endregion
                #region Expert Settings
                paramExpertsettings = null;
                // When missing, expert settings are created without access rights and excluded
                // from download. Whether new or existing, the value is then overwritten with the
                // manager default.
                if (hps.Contains(CANConstants.CAN_DEVICE_EXPERTSETTINGS) == false)
                {
                    paramExpertsettings = hps.AddParameter(CANConstants.CAN_DEVICE_EXPERTSETTINGS, CANConstants.CAN_PARAMETER_EXPERTSETTINGS, AccessRight.None, AccessRight.None, ChannelType.None, "std:BOOL") as IParameter4;
                    if (paramExpertsettings != null && paramExpertsettings is IParameter4)
                    {
                        (paramExpertsettings as IParameter4).SetDownload(false);
                    }
                }
                else
                {
                    paramExpertsettings = hps.GetParameter(CANConstants.CAN_DEVICE_EXPERTSETTINGS) as IParameter;
                }
                if (paramExpertsettings != null)
                {
                    paramExpertsettings.Value = convToIEC.GetBoolean(bExpertSettings);
                }
                #endregion
                #region OptionalDevice
                // This only switches the optional flag on; a manager default of false never clears
                // a flag that is already set.
                if (bOptionalDevices)
                {
                    if (hps.Contains(CANConstants.CAN_DEVICE_GENERALOPTIONS))
                    {
                        IParameter paramGenericOption = hps.GetParameter(CANConstants.CAN_DEVICE_GENERALOPTIONS) as IParameter;
                        if (paramGenericOption != null && paramGenericOption.SubElements.Contains(CANConstants.CAN_GENERALOPTIONS_FLAG_OPTIONAL))
                        {
                            // Set General Option subelement to true
                            paramGenericOption.SubElements[CANConstants.CAN_GENERALOPTIONS_FLAG_OPTIONAL].Value = "TRUE";
                        }
                    }
                }
                #endregion
                #region ExplicitDeactivatePDOs
                paramExplicitDeact = null;
                // Created in the CAN-Parameter section if missing. Creation errors are swallowed
                // and leave paramExplicitDeact null, which skips the value assignment below.
                if (hps.Contains(CANConstants.CAN_DEVICE_EXPLICITDEACTIVATEPDO) == false)
                {
                    try
                    {
                        IParameterSection2 piSection2 = ParameterHelper.GetOrCreateSection(hps, null, "CAN-Parameter");
                        if (piSection2 != null)
                        {
                            IStringRef oStringRefName = st.CreateStringRef("", "", "");
                            IStringRef oStringRefDescr = st.CreateStringRef("", CANConstants.CAN_PARAMETER_EXPLICITDEACTIVATEPDO, "Explicit Deactivate PDOs");
                            paramExplicitDeact = hps.AddParameter(CANConstants.CAN_DEVICE_EXPLICITDEACTIVATEPDO, oStringRefDescr, oStringRefName, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "std:BOOL", piSection2);
                            if (paramExplicitDeact is IParameter4)
                            {
                                (paramExplicitDeact as IParameter4).SetDownload(false);
                            }
                        }

                    }
                    catch
                    {
                    }
                }
                else
                {
                    paramExplicitDeact = hps.GetParameter(CANConstants.CAN_DEVICE_EXPLICITDEACTIVATEPDO);
                }

                if (paramExplicitDeact != null)
                {
                    if (bDCF)
                    {
                        // in DCF explicit deactivation of PDOs is mandatory
                        bExplicitDeactivatePDOs = true;
                    }
                    paramExplicitDeact.Value = convToIEC.GetBoolean(bExplicitDeactivatePDOs);
                }
                #endregion

                #region values for SCR export
                // The remaining defaults are applied only when bDCF is false.
                if (!bDCF)
                {
                    // Reset Node
                    IParameter iParam = null;
                    SupportedFunctions supportedfunctions = CANHelper.GetSupportedFunctions(deviceobject);
                    bool bReset = false;
                    AccessRight eRestAccess = AccessRight.ReadWrite;

                    // The current reset flag and its access right come from the general options.
                    // If either is absent, the flag counts as false and as writable.
                    iParam = hps.GetParameter(CANConstants.CAN_DEVICE_GENERALOPTIONS);
                    if (iParam != null)
                    {
                        IDataElement6 resetAttribute = iParam.SubElements[CANConstants.CAN_GENERALOPTIONS_FLAG_RESETNODE] as IDataElement6;
                        if(resetAttribute != null)
                        {
                            bReset = String.Compare(resetAttribute.Value, "TRUE", StringComparison.OrdinalIgnoreCase) == 0 ? true : false;
                            eRestAccess = resetAttribute.GetAccessRight(false);
                        }
                    }

                    // The reset flag is rewritten only when it differs from the manager default,
                    // is writable, and the reset subindex parameter exists. bool.ToString gives
                    // "True", which is upper-cased to "TRUE".
                    if (bReset != bResetNode && ((eRestAccess & AccessRight.Write) == AccessRight.Write) && hps.Contains(CANConstants.CAN_DEVICE_RESETNODE_SUBINDEX))
                    {
                        iParam = hps.GetParameter(CANConstants.CAN_DEVICE_GENERALOPTIONS);
                        if (iParam != null)
                        {
                            iParam.SubElements[CANConstants.CAN_GENERALOPTIONS_FLAG_RESETNODE].Value = bResetNode.ToString().ToUpperInvariant();
                        }
                    }
                    if (hps.Contains(CANConstants.CAN_DEVICE_RESETNODE_SUBINDEX))
                    {
                        // A value that does not parse counts as 0, so it is also replaced by 2
                        // when the EDS condition holds.
                        iParam = hps.GetParameter(CANConstants.CAN_DEVICE_RESETNODE_SUBINDEX);
                        if (iParam != null)
                        {
                            byte subIndex = 0;
                            Byte.TryParse(iParam.Value, out subIndex);
                            // if value != than needed value
                            // if EDS is existing and RESET subIndex exist in EDS
                            if (subIndex != 2 && edsHelper.EDSFile != null && edsHelper.EDSFile.HasObject(0x1011, 0x02))
                            {
                                // set value to needed value
                                iParam = hps.GetParameter(CANConstants.CAN_DEVICE_RESETNODE_SUBINDEX);
                                if (iParam != null)
                                {
                                    subIndex = 0x02;
                                    iParam.Value = subIndex.ToString();
                                }
                            }
                        }
                    }
                    // Emergency Enable
                    if (supportedfunctions.bEMCY && hps.Contains(CANConstants.CAN_DEVICE_EMERGENCY))
                    {
                        // The emergency enable subelement is written only when the slave supports
                        // EMCY, has the parameter, and the parameter is writable.
                        iParam = hps.GetParameter(CANConstants.CAN_DEVICE_EMERGENCY);
                        if (iParam.IsWritable())
                        {
                            iParam.SubElements[CANConstants.CAN_EMERGENCY_ENABLE].Value = convToIEC.GetBoolean(bEmergencyEnable);
                        }
                    }
                    ////// Heartbeat settings
                    bool bEnableHeartbeatProducing = false;
                    bool bEnableNodeguarding = false;
                    // Picks one supervision method. AUTO prefers heartbeat when the manager
                    // enables it and the slave supports it, then node guarding, then heartbeat.
                    // HEARTBEAT and NODEGUARDING prefer their own method and fall back to the
                    // other; for example, AUTO with heartbeat disabled on a slave supporting both
                    // picks node guarding.
                    if (sm == SupervisingMechanism.AUTO)
                    {
                        if (bHeartbeatEnable && supportedfunctions.bHeartbeatProducing)
                        {
                            bEnableHeartbeatProducing = true;
                        }
                        else if (supportedfunctions.bNodeguarding)
                        {
                            bEnableNodeguarding = true;
                        }
                        else if (supportedfunctions.bHeartbeatProducing)
                        {
                            bEnableHeartbeatProducing = true;
                        }
                    }
                    else if (sm == SupervisingMechanism.HEARTBEAT)
                    {
                        if (supportedfunctions.bHeartbeatProducing)
                        {
                            bEnableHeartbeatProducing = true;
                        }
                        else if (supportedfunctions.bNodeguarding)
                        {
                            bEnableNodeguarding = true;
                        }
                    }
                    else if (sm == SupervisingMechanism.NODEGUARDING)
                    {
                        if (supportedfunctions.bNodeguarding)
                        {
                            bEnableNodeguarding = true;
                        }
                        else if (supportedfunctions.bHeartbeatProducing)
                        {
                            bEnableHeartbeatProducing = true;
                        }
                    }
                    if (bEnableHeartbeatProducing)
                    {
                        // set default values for Producer
                        if (hps.Contains(CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME))
                        {
                            // A non-zero producer time from EDS object 0x1017 replaces the
                            // constant default.
                            if (edsHelper.EDSFile != null)
                            {
                                ushort producerTime = 0;
                                producerTime = (ushort)edsHelper.EDSFile.ReadIntValue(0x1017, -1, "0");
                                if (producerTime != 0)
                                {
                                    settingHeartbeatProducingTime = producerTime;
                                }
                            }
                            // Rounds to the nearest multiple of the cycle time, with halves
                            // rounding up. For example, 250 with a cycle of 4 gives (250 + 2) / 4
                            // = 63, and 63 times 4 is 252.
                            if (lCycleTime != 0 && ((settingHeartbeatProducingTime % lCycleTime) != 0))
                            {
                                // settingHeartbeatProducingTime not multiple of lCycleTime
                                settingHeartbeatProducingTime = (ushort)(((settingHeartbeatProducingTime + (lCycleTime / 2)) / lCycleTime) * lCycleTime);
                            }
                            iParam = hps.GetParameter(CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME);
                            if (iParam.IsWritable())
                            {
                                iParam.Value = settingHeartbeatProducingTime.ToString();
                            }
                            if (ConfigVersion >= new Version(3, 5, 1, 0) && iParam is IParameter4)
                            {
                                (iParam as IParameter4).SetDownload(bEnableHeartbeatProducing && settingHeartbeatProducingTime != 0);
                            }
                        }
                        else if (supportedfunctions.bNodeguarding)
                        {
                            // Without a producer time parameter, a slave that supports node
                            // guarding switches to node guarding instead.
                            bEnableNodeguarding = true;
                        }
                        // Only the first consumer parameter (index 0) is preset. This happens only
                        // when the slave supports heartbeat consuming, the manager enables
                        // heartbeat, and node guarding was not chosen.
                        if(supportedfunctions.bHeartbeatConsuming && bHeartbeatEnable && !bEnableNodeguarding)
                        {
                            // preset default for CAN_HEARTBEATENABLE
                            int index = 0;
                            if(hps.Contains(CANConstants.CAN_DEVICE_HEARTBEATCONSUMER1 + index * 0x10))
                            {
                                IParameter param = hps.GetParameter(CANConstants.CAN_DEVICE_HEARTBEATCONSUMER1 + index * 0x10);
                                if(param != null && param.IsWritable())
                                {
                                    if(param.SubElements.Contains(CANConstants.CAN_HEARTBEAT_CONSUMING_NODE_ID))
                                    {
                                        if (param.SubElements[CANConstants.CAN_HEARTBEAT_CONSUMING_NODE_ID].IsWritable())
                                        {
                                            param.SubElements[CANConstants.CAN_HEARTBEAT_CONSUMING_NODE_ID].Value = settingHearbeatConsumingNodeId.ToString();
                                        }
                                    }
                                    if(param.SubElements.Contains(CANConstants.CAN_HEARTBEAT_CONSUMING_HEARTBEATTIME))
                                    {
                                        // The consumer time is the manager heartbeat time scaled
                                        // by the ratio divided by 100. A result that is not a
                                        // cycle multiple is rounded to the nearest one and then
                                        // gets one extra cycle. For example, 200 at ratio 150
                                        // gives 300; with a cycle of 7, (300 + 3) / 7 = 43, and 43
                                        // * 7 + 7 = 308.
                                        int heartbeatConsumingTime = uiHeartbeatTime * ratioSettingHeartbeatConsumingTime / 100;
                                        if(lCycleTime != 0 &&  (heartbeatConsumingTime % lCycleTime) != 0)
                                        {
                                            // settingHeartbeatConsumingTime not multiple of lCycleTime
                                            heartbeatConsumingTime = (int)(((heartbeatConsumingTime + (lCycleTime / 2)) / lCycleTime) * lCycleTime + lCycleTime);
                                        }
                                        if(param.SubElements[CANConstants.CAN_HEARTBEAT_CONSUMING_HEARTBEATTIME].IsWritable())
                                        {
                                            param.SubElements[CANConstants.CAN_HEARTBEAT_CONSUMING_HEARTBEATTIME].Value = heartbeatConsumingTime.ToString();
                                        }
                                    }
                                }
                            }
                        }
                        // When node guarding is not chosen, the guard time and life time factor
                        // are zeroed where writable. From the version threshold on, the parameter
                        // is also excluded from download.
                        if (!bEnableNodeguarding && hps.Contains(CANConstants.CAN_DEVICE_NODEGUARDING))
                        {
                            // heartbeat is used, so node guarding is switched off
                            iParam = hps.GetParameter(CANConstants.CAN_DEVICE_NODEGUARDING);
                            if (iParam != null)
                            {
                                if (iParam.SubElements.Contains(CANConstants.CAN_NODEGUARDING_GUARDTIME) && iParam.SubElements[CANConstants.CAN_NODEGUARDING_GUARDTIME].IsWritable())
                                {
                                    iParam.SubElements[CANConstants.CAN_NODEGUARDING_GUARDTIME].Value = "0";
                                }
                                if (iParam.SubElements.Contains(CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR) && iParam.SubElements[CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR].IsWritable())
                                {
                                    iParam.SubElements[CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR].Value = "0";
                                }
                                if (ConfigVersion >= new Version(3, 5, 1, 0) && iParam is IParameter4)
                                {
                                    (iParam as IParameter4).SetDownload(false);
                                }
                            }
                        }
                    }
                    if (bEnableNodeguarding)
                    {
                        // Node guarding is preset only if the slave's supported functions
                        // parameter states it as TRUE, compared case-insensitively; otherwise
                        // nothing below is written.
                        bool bNodeguardingSupported = false;
                        // preset Node guarding if configured
                        if (hps.Contains(CANConstants.CAN_DEVICE_SUPPORTEDFUNCTIONS))
                        {
                            iParam = hps.GetParameter(CANConstants.CAN_DEVICE_SUPPORTEDFUNCTIONS);
                            if (iParam != null)
                            {
                                sCValue = iParam.SubElements[CANConstants.CAN_SUPPORTED_NODEGUARDING_SUPPORTED].Value;

                                if (sCValue != null && sCValue != "")
                                {
                                    bNodeguardingSupported = sCValue.ToUpperInvariant() == true.ToString().ToUpperInvariant() ? true : false;
                                }
                            }
                        }
                        if (bNodeguardingSupported && hps.Contains(CANConstants.CAN_DEVICE_NODEGUARDING))
                        {

                            iParam = hps.GetParameter(CANConstants.CAN_DEVICE_NODEGUARDING);
                            if (iParam != null)
                            {
                                // set default values for NodeGuarding
                                int nodeguardTime = 0;
                                int lifeTime = 0;
                                // EDS objects 0x100C and 0x100D supply the guard time and life
                                // time factor. A missing EDS, or a zero value, falls back to the
                                // constants.
                                if (edsHelper.EDSFile != null)
                                {
                                    nodeguardTime = edsHelper.EDSFile.ReadIntValue(0x100C, -1, "0");
                                    lifeTime = edsHelper.EDSFile.ReadIntValue(0x100D, -1, "0");
                                }
                                if (nodeguardTime == 0)
                                {
                                    nodeguardTime = CANConstants.CAN_NODEGUARDING_GUARDTIME_DEFAULT;
                                }
                                if (lifeTime == 0)
                                {
                                    lifeTime = CANConstants.CAN_NODEGUARDING_LIFETIME_DEFAULT;
                                }
                                // The guard time is rounded like the producer time, without the
                                // extra cycle that consumers get. For example, 1000 with a cycle
                                // of 3 gives (1000 + 1) / 3 = 333, and 333 times 3 is 999.
                                if(lCycleTime != 0 && (nodeguardTime % lCycleTime) != 0)
                                {
                                    // nodeguardTime not multiple of lCycleTime
                                    nodeguardTime = (int)(((nodeguardTime + (lCycleTime / 2)) / lCycleTime) * lCycleTime);
                                }
                                if (iParam.SubElements[CANConstants.CAN_NODEGUARDING_GUARDTIME].IsWritable())
                                {
                                    iParam.SubElements[CANConstants.CAN_NODEGUARDING_GUARDTIME].Value = nodeguardTime.ToString();
                                }
                                if (iParam.SubElements[CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR].IsWritable())
                                {
                                    iParam.SubElements[CANConstants.CAN_NODEGUARDING_LIFETIMEFACTOR].Value = lifeTime.ToString();
                                }
                                // From the version threshold on, the parameter is downloaded only
                                // when both the guard time and the life time factor are non-zero.
                                if (ConfigVersion >= new Version(3, 5, 1, 0) && iParam is IParameter4)
                                {
                                    (iParam as IParameter4).SetDownload(nodeguardTime != 0 && lifeTime != 0);
                                }
                                // Node guarding replaces heartbeat here, so a writable producer
                                // time is zeroed and, from the version threshold on, excluded from
                                // download.
                                if (hps.Contains(CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME))
                                {
                                    iParam = hps.GetParameter(CANConstants.CAN_DEVICE_HEARTBEATPRODUCERTIME);
                                    if (iParam.IsWritable())
                                    {
                                        iParam.Value = "0";
                                    }
                                    if (ConfigVersion >= new Version(3, 5, 1, 0) && iParam is IParameter4)
                                    {
                                        (iParam as IParameter4).SetDownload(false);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // The slave is saved with true whether or not the steps above succeeded.
                // Exceptions from those steps still propagate to the caller after the save.
                if (metaobject != null)
                {
                    if (metaobject.IsToModify == true)
                    {
                        APEnvironment.ObjectMgr.SetObject(metaobject, true, null);
                    }
                }
            }
        }
        #endregion

        #endregion
	}
}
