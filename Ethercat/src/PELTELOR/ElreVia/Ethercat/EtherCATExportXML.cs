/*
 * Builds the named input and output channel entries of one EtherCAT slave, each with a bit offset,
 * bit size and data type, from its connector's host parameters. CollectIoChannels reads how many
 * inputs and outputs are mapped. It can then record which FMMUs serve which task, and walks the
 * inputs and then the outputs. As it goes it advances the caller's running bit totals and the
 * class fields _iInputOffset and _iOutputOffset. Those fields and the first-set flags outlive the
 * call, so the order in which slaves are passed in decides the final layout. CheckSkipFMMU reports
 * whether an FMMU starts at the same physical address as a sync channel of type 5.
 */
namespace PELTELOR.ElreVia.Ethercat
{
	using System;
	using System.Collections.Generic;

	using PELTELOR.ElreVia.DeviceObject;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Core.Objects;
	
	public partial class EtherCATExportXML
	{
		#region private helper methods
		
		/// <summary>
		/// iInputBitSize and iOutputBitSize are running totals owned by the caller, and each
		/// channel placed here adds its size to them. If the connector maps no inputs and no
		/// outputs but the slave is modular, the entries come from the slave's PDO list instead of
		/// host parameters.
		/// </summary>
		internal  void CollectIoChannels(IConnector con, EthercatSlaveData slavedata, ETCStructMMUChannel[] fmmus, bool bUseLrdLrw, ref int iInputBitSize, ref int iOutputBitSize)
		{
			// These copies keep the totals as they stood when this slave began. The
			// non-auto-config offset formulas use them, and the per-FMMU fill maps supply the
			// advance within the slave.
			int iInputBitSizeBefore = iInputBitSize;
			int iOutputBitSizeBefore = iOutputBitSize;
			
			int iNInputs = 0;
			int iNOutputs = 0;
			int iBitSize = 0;
			string stIecAddress;
			if(con.HostParameterSet.Contains(ETCConstants.ETC_MAPNUMBEROFINPUTS))
			{
				stIecAddress = ((IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_MAPNUMBEROFINPUTS)).Value;
				// TryParse leaves 0 when the value is not a number, so a bad count skips that
				// direction's loops entirely.
				int.TryParse(stIecAddress, out iNInputs);
			}
			if(con.HostParameterSet.Contains(ETCConstants.ETC_MAPNUMBEROFOUTPUTS))
			{
				stIecAddress = ((IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_MAPNUMBEROFOUTPUTS)).Value;
				int.TryParse(stIecAddress, out iNOutputs);
			}
			Dictionary<ETCStructMMUChannel, uint> dictByteOffsMapInput;
			Dictionary<ETCStructMMUChannel, uint> dictByteOffsMapOutput;
			
			//fmmus zuordnung
			if (_bCycleTimesInParams && _bUseCycleTimes)
			{
				if (con.HostParameterSet.Contains(ETCConstants.ETC_BUSTASKGUID))
				{
					stIecAddress = ((IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_BUSTASKGUID)).Value;
					try
					{
						if (!string.IsNullOrEmpty(stIecAddress))
						{
							// Quotes are stripped before parsing. A malformed GUID is swallowed by
							// the empty catch and leaves _guidBusTask as it was.
							_guidBusTask = new Guid(stIecAddress.Replace("'", ""));
						}
					}
					catch
					{
					}
				}
				if (con.HostParameterSet.Contains(ETCConstants.ETC_FMMUTASKLIST))
				{
					stIecAddress = ((IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_FMMUTASKLIST)).Value;
					// Expected form is "guid,color;guid,color". Items without exactly two parts
					// are skipped, an unparsable color becomes 0, and for a repeated GUID the
					// first color is kept.
					string[] liTasks = stIecAddress.Replace("'", "").Split(new char[]{';'});
					if (liTasks.Length > 0)
					{
						foreach (string st in liTasks)
						{
							string[] items = st.Split(new char[]{','});
							if (items.Length == 2)
							{
								try
								{
									Guid guidTask = new Guid(items[0]);
									int iColor;
									int.TryParse(items[1], out iColor);
									if (!_dictTasks.ContainsKey(guidTask))
									{
										_dictTasks.Add(guidTask, iColor);
									}
								}
								catch
								{
								}
							}
						}
					}
				}
				if (con.HostParameterSet.Contains(ETCConstants.ETC_FMMUTASKUSAGE))
				{
					stIecAddress = ((IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_FMMUTASKUSAGE)).Value;
					// Expected form is "guid,addr,addr,...". Every FMMU whose physical start
					// address equals a listed address is appended to that task's list, so a
					// repeated address appends the same FMMU again.
					string[] liUsage = stIecAddress.Replace("'", "").Split(new char[]{';'});
					if (liUsage.Length > 0)
					{
						foreach (string st in liUsage)
						{
							string[] items = st.Split(new char[]{','});
							if (items.Length >= 2)
							{
								try
								{
									Guid guidTask = new Guid(items[0]);
									for (int i = 1; i < items.Length; i++)
									{
										uint uiStartAddress;
										uint.TryParse(items[i], out uiStartAddress);
										foreach (ETCStructMMUChannel fmmu in fmmus)
										{
											if (fmmu.uiPhysStartAdr == uiStartAddress)
											{
												if (!slavedata.dictCyclicFmmu.ContainsKey(guidTask))
												{
													slavedata.dictCyclicFmmu.Add(guidTask, new List<ETCStructMMUChannel>());
												}
												slavedata.dictCyclicFmmu[guidTask].Add(fmmu);
											}
										}
									}
								}
								catch
								{
								}
							}
						}
					}
				}
			}
			// Counts, per FMMU, the bits already given to earlier inputs of this slave, so
			// consecutive channels in one FMMU get increasing offsets.
			dictByteOffsMapInput = new Dictionary<ETCStructMMUChannel, uint>();
			if (iNInputs == 0 && iNOutputs == 0 && slavedata.bIsModularSlave)
			{
				// Only PDOs assigned to a sync manager (iSm not negative) count. RX entries become
				// outputs and TX entries inputs, packed back to back without byte alignment. Their
				// names use the device object's name rather than slavedata.stName.
				foreach (PDOITEM item in slavedata.pdoitems)
				{
					if (item.iSm < 0)
					{
						continue;
					}
					foreach (PDOITEMENTRY entry in item.Entry)
					{
						switch (item.Type)
						{
							case PDOTYPE.RX:
								EthercatInOutput output = new EthercatInOutput();
								output.iBitOffs = _iOutputOffset + iOutputBitSize;
								output.stName = con.GetDeviceObject().MetaObject.Name + "." + entry.sName;
								output.iBitSize = (int)entry.uiSize;
								output.stDataType = entry.sDataType;
								slavedata.Outputs[output.Key] = output;
								iOutputBitSize += output.iBitSize;
								break;
							case PDOTYPE.TX:
								EthercatInOutput input = new EthercatInOutput();
								input.iBitOffs = _iInputOffset + iInputBitSize;
								input.stName = con.GetDeviceObject().MetaObject.Name + "." + entry.sName;
								input.iBitSize = (int)entry.uiSize;
								input.stDataType = entry.sDataType;
								slavedata.Inputs[input.Key] = input;
								iInputBitSize += input.iBitSize;
								break;
						}
					}
				}
			}
			// Input
			for (int i=0; i<iNInputs; i++)
			{
				// First pass over the inputs. If any input has a whole-byte size, both the running
				// total and _iInputOffset are rounded up to a byte boundary before any channel is
				// placed.
				if (con.HostParameterSet.Contains(ETCConstants.ETC_INP + i + 1))
				{
					//check whether bit size is aligned
					IDataElement param = (IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_INP + i + 1);
					if (param.GetBitSize() % 8 != 0)
					{
						continue;
					}
					// Rounds up to a multiple of 8, for example 13 becomes (20 / 8) * 8 = 16,
					// while 16 stays 16.
					iInputBitSize = ((iInputBitSize + 7) / 8) * 8;
					_iInputOffset = ((_iInputOffset + 7) / 8) * 8;
					// With an LRW master and no LRD/LRW for this slave, the lower of the two image
					// offsets is raised to the higher one. For example, input 24 and output 16
					// both become 24, keeping the two images aligned together.
					if (_bMasterUseLRW && !bUseLrdLrw)
					{
						if (_iInputOffset > _iOutputOffset)
						{
							_iOutputOffset = _iInputOffset;
						}
						else
						{
							_iInputOffset = _iOutputOffset;
						}
					}
				}
			}
			for (int i=0; i<iNInputs; i++)
			{
				if (con.HostParameterSet.Contains(ETCConstants.ETC_INP + i + 1))
				{
					IParameter param = con.HostParameterSet.GetParameter(ETCConstants.ETC_INP + i + 1);
					iBitSize = (int)((IDataElement)param).GetBitSize();
					// Per-channel task assignment applies when messages are per task and cycle
					// times come from IO task usage instead of parameters.
					if (_bMessagesPerTask && _bUseCycleTimes && !_bCycleTimesInParams && _liTasks != null)
					{
						foreach (IIOTaskUsage usage in _liTasks)
						{
							if (usage.Parameter.Id == param.Id)
							{
								uint byteOffs = 0;
								foreach (ETCStructMMUChannel fmmu in fmmus)
								{
									// Only access-1 FMMUs count here, and ones with a physical
									// start from 2048 up to 2303 are left out.
									if (fmmu.byAccess == 1 && (fmmu.uiPhysStartAdr >= 2304 || fmmu.uiPhysStartAdr < 2048))
									{
										uint iStart = byteOffs + fmmu.byStartBit;
										// Each FMMU covers a bit window laid end to end after the
										// previous one. With byteOffs 0, start bit 0, length 2 and
										// end bit 7, iEnd is 0 + 8 + 7 - 0 + 1 = 16. The channel
										// belongs to that FMMU when its bits fit inside [iStart,
										// iEnd].
										uint iEnd = iStart + (fmmu.uiLength-1) * 8 + fmmu.byEndBit - fmmu.byStartBit + 1;
										if (iInputBitSize >= iStart && iInputBitSize + iBitSize <= iEnd)
										{
											foreach (ITaskInfo ti in usage.UsedTasks)
											{
												if (!slavedata.dictCyclicFmmu.ContainsKey(ti.TaskGuid))
												{
													slavedata.dictCyclicFmmu.Add(ti.TaskGuid, new List<ETCStructMMUChannel>());
												}
												slavedata.dictCyclicFmmu[ti.TaskGuid].Add(fmmu);
											}
										}
										byteOffs = iEnd;
									}
								}
							}
						}
					}
					// In auto config without LRW, a manually set IEC address on the first input
					// moves the whole input offset there, unless manual addresses are ignored.
					if (!_bMasterUseLRW && _bAutoConfig && i == 0 && !((IDataElement)param).IoMapping.AutomaticIecAddress && !_bIgnoreManualAdress)
					{
						_iInputOffset = GetIecBitAdress(((IDataElement)param).IoMapping.IecAddress);
					}
					// The start of the input image is captured once, by the first input seen in
					// any call, and never updated after.
					if (!_bFirstInputSet && !_bMasterUseLRW)
					{
						_bFirstInputSet = true;
						_iInputStartOffset = _iInputOffset;
					}
					// Whole-byte channels start on a byte boundary. Bit-sized channels stay packed
					// right after the previous one.
					if (iBitSize % 8 == 0)
					{
						iInputBitSize = ((iInputBitSize + 7) / 8) * 8;
						_iInputOffset = ((_iInputOffset + 7) / 8) * 8;
						if (_bMasterUseLRW && !bUseLrdLrw)
						{
							if (_iInputOffset > _iOutputOffset)
							{
								_iOutputOffset = _iInputOffset;
							}
							else
							{
								_iInputOffset = _iOutputOffset;
							}
						}
					}
					// Fill entries, named "---" or empty, still consume bits in the total but
					// produce no entry, unless fill bits are to be included.
					if (_bIncludeFillBitsInENI || (((IDataElement)param).VisibleName != "---" && ((IDataElement)param).VisibleName != ""))
					{
						EthercatInOutput input = new EthercatInOutput();
						input.stName = slavedata.stName + "." + ((IDataElement)param).VisibleName;
						// The type is the element's own base type. Otherwise it is built as an
						// array of the first sub-element's base type, so four BYTE sub-elements
						// give "ARRAY [0..3] OF BYTE". If neither applies, stDataType is left
						// unset.
						if (param is IDataElement2 && (param as IDataElement2).HasBaseType)
						{
							input.stDataType = ((IDataElement)param).BaseType;
						}
						else if (((IDataElement)param).HasSubElements && ((IDataElement)param).SubElements.Count > 0 && ((IDataElement)param).SubElements[0] is IDataElement2 && (((IDataElement)param).SubElements[0] as IDataElement2).HasBaseType)
						{
							input.stDataType = string.Format("ARRAY [0..{0}] OF {1}", ((IDataElement)param).SubElements.Count - 1, ((IDataElement)param).SubElements[0].BaseType);
						}
						input.iBitSize = iBitSize;
						// Without auto config the offset comes from the FMMU's global address. For
						// example, a global start 4 bytes past the image start, start bit 0, 8
						// bits already placed and iInputBitSizeBefore equal to iStart gives 4 * 8
						// + 0 + 8 + 0 = 40.
						if (!_bAutoConfig)
						{
							uint byteOffs = 0;
							bool bSet = false;
							foreach (ETCStructMMUChannel fmmu in fmmus)
							{
								if (fmmu.byAccess == 1 && fmmu.dwGlobStartAdr >= _uiImageInStartAddress)
								{
									uint iStart = byteOffs + fmmu.byStartBit;
									uint iEnd = iStart + (fmmu.uiLength-1) * 8 + fmmu.byEndBit - fmmu.byStartBit + 1;
									if (iInputBitSize >= iStart && iInputBitSize + iBitSize <= iEnd)
									{
										uint dwByteOffs = 0;
										dictByteOffsMapInput.TryGetValue(fmmu, out dwByteOffs);
										if (!_bMasterUseLRW || bUseLrdLrw)
										{
											input.iBitOffs = (int)((fmmu.dwGlobStartAdr - _uiImageInStartAddress) * 8 + fmmu.byStartBit + dwByteOffs + (iInputBitSizeBefore - iStart));
										}
										else
										{
											// In this case the input FMMU address is measured from
											// the output image start, since inputs and outputs
											// share the LRW image.
											input.iBitOffs = (int)((fmmu.dwGlobStartAdr - _uiImageOutStartAddress) * 8 + fmmu.byStartBit + dwByteOffs + (iInputBitSizeBefore - iStart));
										}
										dictByteOffsMapInput[fmmu] = (uint)(dwByteOffs + iBitSize);
										bSet = true;
									}
									byteOffs = iEnd;
								}
							}
							// If no window fits, the channel falls back to the first qualifying
							// input FMMU, offset by the slave's starting total. If there is no
							// such FMMU, iBitOffs keeps its default.
							if (!bSet)
							{
								foreach (ETCStructMMUChannel fmmu in fmmus)
								{
									if (fmmu.byAccess == 1 && fmmu.dwGlobStartAdr >= _uiImageInStartAddress)
									{
										uint dwByteOffs = 0;
										dictByteOffsMapInput.TryGetValue(fmmu, out dwByteOffs);
										if (!_bMasterUseLRW || bUseLrdLrw)
										{
											input.iBitOffs = (int)((fmmu.dwGlobStartAdr - _uiImageInStartAddress) * 8 + fmmu.byStartBit + dwByteOffs) + (iInputBitSizeBefore);
										}
										else
										{
											input.iBitOffs = (int)((fmmu.dwGlobStartAdr - _uiImageOutStartAddress) * 8 + fmmu.byStartBit + dwByteOffs) + (iInputBitSizeBefore);
										}
										dictByteOffsMapInput[fmmu] = (uint)(dwByteOffs + iBitSize);
										break;
									}
								}
							}
						}
						else
						{
							// In auto config the offset is simply the running input offset plus
							// the bits placed so far.
							input.iBitOffs = _iInputOffset + iInputBitSize;
						}
						iInputBitSize += iBitSize;
						// Storing by Key means a later channel with the same key replaces an
						// earlier one.
						slavedata.Inputs[input.Key] = input;
					}
					else
					{
						iInputBitSize += iBitSize;
					}
				}
			}
			dictByteOffsMapOutput = new Dictionary<ETCStructMMUChannel, uint>();
			// Outputs go through the same two passes as inputs. The differences are that they use
			// access-2 FMMUs with no physical-address exclusion, and offsets are always measured
			// from the output image start.
			for (int i=0; i<iNOutputs; i++)
			{
				if (con.HostParameterSet.Contains(ETCConstants.ETC_OUT + i + 1))
				{
					//check whether bit size is aligned
					IDataElement param = (IDataElement)con.HostParameterSet.GetParameter(ETCConstants.ETC_OUT + i + 1);
					if (param.GetBitSize() % 8 != 0)
					{
						continue;
					}
					iOutputBitSize = ((iOutputBitSize + 7) / 8) * 8;
					_iOutputOffset = ((_iOutputOffset + 7) / 8) * 8;
					if (_bMasterUseLRW && !bUseLrdLrw)
					{
						if (_iInputOffset > _iOutputOffset)
						{
							_iOutputOffset = _iInputOffset;
						}
						else
						{
							_iInputOffset = _iOutputOffset;
						}
					}
				}
			}
			for (int i=0; i<iNOutputs; i++)
			{
				if (con.HostParameterSet.Contains(ETCConstants.ETC_OUT + i + 1))
				{
					IParameter param = con.HostParameterSet.GetParameter(ETCConstants.ETC_OUT + i + 1);
					iBitSize = (int)((IDataElement)param).GetBitSize();
					if (_bMessagesPerTask && _bUseCycleTimes && !_bCycleTimesInParams && _liTasks != null)
					{
						foreach (IIOTaskUsage usage in _liTasks)
						{
							if (usage.Parameter.Id == param.Id)
							{
								uint byteOffs = 0;
								foreach (ETCStructMMUChannel fmmu in fmmus)
								{
									if (fmmu.byAccess == 2)
									{
										uint iStart = byteOffs + fmmu.byStartBit;
										uint iEnd = iStart + (fmmu.uiLength-1) * 8 + fmmu.byEndBit - fmmu.byStartBit + 1;
										if (iOutputBitSize >= iStart && iOutputBitSize + iBitSize <= iEnd)
										{
											foreach (ITaskInfo ti in usage.UsedTasks)
											{
												if (!slavedata.dictCyclicFmmu.ContainsKey(ti.TaskGuid))
												{
													slavedata.dictCyclicFmmu.Add(ti.TaskGuid, new List<ETCStructMMUChannel>());
												}
												slavedata.dictCyclicFmmu[ti.TaskGuid].Add(fmmu);
											}
										}
										byteOffs = iEnd;
									}
								}
							}
						}
					}
					// As with inputs, a manual IEC address on the first output moves the output
					// offset, and only in auto config without LRW.
					if (!_bMasterUseLRW && _bAutoConfig && i == 0 && !((IDataElement)param).IoMapping.AutomaticIecAddress && !_bIgnoreManualAdress)
					{
						_iOutputOffset = GetIecBitAdress(((IDataElement)param).IoMapping.IecAddress);
					}
					// Captured once, by the first output seen in any call.
					if (!_bFirstOutputSet && !_bMasterUseLRW)
					{
						_bFirstOutputSet = true;
						_iOutputStartOffset = _iOutputOffset;
					}
					if (iBitSize % 8 == 0)
					{
						iOutputBitSize = ((iOutputBitSize + 7) / 8) * 8;
						_iOutputOffset = ((_iOutputOffset + 7) / 8) * 8;
						if (_bMasterUseLRW && !bUseLrdLrw)
						{
							if (_iInputOffset > _iOutputOffset)
							{
								_iOutputOffset = _iInputOffset;
							}
							else
							{
								_iInputOffset = _iOutputOffset;
							}
						}
					}
					if (_bIncludeFillBitsInENI || (((IDataElement)param).VisibleName != "---" && ((IDataElement)param).VisibleName != ""))
					{
						EthercatInOutput output = new EthercatInOutput();
						output.stName = slavedata.stName + "." + ((IDataElement)param).VisibleName;
						if (param is IDataElement2 && (param as IDataElement2).HasBaseType)
						{
							output.stDataType = ((IDataElement)param).BaseType;
						}
						else if (((IDataElement)param).HasSubElements && ((IDataElement)param).SubElements.Count > 0 && ((IDataElement)param).SubElements[0] is IDataElement2 && (((IDataElement)param).SubElements[0] as IDataElement2).HasBaseType)
						{
							output.stDataType = string.Format("ARRAY [0..{0}] OF {1}", ((IDataElement)param).SubElements.Count - 1, ((IDataElement)param).SubElements[0].BaseType);
						}
						output.iBitSize = iBitSize;
						if (!_bAutoConfig)
						{
							uint byteOffs = 0;
							bool bSet = false;
							foreach (ETCStructMMUChannel fmmu in fmmus)
							{
								if (fmmu.byAccess == 2)
								{
									uint iStart = byteOffs + fmmu.byStartBit;
									uint iEnd = iStart + (fmmu.uiLength-1) * 8 + fmmu.byEndBit - fmmu.byStartBit + 1;
									if (iOutputBitSize >= iStart && iOutputBitSize + iBitSize <= iEnd)
									{
										uint dwByteOffs = 0;
										dictByteOffsMapOutput.TryGetValue(fmmu, out dwByteOffs);
										// Same formula as for inputs. For example, a global start
										// 2 bytes past the output image start, start bit 0,
										// nothing yet placed and equal before and start values
										// give 2 * 8 = 16.
										output.iBitOffs = (int)(((fmmu.dwGlobStartAdr - _uiImageOutStartAddress)) * 8 + fmmu.byStartBit + dwByteOffs + (iOutputBitSizeBefore - iStart));
										dictByteOffsMapOutput[fmmu] = (uint)(dwByteOffs + iBitSize);
										bSet = true;
									}
									byteOffs = iEnd;
								}
							}
							// Fallback to the first output FMMU, offset by the slave's starting
							// output total.
							if (!bSet)
							{
								foreach (ETCStructMMUChannel fmmu in fmmus)
								{
									if (fmmu.byAccess == 2)
									{
										uint dwByteOffs = 0;
										dictByteOffsMapOutput.TryGetValue(fmmu, out dwByteOffs);
										output.iBitOffs = (int)(((fmmu.dwGlobStartAdr - _uiImageOutStartAddress)) * 8 + fmmu.byStartBit + dwByteOffs) + (iOutputBitSizeBefore);
										dictByteOffsMapOutput[fmmu] = (uint)(dwByteOffs + iBitSize);
										break;
									}
								}
							}
						}
						else
						{
							output.iBitOffs = _iOutputOffset + iOutputBitSize;
						}
						iOutputBitSize += iBitSize;
						slavedata.Outputs[output.Key] = output;
					}
					else
					{
						iOutputBitSize += iBitSize;
					}
				}
			}
		}
		/// <summary>
		/// Returns true when any sync channel has the FMMU's physical start address and type 5. A
		/// null sync array gives false.
		/// </summary>
		internal bool CheckSkipFMMU(ETCStructMMUChannel fmmu, ETCStructSyncChannel[] syncs)
		{
			bool bSkip = false;
			if (syncs != null)
			{
				foreach (ETCStructSyncChannel sync in syncs)
				{
					if (sync.uiPhysStartAdr == fmmu.uiPhysStartAdr && sync.byType == 5)
					{
						bSkip = true;
					}
				}
			}
			return bSkip;
		}
		#endregion
	}
}
