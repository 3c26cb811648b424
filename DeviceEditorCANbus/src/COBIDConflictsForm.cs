/*
 * Shows the CANopen node-ID collisions and PDO COB-ID conflicts found among the devices of a
 * CANopen manager, and lets the user correct them in place. When the form is shown it builds one
 * model per tree table and calls FillAllList, which runs CheckCANbusSettings and fills both trees.
 * An accepted edit writes the value back to the affected device, either through its open device
 * editor or by checking the object out for modification, and then refills both lists. Node-ID
 * edits and the all-suggested button run inside one undo compound action, so each counts as a
 * single undo step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
	[AssociatedOnlineHelpTopicAttribute("core_canbus_configuration_editor.chm::/_can_edt_canopen_manager_general.htm")]
	[AssociatedOnlineHelpTopicAttribute("core_canbus_configuration_editor.chm::/canopen_manager_dialog.htm")]
	public class COBIDConflictsForm : Form
	{
		/// <summary>
		/// Manager whose sub-objects are searched by name when saving; replaced after a manager
		/// node-ID edit made through an open editor, so later refills read the reloaded object.
		/// </summary>
		private IDeviceObject _managerDevice;
		/// <summary>
		/// Pushes changed COB-IDs to DTM devices after their PDO parameters have been saved.
		/// </summary>
		private DtmCobIDResolver _dtmResolver = new DtmCobIDResolver();
		/// <summary>
		/// Holds the results of the last CheckErrors call; GetNodeIdCollisions reads them, so
		/// CheckErrors must run before it.
		/// </summary>
		private CheckCANbusSettings _checksettings = new CheckCANbusSettings();
		/// <summary>
		/// Created in the Shown handler rather than the constructor, so FillAllList must not run
		/// before the form is shown.
		/// </summary>
		private DoubleNodeIdSelectModel _modelDoubleNodeId;
		private WrongCobIdSelectModel _modelWrongCobId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button _btClose;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _parametersTreeDoubleNodeId;
		private System.Windows.Forms.GroupBox _grpDoubleNodeId;
		private System.Windows.Forms.GroupBox _grpWrongCobId;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _parametersTreeWrongCobId;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Button _btAllSuggested;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Only stores the manager device; no check runs until the form is shown.
		/// </summary>
		public COBIDConflictsForm(IDeviceObject device)
		{
			_managerDevice = device;

			InitializeComponent();

		}

		#region methods

		/// <summary>
		/// Called after each fill from Shown so the columns of both trees fit their contents.
		/// </summary>
		private void AdjustColumnWidths()
		{
			for (int i = 0; i < _parametersTreeDoubleNodeId.Columns.Count; i++)
			{
				_parametersTreeDoubleNodeId.AdjustColumnWidth(i, true);
			}

			for (int i = 0; i < _parametersTreeWrongCobId.Columns.Count; i++)
			{
				_parametersTreeWrongCobId.AdjustColumnWidth(i, true);
			}
		}
		#endregion

		#region events

		private void _btClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void CheckAndFixForm_Shown(object sender, EventArgs e)
		{
			// Both models must be assigned before FillAllList, which writes into them.
			_modelDoubleNodeId = new DoubleNodeIdSelectModel(_parametersTreeDoubleNodeId);
			_parametersTreeDoubleNodeId.Model = _modelDoubleNodeId;
			_modelWrongCobId = new WrongCobIdSelectModel(_parametersTreeWrongCobId);
			_parametersTreeWrongCobId.Model = _modelWrongCobId;
			FillAllList();
			AdjustColumnWidths();
		}
		#endregion

		/// <summary>
		/// Rebuilds both lists from a fresh check: node-ID collisions first, then PDOs whose COB-ID
		/// is invalid or shared. It also computes suggested COB-IDs and enables the bulk button
		/// only if some listed PDO is writable. Every edit handler calls it afterwards, so the
		/// lists always show the saved state.
		/// </summary>
		private void FillAllList()
		{
			// The cursor is reset only if this call set it, so a caller that already shows the
			// wait cursor (the bulk button) keeps control of resetting it.
			bool changeCursor = false;
			try
			{
				if (Cursor.Current != Cursors.WaitCursor)
				{
					Cursor.Current = Cursors.WaitCursor;
					changeCursor = true;
				}

				CheckCANbusSettings.CheckSpecification specification = new CheckCANbusSettings.CheckSpecification();
				specification.bNodeIDCheck = true;
				specification.bCOBIDCheck = true;
				_checksettings.CheckErrors(_managerDevice, specification);

				List<PDO> pdolist = CobIDHelper.GetAllPDOCobID(_managerDevice, true);

				// Both models are emptied first so that repeated calls do not duplicate rows.
				_modelDoubleNodeId.RemoveAllNodes();
				_modelWrongCobId.RemoveAllNodes();
				
				#region search doubled node ids
				try
				{
					// Painting is suspended while rows are added; EndUpdate sits in finally so the
					// tree is never left frozen.
					_parametersTreeDoubleNodeId.BeginUpdate();
					foreach (KeyValuePair<uint, List<NodeIdInfo>> kvp in _checksettings.GetNodeIdCollisions())
					{
						uint nodeId = kvp.Key;
						List<NodeIdInfo> nodesWithNodeId = kvp.Value;
						// An exception while handling one node ID, including the Unexpected Case
						// throw, abandons only the remaining entries for that ID; other collisions
						// are still listed.
						try
						{
							// Skips a NodeIdInfo that appears more than once in the list for the
							// same node ID, so a device yields one set of rows per colliding ID.
							HashSet<NodeIdInfo> computedNodeIDs = new HashSet<NodeIdInfo>();
							foreach (NodeIdInfo nodeInfo in nodesWithNodeId)
							{
								if (!computedNodeIDs.Contains(nodeInfo))
								{
									computedNodeIDs.Add(nodeInfo);
									// If GetNodeIdTypes reports SdoChannelNodeId more than once,
									// only the first occurrence adds rows, one per SDO channel
									// using this node ID.
									bool hadSdo = false;

									foreach (NodeIdType nodeIdType in nodeInfo.GetNodeIdTypes(nodeId))
									{
										switch (nodeIdType)
										{
											case NodeIdType.NodeId:
												// The device's own node ID is listed with channel 1;
												// SaveNodeIDParameter treats channel 1 as the device
												// node-ID parameter rather than an SDO channel slot.
												_modelDoubleNodeId.AddDoubleNodeID(nodeInfo.DeviceName, nodeInfo.DeviceName, (ushort)nodeId, 1);
												break;
											case NodeIdType.HeartbeatProducerNodeId:
												_modelDoubleNodeId.AddDoubleHeartbeatID(string.Format("{0} ({1})", nodeInfo.DeviceName, Strings.HeartbeatProducerNodeID), nodeInfo.DeviceName, (ushort)nodeId);
												break;
											case NodeIdType.RedundancyNodeId:
												_modelDoubleNodeId.AddDoubleRedundancyNodeID(string.Format("{0} ({1})", nodeInfo.DeviceName, Strings.RedundancyNodeId), nodeInfo.DeviceName, (ushort)nodeId);
												break;
											case NodeIdType.SdoChannelNodeId:
												if (!hadSdo)
												{
													foreach (uint sdoChannel in nodeInfo.GetSdoChannelsByNodeId(nodeId))
													{
														// Each SDO channel row carries its channel number,
														// which SaveNodeIDParameter maps to a slot in the
														// SDO channel config array.
														_modelDoubleNodeId.AddDoubleNodeID(string.Format("{0} ({1} {2})", nodeInfo.DeviceName, Strings.SDOChannel, sdoChannel), nodeInfo.DeviceName, (ushort)nodeId, (byte)sdoChannel);
													}
													hadSdo = true;
												}
												break;
											default:
												throw new Exception("Unexpected Case");
										}
									}
								}
							}
						}
						catch
						{ }
					}
				}
				finally
				{
					_parametersTreeDoubleNodeId.EndUpdate();
				}


				#endregion

				#region search wrong cobids

				// Keyed by device name plus PDO index, so the wrong COB-ID tree lists a device's
				// PDOs under their key order; the ContainsValue checks keep each PDO in the list
				// once.
				SortedList wrongCobIdList = new SortedList();

				for (int i = 0; i < pdolist.Count; i++)
				{
					bool hadMatch = false;
					PDO pdo1 = pdolist[i];

					// too add pdo objects to dictionary
					string stKey1 = pdo1.stDeviceName + "_Index_16#" + pdo1.uiPDOIndex.ToString();

					// An enabled PDO whose COB-ID fails CheckPDOCobID is listed without pairwise
					// comparison. Its COB-ID is first recomputed from its generic formula and node
					// ID.
					if (CobIDHelper.CheckPDOCobID(pdo1.pdodata.uiCobID) == false && pdo1.Enabled)
					{
						uint uiCobID1;
						MathFunctions.COBIDFormulaParser.CalculateCOBID(pdo1.usNodeId, pdo1.stGenericCobID, out uiCobID1);

						// Keeps only bits 0 to 14 of the computed value, e.g. 0x80000181 & 0x7FFF
						// = 0x181.
						pdo1.pdodata.uiCobID = uiCobID1 & 0x7FFF;
						if (!wrongCobIdList.ContainsValue(pdo1))
						{
							wrongCobIdList.Add(stKey1, pdo1);
						}
						continue;
					}

					// Each PDO is compared only with later ones, so each pair is checked once. The
					// mask clears bit 30, so 0x40000201 and 0x00000201 both compare as 0x201 and
					// count as a conflict. A match requires the later PDO to be enabled.
					for (int j = i + 1; j < pdolist.Count; j++)
					{
						PDO pdo2 = pdolist[j];
						string stKey2 = pdo2.stDeviceName + "_Index_16#" + pdo2.uiPDOIndex.ToString();
						if ((pdo2.pdodata.uiCobID & 0xBFFFFFFF) == (pdo1.pdodata.uiCobID & 0xBFFFFFFF) && pdo2.Enabled)
						{
							if (!wrongCobIdList.ContainsValue(pdo2))
							{
								wrongCobIdList.Add(stKey2, pdo2);
							}

							hadMatch = true;
						}
					}
					// The earlier PDO is added only after the inner loop, so both sides of a
					// conflict end up in the list.
					if (hadMatch && !wrongCobIdList.ContainsValue(pdo1))
					{
						wrongCobIdList.Add(stKey1, pdo1);
					}
				}


				// Counts only writable PDOs, the ones that get a suggestion; read-only PDOs are
				// still shown but cannot enable the bulk button.
				int numberOfWrongCobIds = 0;
				try
				{
					_parametersTreeWrongCobId.BeginUpdate();
					foreach (PDO pdoWithWrongId in wrongCobIdList.Values)
					{
						if (!pdoWithWrongId.IsCOBIDReadonly)
						{
							CobIDHelper.FindSuggestedCobId(pdoWithWrongId, pdolist);
							numberOfWrongCobIds++;
						}

						_modelWrongCobId.AddWrongCobIdNodeID(pdoWithWrongId);
					}
				}
				finally
				{
					_parametersTreeWrongCobId.EndUpdate();
				}

				_btAllSuggested.Enabled = numberOfWrongCobIds > 0;
				#endregion
			}
			finally
			{
				if (changeCursor)
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Finds the named device among the manager's sub-objects and writes each PDO's formula and
		/// COB-ID to it, then regenerates its SDOs. If the device is open in a device editor, it
		/// goes through that editor and saves it. Otherwise it checks the object out, writes, and
		/// commits. Any exception is swallowed, so a failed save leaves the device unchanged and
		/// the following refill shows it as still conflicting.
		/// </summary>
		private void SavePDOParameter(string stDeviceName, List<PDO> pdolist)
		{
			try
			{
				bool deviceOpen = false;
				Guid deviceGuid = Guid.Empty;
				IMetaObjectStub metaobject = null;
				IDeviceEditorFrame currentframe;

				//search device of given name in CANopen manager 
				foreach (Guid guid in _managerDevice.MetaObject.SubObjectGuids)
				{
					metaobject = APEnvironment.ObjectMgr.GetMetaObjectStub(_managerDevice.MetaObject.ProjectHandle, guid);
					if (metaobject != null && metaobject.Name == stDeviceName)
					{
						deviceGuid = metaobject.ObjectGuid;
						break;
					}
				}

				//search device in open editors
				IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
				currentframe = null;
				foreach (IEditor editor in editors)
				{
					if (editor.ObjectGuid == deviceGuid)
					{
						currentframe = editor as IDeviceEditorFrame;
						// An editor for this object that is not a device editor frame ends the
						// search and leaves deviceOpen false, so the checkout path is taken.
						if (currentframe == null)
							break;

						deviceOpen = true;
						break;
					}
				}

				if (deviceOpen == false)
				{
					if (metaobject != null)
					{
						IMetaObject metaobjectModify = null;
						try
						{
							metaobjectModify = APEnvironment.ObjectMgr.GetObjectToModify(_managerDevice.MetaObject.ProjectHandle, deviceGuid);
							IDeviceObject deviceToModify = CANHelper.GetDeviceObject(metaobjectModify);
							// Nothing is written unless the device's identification resolves in
							// the device repository; the finally block then releases the checkout
							// unsaved.
							if (deviceToModify != null && APEnvironment.DeviceRepository.GetDevice(deviceToModify.DeviceIdentification) != null)
							{
								foreach (PDO pdo in pdolist)
								{
									SavePDOParameter(deviceToModify, pdo);
								}

								// SDOs are regenerated after the PDO parameters change and before
								// the commit, so the committed object contains both.
								SDOHelper sdoHelper = new SDOHelper(deviceToModify, false, new EDSFileHelper(metaobjectModify));
								sdoHelper.GenerateAndSaveSDOs();

								// Commits the changes; if this is never reached, the finally block
								// releases the still-checked-out object without saving.
								APEnvironment.ObjectMgr.SetObject(metaobjectModify, true);

								if (CANHelper.IsDTMDevice(deviceToModify))
								{
									// DTM devices also get the new COB-IDs through the resolver,
									// after the object has been committed.
									_dtmResolver.UpdateDtmCobIDs(deviceToModify, pdolist);
								}
							}
						}
						finally
						{
							if (metaobjectModify != null && metaobjectModify.IsToModify)
							{
								APEnvironment.ObjectMgr.SetObject(metaobjectModify, false);
							}
						}
					}
				}
				else
				{
					// The open-editor path edits the frame's device and saves through the editor
					// instead of SetObject.
					IDeviceObject currentdevice = currentframe.GetDeviceObject(true);
					if (APEnvironment.DeviceRepository.GetDevice(currentdevice.DeviceIdentification) != null)
					{
						foreach (PDO pdo in pdolist)
						{
							SavePDOParameter(currentdevice, pdo);
						}

						SDOHelper sdoHelper = new SDOHelper(currentdevice, false, new EDSFileHelper(currentdevice.MetaObject));
						sdoHelper.GenerateAndSaveSDOs();

						currentframe.Editor.Save(true);
						
						if (CANHelper.IsDTMDevice(currentdevice))
						{
							_dtmResolver.UpdateDtmCobIDs(currentdevice, pdolist);
						}
					}
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Writes a node ID to one parameter. For remote and safe remote devices, channel 1 sets
		/// the device node ID. Channel n from 2 up sets slot n-2 of the SDO channel config array:
		/// with a config length of 4, channels 2 to 5 map to slots 0 to 3. For a CANopen manager it
		/// sets the manager node ID whatever the channel. It does nothing for a null device or a
		/// missing connector or parameter.
		/// </summary>
		private void SaveNodeIDParameter(IDeviceObject deviceToModify, ushort usNodeId, byte bySDOChannel)
		{
			IConverterFromIEC displayInterpreter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

			IConnector connector = null;
			if (deviceToModify != null)
			{
				if (deviceToModify.DeviceIdentification.Type == CANConstants.REMOTE_DEVICE || deviceToModify.DeviceIdentification.Type == CANConstants.SAFE_REMOTE_DEVICE)
				{
					connector = CANHelper.GetRemoteDeviceConnector(deviceToModify);
					if (connector == null) return;

					if (bySDOChannel == 1)
					{
						if (connector.HostParameterSet.Contains(CANConstants.CAN_DEVICE_NODEID))
							connector.HostParameterSet.GetParameter(CANConstants.CAN_DEVICE_NODEID).Value = usNodeId.ToString();
					}
					else
					{
						int iNumberSDOChannel = 0;
						byte[] NodeIDList = null;

						if (connector.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH) &&
							connector.HostParameterSet.Contains(CANConstants.CAN_SDOCHANNEL_CONFIG))
						{
							IParameter param = connector.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIGLENGTH);
							if (param != null)
							{
								TypeClass type;
								object value;
								// The config length is stored as text and parsed through the IEC
								// converter; if either parameter is missing, iNumberSDOChannel
								// stays 0 and no array is loaded, so nothing is written.
								displayInterpreter.GetInteger(param.Value, out value, out type);
								iNumberSDOChannel = Convert.ToInt32(value);
							}
							if (iNumberSDOChannel > 0)
							{
								param = connector.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIG);
								if (param != null)
								{
									NodeIDList = ConvertHelper.ConvertStringToArray(param.Value, iNumberSDOChannel);
								}
							}
						}
						if (NodeIDList != null && bySDOChannel <= iNumberSDOChannel + 1)
						{
							NodeIDList[bySDOChannel - 2] = (byte)usNodeId;
							connector.HostParameterSet.GetParameter(CANConstants.CAN_SDOCHANNEL_CONFIG).Value = ConvertHelper.ConvertArrayToString(NodeIDList);
						}
					}
				}

				if (deviceToModify.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
				{
					connector = CANHelper.GetCANManagerConnector(deviceToModify);
					if (connector == null) return;

					if (connector.HostParameterSet.Contains(CANConstants.CAN_CANMANAGERNODEID))
						connector.HostParameterSet.GetParameter(CANConstants.CAN_CANMANAGERNODEID).Value = usNodeId.ToString();
				}
			}
		}

		/// <summary>
		/// Writes one PDO to a device's remote-device connector. The communication parameter ID is
		/// the PDO index times 0x1000: index 0x1800 gives 0x1800000 for the COB-ID element and
		/// 0x1800001 for the formula. The formula is stored quoted as a string literal. The COB-ID
		/// is written as a hexadecimal DWORD literal.
		/// </summary>
		private void SavePDOParameter(IDeviceObject deviceToModify, PDO pdo)
		{
			if (deviceToModify != null)
			{
				IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
				IConnector connector = CANHelper.GetRemoteDeviceConnector(deviceToModify);

				if (connector != null && connector.HostParameterSet.Count > 0)
				{
					long lPDOCommunicationDescription = pdo.uiPDOIndex * 0x1000u;

					if (connector.HostParameterSet.Contains(lPDOCommunicationDescription + 0x1))
						connector.HostParameterSet.GetParameter(lPDOCommunicationDescription + 0x1).Value = "'" + pdo.stGenericCobID + "'";

					if (connector.HostParameterSet.Contains(lPDOCommunicationDescription))
					{
						IParameter comparam = connector.HostParameterSet.GetParameter(lPDOCommunicationDescription);
						if (comparam != null)
						{
							string str = converter.GetInteger(pdo.pdodata.uiCobID, TypeClass.DWord);
							comparam.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = str;
						}
					}
				}
			}
		}

		/// <summary>
		/// Handles an edit of the node-ID column only. It finds the edited row's device, writes the
		/// new value according to the row kind (SDO channel, heartbeat producer or redundancy), and
		/// saves it through its open editor or a checkout. It then refills both lists.
		/// </summary>
		private void _parametersTreeDoubleNodeId_AfterEditAccepted(object sender, PELTELOR.ElreVia.Controls.Controls.TreeTableViewEditEventArgs e)
		{
			if (e.ColumnIndex == 1) //NodeID
			{
				IUndoManager undoManager = APEnvironment.ObjectMgr.GetUndoManager(_managerDevice.MetaObject.ProjectHandle);
				try
				{
					// Groups every change from this edit into one undo step; EndCompoundAction is
					// in finally so the group is always closed.
					undoManager.BeginCompoundAction(this.Name);
					DoubleNodeIdNodeBase nodeinfo = e.Node.View.GetModelNode(e.Node) as DoubleNodeIdNodeBase;

					if (nodeinfo != null)
					{
						string stDeviceName = nodeinfo.DeviceName;
						ushort usNodeId = nodeinfo.NodeID;

						bool deviceOpen = false;
						
						IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
						IDeviceEditorFrame currentframe = null;
						Guid deviceGuid = Guid.Empty;
						IMetaObjectStub metaobject = null;

						//search device pointer
						if (_managerDevice.MetaObject.Name == stDeviceName)
						{
							deviceGuid = _managerDevice.MetaObject.ObjectGuid;
						}
						foreach (Guid guid in _managerDevice.MetaObject.SubObjectGuids)
						{
							metaobject = APEnvironment.ObjectMgr.GetMetaObjectStub(_managerDevice.MetaObject.ProjectHandle, guid);
							if (metaobject != null && metaobject.Name == stDeviceName)
							{
								deviceGuid = metaobject.ObjectGuid;
								break;
							}
						}

						//search in open editors
						foreach (IEditor editor in editors)
						{
							if (editor.ObjectGuid == deviceGuid)
							{
								currentframe = editor as IDeviceEditorFrame;
								if (currentframe == null)
									break;

								deviceOpen = true;
								break;
							}
						}

						if (deviceOpen == false)
						{
							if (metaobject != null)
							{
								IMetaObject metaobjectModify = null;
								try
								{
									metaobjectModify = APEnvironment.ObjectMgr.GetObjectToModify(_managerDevice.MetaObject.ProjectHandle, deviceGuid);
									IDeviceObject deviceToModify = CANHelper.GetDeviceObject(metaobjectModify);
									if (deviceToModify != null)
									{
										if (APEnvironment.DeviceRepository.GetDevice(deviceToModify.DeviceIdentification) != null)
										{
											if (nodeinfo is DoubleSDOChannelID)
											{
												SaveNodeIDParameter(deviceToModify, usNodeId, (nodeinfo as DoubleSDOChannelID).SDOChannel);
											}
											else if (nodeinfo is DoubleHeartbeatID)
											{
												HeartbeatProducingParameter param;
												CANConfigurationManager manager = new CANConfigurationManager();
												// The heartbeat producer node ID is changed only
												// when the device's heartbeat producing parameters
												// can be read.
												if (manager.ReadHeartbeatProducingParameter(deviceToModify, out param))
												{
													manager.SetHeartbeatProducerNodeID(deviceToModify, usNodeId);
												}
											}
											else if (nodeinfo is DoubleRedundancyNodeID)
											{
												CANConfigurationManager manager = new CANConfigurationManager();
												manager.SetRedundancyNodeID(deviceToModify, usNodeId);
											}

											APEnvironment.ObjectMgr.SetObject(metaobjectModify, true);
										}
										else
										{
											// A device not found in the repository is released
											// without saving.
											APEnvironment.ObjectMgr.SetObject(metaobjectModify, false);
										}
									}
								}
								catch
								{
									if (metaobjectModify != null && metaobjectModify.IsToModify)
									{
										APEnvironment.ObjectMgr.SetObject(metaobjectModify, false);
									}
								}
							}
						}
						else
						{
							IDeviceObject deviceToModify = currentframe.GetDeviceObject(true);
							try
							{
								if (APEnvironment.DeviceRepository.GetDevice(deviceToModify.DeviceIdentification) != null)
								{
									if (nodeinfo is DoubleSDOChannelID)
									{
										SaveNodeIDParameter(deviceToModify, usNodeId, (nodeinfo as DoubleSDOChannelID).SDOChannel);
									}
									else if (nodeinfo is DoubleHeartbeatID)
									{
										HeartbeatProducingParameter param;
										CANConfigurationManager manager = new CANConfigurationManager();
										if (manager.ReadHeartbeatProducingParameter(deviceToModify, out param))
										{
											manager.SetHeartbeatProducerNodeID(deviceToModify, usNodeId);
										}
									}
									else if (nodeinfo is DoubleRedundancyNodeID)
									{
										CANConfigurationManager manager = new CANConfigurationManager();
										manager.SetRedundancyNodeID(deviceToModify, usNodeId);
									}
									currentframe.Editor.Save(true);

									// Save is followed by Reload. If the edited device is the
									// manager, _managerDevice is replaced so that the refill reads
									// the updated object.
									currentframe.Editor.Reload();
									if (deviceToModify.DeviceIdentification.Type == CANConstants.CANOPEN_MANAGER)
									{
										_managerDevice = currentframe.GetDeviceObject(false);
									}
								}
							}
							finally
							{
								if (deviceToModify != null && deviceToModify.MetaObject != null && deviceToModify.MetaObject.IsToModify)
								{
									APEnvironment.ObjectMgr.SetObject(deviceToModify.MetaObject, false);
								}
							}
						}
					}
				}
				finally
				{
					undoManager.EndCompoundAction();
				}
				// Runs after the compound action has closed, whether or not anything was saved.
				FillAllList();
			}
		}

		/// <summary>
		/// Saves the single PDO behind the edited row to the device named in its first cell,
		/// without an undo compound action, and then always refills, even after a failure.
		/// </summary>
		private void _parametersTreeWrongCobId_AfterEditAccepted(object sender, PELTELOR.ElreVia.Controls.Controls.TreeTableViewEditEventArgs e)
		{
			try
			{
				string stDeviceName = e.Node.CellValues[0] as string;

				WrongCobIdNode nodeinfo = _parametersTreeWrongCobId.GetModelNode(e.Node) as WrongCobIdNode;
				if (nodeinfo != null)
				{
					List<PDO> pdolist = new List<PDO>();
					pdolist.Add(nodeinfo.NodeData);
					SavePDOParameter(stDeviceName, pdolist);
				}
			}
			catch
			{ }
			FillAllList();
		}

		/// <summary>
		/// Applies every writable PDO's suggested COB-ID. Consecutive rows of the same device are
		/// collected and saved together. A change of device name saves the collected batch first
		/// and starts a new one.
		/// </summary>
		private void _btAllSuggested_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				List<PDO> pdolist = new List<PDO>();
				string stDeviceName = string.Empty;
				string stCurrentDevice = string.Empty;

				IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

				IUndoManager undoManager = APEnvironment.ObjectMgr.GetUndoManager(_managerDevice.MetaObject.ProjectHandle);

				try
				{
					undoManager.BeginCompoundAction(this.Name);

					foreach (TreeTableViewNode node in _parametersTreeWrongCobId.Nodes)
					{
						WrongCobIdNode nodeinfo = _parametersTreeWrongCobId.GetModelNode(node) as WrongCobIdNode;
						if (nodeinfo != null && !nodeinfo.NodeData.IsCOBIDReadonly)
						{
							stCurrentDevice = node.CellValues[0] as string;
							nodeinfo.NodeData.pdodata.uiCobID = nodeinfo.NodeData.uiSuggestedCobID;
							// The formula is replaced by an unquoted literal of the suggested value
							// (saving adds the quotes), so recomputing it yields the new COB-ID.
							nodeinfo.NodeData.stGenericCobID = converter.GetInteger(nodeinfo.NodeData.uiSuggestedCobID, TypeClass.UDInt);
							// The first writable row sees an empty stDeviceName and an empty list,
							// so nothing is saved until a second device appears or the loop ends.
							if (stDeviceName != stCurrentDevice)
							{
								if (pdolist.Count > 0)
								{
									SavePDOParameter(stDeviceName, pdolist);
									pdolist.Clear();
								}
							}
							pdolist.Add(nodeinfo.NodeData);
							stDeviceName = stCurrentDevice;
						}
					}
					if (pdolist.Count > 0)
					{
						// Saves the last batch; stCurrentDevice equals stDeviceName here.
						SavePDOParameter(stCurrentDevice, pdolist);
					}

				}
				finally
				{
					undoManager.EndCompoundAction();
				}
				FillAllList();
			}
			finally
			{
				// FillAllList left the cursor alone because this method had already set the wait
				// cursor, so it is reset here.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container owns the form's components and is disposed only on an
			// explicit dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COBIDConflictsForm));
			this._btClose = new System.Windows.Forms.Button();
			this._parametersTreeDoubleNodeId = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._grpDoubleNodeId = new System.Windows.Forms.GroupBox();
			this._grpWrongCobId = new System.Windows.Forms.GroupBox();
			this._btAllSuggested = new System.Windows.Forms.Button();
			this._parametersTreeWrongCobId = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.label1 = new System.Windows.Forms.Label();
			this._grpDoubleNodeId.SuspendLayout();
			this._grpWrongCobId.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btClose
			// 
			resources.ApplyResources(this._btClose, "_btClose");
			this._btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._btClose.Name = "_btClose";
			this._btClose.UseVisualStyleBackColor = true;
			this._btClose.Click += new System.EventHandler(this._btClose_Click);
			// 
			// _parametersTreeDoubleNodeId
			// 
			this._parametersTreeDoubleNodeId.AllowColumnReorder = false;
			resources.ApplyResources(this._parametersTreeDoubleNodeId, "_parametersTreeDoubleNodeId");
			this._parametersTreeDoubleNodeId.AutoRestoreSelection = false;
			this._parametersTreeDoubleNodeId.BackColor = System.Drawing.SystemColors.Window;
			this._parametersTreeDoubleNodeId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._parametersTreeDoubleNodeId.DoNotShrinkColumnsAutomatically = false;
			this._parametersTreeDoubleNodeId.ForceFocusOnClick = false;
			this._parametersTreeDoubleNodeId.GridLines = true;
			this._parametersTreeDoubleNodeId.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._parametersTreeDoubleNodeId.HideSelection = false;
			this._parametersTreeDoubleNodeId.ImmediateEdit = true;
			this._parametersTreeDoubleNodeId.Indent = 20;
			this._parametersTreeDoubleNodeId.KeepColumnWidthsAdjusted = false;
			this._parametersTreeDoubleNodeId.Model = null;
			this._parametersTreeDoubleNodeId.MultiSelect = false;
			this._parametersTreeDoubleNodeId.Name = "_parametersTreeDoubleNodeId";
			this._parametersTreeDoubleNodeId.NoSearchStrings = false;
			this._parametersTreeDoubleNodeId.OnlyWhenFocused = false;
			this._parametersTreeDoubleNodeId.OpenEditOnDblClk = true;
			this._parametersTreeDoubleNodeId.ReadOnly = false;
			this._parametersTreeDoubleNodeId.Scrollable = true;
			this._parametersTreeDoubleNodeId.ShowLines = true;
			this._parametersTreeDoubleNodeId.ShowPlusMinus = true;
			this._parametersTreeDoubleNodeId.ShowRootLines = false;
			this._parametersTreeDoubleNodeId.ToggleOnDblClk = false;
			this._parametersTreeDoubleNodeId.AfterEditAccepted += new PELTELOR.ElreVia.Controls.Controls.TreeTableViewEditEventHandler(this._parametersTreeDoubleNodeId_AfterEditAccepted);
			// 
			// _grpDoubleNodeId
			// 
			this._grpDoubleNodeId.Controls.Add(this._parametersTreeDoubleNodeId);
			resources.ApplyResources(this._grpDoubleNodeId, "_grpDoubleNodeId");
			this._grpDoubleNodeId.Name = "_grpDoubleNodeId";
			this._grpDoubleNodeId.TabStop = false;
			// 
			// _grpWrongCobId
			// 
			this._grpWrongCobId.Controls.Add(this._btAllSuggested);
			this._grpWrongCobId.Controls.Add(this._parametersTreeWrongCobId);
			resources.ApplyResources(this._grpWrongCobId, "_grpWrongCobId");
			this._grpWrongCobId.Name = "_grpWrongCobId";
			this._grpWrongCobId.TabStop = false;
			// 
			// _btAllSuggested
			// 
			resources.ApplyResources(this._btAllSuggested, "_btAllSuggested");
			this._btAllSuggested.Name = "_btAllSuggested";
			this._btAllSuggested.UseVisualStyleBackColor = true;
			this._btAllSuggested.Click += new System.EventHandler(this._btAllSuggested_Click);
			// 
			// _parametersTreeWrongCobId
			// 
			this._parametersTreeWrongCobId.AllowColumnReorder = false;
			resources.ApplyResources(this._parametersTreeWrongCobId, "_parametersTreeWrongCobId");
			this._parametersTreeWrongCobId.AutoRestoreSelection = false;
			this._parametersTreeWrongCobId.BackColor = System.Drawing.SystemColors.Window;
			this._parametersTreeWrongCobId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._parametersTreeWrongCobId.DoNotShrinkColumnsAutomatically = false;
			this._parametersTreeWrongCobId.ForceFocusOnClick = false;
			this._parametersTreeWrongCobId.GridLines = true;
			this._parametersTreeWrongCobId.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._parametersTreeWrongCobId.HideSelection = false;
			this._parametersTreeWrongCobId.ImmediateEdit = true;
			this._parametersTreeWrongCobId.Indent = 20;
			this._parametersTreeWrongCobId.KeepColumnWidthsAdjusted = false;
			this._parametersTreeWrongCobId.Model = null;
			this._parametersTreeWrongCobId.MultiSelect = false;
			this._parametersTreeWrongCobId.Name = "_parametersTreeWrongCobId";
			this._parametersTreeWrongCobId.NoSearchStrings = false;
			this._parametersTreeWrongCobId.OnlyWhenFocused = false;
			this._parametersTreeWrongCobId.OpenEditOnDblClk = true;
			this._parametersTreeWrongCobId.ReadOnly = false;
			this._parametersTreeWrongCobId.Scrollable = true;
			this._parametersTreeWrongCobId.ShowLines = true;
			this._parametersTreeWrongCobId.ShowPlusMinus = true;
			this._parametersTreeWrongCobId.ShowRootLines = false;
			this._parametersTreeWrongCobId.ToggleOnDblClk = false;
			this._parametersTreeWrongCobId.AfterEditAccepted += new PELTELOR.ElreVia.Controls.Controls.TreeTableViewEditEventHandler(this._parametersTreeWrongCobId_AfterEditAccepted);
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this._grpDoubleNodeId);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this._grpWrongCobId);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// COBIDConflictsForm
			// 
			this.AcceptButton = this._btClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this._btClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "COBIDConflictsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Shown += new System.EventHandler(this.CheckAndFixForm_Shown);
			this._grpDoubleNodeId.ResumeLayout(false);
			this._grpWrongCobId.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
