/*
 * Runs the online dialogue with a safety terminal by CoE SDO reads and writes through
 * IETCServices: logging in, downloading a generated safety project and starting it, deleting it,
 * uploading lists of object indices, and editing the user list at index 0x2008. Each public entry
 * point sets shared fields (_uiStep, _LoginAction, _FinishedCallback, _UserCallback, the data
 * lists) and starts a 50 ms Windows Forms timer. On each tick DownloadProcess or UploadProcess
 * sends at most one request. CoEServiceFinished then advances _uiStep when the reply arrives.
 * CoeWriter and CoeReader frame each request, and CoeReader resends follow-up packets until all
 * the data has moved. When a run ends, FinishProcess re-enables the host control and calls
 * _FinishedCallback, so flows chain such as download, then start, or read users, then log in, then
 * write, then reread; all flows share these fields, so starting one while another runs overwrites
 * its state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorEthercat;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Ethercat.Safety;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.Ethercat
{
	public partial class EL6900Project
	{
		/// <summary>
		/// Chooses how the download machine ends a login: Download goes on to send _liDownData,
		/// LoginOnly stops with step 100 once the FA00:3 status reads zero, and DeleteProject
		/// writes command byte 2 at step 10 and stops at step 14.
		/// </summary>
		private enum LoginEnum
		{
			Download,
			LoginOnly,
			DeleteProject
		}

		/// <summary>
		/// Chosen in the constructor, either the device's custom service class or the default
		/// ETCServices; every request and every CloseService goes through it.
		/// </summary>
		IETCServices _services;
		System.Windows.Forms.Control _control;
		System.Windows.Forms.Timer _DownloadTimer;
		System.Windows.Forms.Timer _UploadTimer;
		/// <summary>
		/// The single request object reused by every step; CoeReader fills its reply fields, and
		/// UploadProcess and DownloadProcess read them on the following ticks.
		/// </summary>
		ETCCoERequestResponse coeCommand;
		/// <summary>
		/// Invoked by FinishProcess with the uploaded data once _uiStep reaches 100 without error;
		/// reassigning it is how one flow chains into the next.
		/// </summary>
		System.AsyncCallback _FinishedCallback;
		/// <summary>
		/// Step of the active state machine: in the download machine even values send a request and
		/// odd values wait for CoEServiceFinished to add one; 100 finishes, and 200 is handled by
		/// neither machine.
		/// </summary>
		uint _uiStep;
        /// <summary>
        /// Ticks since the last request was sent; above 100 ticks, about five seconds at the 50 ms
        /// interval, the run fails with a timeout.
        /// </summary>
        uint _uiTimeout;
		/// <summary>
		/// Position in _liDownData of the entry that step 14 sends next.
		/// </summary>
		uint _uiTransmitCount;
		List<TwinCATSafetyData> _liDownData;
		List<TwinCATSafetyData> _liUpData;
		byte _byUserIndex;
		ushort _usVersionControl;
		byte _byNumberOfCRCRestore;
		string _stUser;
		string _stSerialNumber;
		string _stPassword;
		/// <summary>
		/// Set only after the start dialog is confirmed; while false, step 14 ends the download at
		/// the first 0x2000:0 entry instead of sending it.
		/// </summary>
		bool _bStart;
        LoginEnum _LoginAction;
		bool _bError;
		ushort _usEL6900FSoEAddress;
		ushort _usUserVersion;
		byte _byMaxSubIndex;
        byte _bySubIndex;
        List<uint> _liIndexToRead;
        byte _byReadIndex;
        IDeviceObject _device;
		/// <summary>
		/// Callback of the flow the caller started; FinishProcess re-enables the control only when
		/// _FinishedCallback equals it or on error, so intermediate chained callbacks keep the
		/// control disabled.
		/// </summary>
		System.AsyncCallback _UserCallback;
		IConnectorEditorFrame _frame;
		int _nConnectorID;
		byte _byIndexToDelete;
		byte _byIndexPasswordToChange;

        /// <summary>
        /// GUID of the command which generates the EL6900 out of the safety project
        /// </summary>
        public Guid GUIDGENERATEEL6900 = new Guid(0xA690A303, 0xA94A, 0x46a5, 0xB9, 0x61, 0xBB, 0xFA, 0x64, 0x8D, 0x1C, 0xFA);
        /// <summary>
        /// GUID of the command which compare an EL6900 with a ELREVIA project
        /// </summary>
        public Guid GUIDCOMPAREEL6900 = new Guid(0xD4FFCFA7, 0x4D64, 0x42EB, 0xBC, 0x4D, 0x1B, 0x57, 0x26, 0x5B, 0xE9, 0xA2);

		public IETCServices Services
        {
            get
            {
                return _services;
            }
        }

        public EL6900Project(System.Windows.Forms.Control control, Guid guidEL69xx, IDeviceObject hostDevice)
        {
            _DownloadTimer = new Timer();
            _UploadTimer = new Timer();
            coeCommand = new ETCCoERequestResponse();
            _liDownData = new List<TwinCATSafetyData>();
            _liUpData = new List<TwinCATSafetyData>();
            _stUser = EtherCATSafetyParameterPage.stAdmin;
            _stSerialNumber = "0";
            _stPassword = String.Empty;
            _usEL6900FSoEAddress = 1;
            _usUserVersion = 1;
            _liIndexToRead = new List<uint>();
			_control = control;

			try
			{
				// A null result from the custom instance selects the default service; an exception
				// from the device description is reported and also falls back to the default.
				object o = OnlineSettings.CreateCustomClassInstance(OnlineSettings.ETC_SERVICE, hostDevice);
				if (o != null)
					_services = o as IETCServices;
				else
					_services = new ETCServices();
			}
			catch (OnlineSettingsException ose)
			{
				Core.SystemInstances.MessageService.Error("Created standard etc service because of error in device description '" + ose.m_dev.DeviceInfo.Name + "':\n" + ose.Message, "SafetyParameterOnlineException");
				_services = new ETCServices();
			}

			// The slave GUID tells the service which terminal type the requests address.
			_services.SlaveGuid = guidEL69xx;

		}
		/// <summary>
		/// Login on the Safety controller and start the TwinCATSafety project
		/// </summary>
		private void StartProject()
		{
			// Restarts the download after the start dialog; _uiTransmitCount still points at the
			// 0x2000:0 entry where the first pass stopped.
			LoginForm dlg = new LoginForm( SafetyStrings.FormStartProject);
			dlg.SetFormData(_stUser, String.Empty, _stSerialNumber, true);
			DialogResult res = dlg.ShowDialog();
			if (DialogResult.OK == res)
			{
				_bStart = true;
				dlg.GetFormData(out _stUser, out _stPassword, out _stSerialNumber);
				// Logging in again from step 4 with _bStart true makes step 14 send the 0x2000:0
				// entry filled with login, version and time data, then the remaining entries.
				_uiStep = 4;
				_uiTimeout = 0;
				// Both callbacks are set to ProjectStarted, so FinishProcess re-enables the
				// control when this run ends.
				_FinishedCallback = _UserCallback = this.ProjectStarted;
				StartDownloadProcess();				
			}
			else
			{
				// Cancelling sets an error and leaves _uiStep at 200, so no success message is
				// shown.
				_bError = true;
				FinishProcess();
				_uiStep = 200;
				Core.SystemInstances.MessageService.Information(SafetyStrings.DownloadCanceled, "DownloadCanceled");
			}
		}
		/// <summary>Find a safety application in a lasy loaded meta object.</summary>
		/// <param name="mos">MetaObjectStub representing the lasy loaded meta object.</param>
		/// <returns>The real safety application, if found, else null.</returns>
		internal static IMetaObject FindSafetyApplication(IMetaObjectStub mos)
		{
			// Searches children depth first before testing the stub itself, so the first
			// application found below a node is returned rather than the node.
			foreach (Guid subObjectGuid in mos.SubObjectGuids)
			{
				IMetaObjectStub subMos = Core.SystemInstances.ObjectMgr.GetMetaObjectStub(mos.ProjectHandle, subObjectGuid);
				IMetaObject mo = FindSafetyApplication(subMos);
				if (null != mo)
					return mo;
			}
			if (typeof(IApplicationObject).IsAssignableFrom(mos.ObjectType))
                return Core.SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
			return null;
		}

		private void CoeWriter(PELTELOR.ElreVia.Core.Online.IDataNodeWriter writer, PELTELOR.ElreVia.DeviceEditorEthercat.IETCOnlineService etcService)
		{
            // Frames a request as command byte, reserved byte, index, subindex, reserved byte,
            // complete size and packet offset, then the packet size and data slice for writes or a
            // single zero byte for any other command.
            ETCCoERequestResponse coeCommand = etcService.Service as ETCCoERequestResponse;
            if (coeCommand != null && writer != null)
            {
				writer.Write((byte)coeCommand.bySDOCommand);
				writer.Write((byte)0);							//reserved
				writer.Write(coeCommand.uiIndex);
				writer.Write(coeCommand.bySubIndex);
				writer.Write((byte)0);							//reserved

				writer.Write(coeCommand.uiCompleteDataSize);
				writer.Write(coeCommand.uiPacketOffset);
				if (coeCommand.bySDOCommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITE)
				{
					writer.Write(coeCommand.byPacketSize);
					if (coeCommand.byPacketSize > 0)
					{
						byte[] byData = new byte[coeCommand.byPacketSize];
						// Sends only the slice at the current offset, so large writes go out in
						// packets that CoeReader continues.
						Buffer.BlockCopy(coeCommand.byData, coeCommand.uiPacketOffset, byData, 0, coeCommand.byPacketSize);
						writer.Write(byData);
					}
				}
				else
					writer.Write((byte)0);
			}
		}
		/// <summary>
		/// Parses one reply into the request object; it returns false after it has sent a follow-up
		/// packet and true once the transfer is over, with the command field holding the reply
		/// type.
		/// </summary>
		private bool CoeReader(PELTELOR.ElreVia.Core.Online.IServiceTagReader reader, PELTELOR.ElreVia.DeviceEditorEthercat.IETCOnlineService etcService)
		{
            ETCCoERequestResponse coeCommand = etcService.Service as ETCCoERequestResponse;
            
			try
			{
                if (coeCommand != null)
			    {
                    ETCCoERequestResponse.ETCCoESDOCommands sdocommand = (ETCCoERequestResponse.ETCCoESDOCommands)reader.ReadByte();
					byte reserved1 = reader.ReadByte();
					coeCommand.uiIndex = reader.ReadUShort();
					coeCommand.bySubIndex = reader.ReadByte();
					byte reserved2 = reader.ReadByte();
					uint uiCompleteDataSize = reader.ReadUShort();
					ushort uiPacketOffset = reader.ReadUShort();
					byte byPacketSize = reader.ReadByte();
					byte[] byData = reader.ReadBytes();
					if (sdocommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOREADRESPONSE)
					{
						// The first packet of a read reply allocates a buffer of the announced
						// total size; later packets fill it at their offset when they fit.
						if (uiPacketOffset == 0)
							coeCommand.byData = new byte[uiCompleteDataSize];
						if (coeCommand.byData.Length >= uiPacketOffset + byPacketSize)
							Buffer.BlockCopy(byData, 0, coeCommand.byData, uiPacketOffset, byPacketSize);
						// Example: a 300-byte object comes as 255 bytes at offset 0; 300 > 255, so
						// the request offset becomes 255 and is resent, and the 45-byte packet at
						// 255 completes it.
						if (uiCompleteDataSize > uiPacketOffset + byPacketSize)
						{
							coeCommand.uiPacketOffset += byPacketSize;
							_services.SendAsyncService(etcService);
							return false;
						}
					}
					if (sdocommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITERESPONSE)
					{
						//test if all data where written
						if (coeCommand.uiPacketOffset + coeCommand.byPacketSize < coeCommand.uiCompleteDataSize)
						{
							coeCommand.uiPacketOffset += coeCommand.byPacketSize;
							ushort usPacketSize = (ushort) (coeCommand.uiCompleteDataSize - coeCommand.uiPacketOffset);
							if (usPacketSize > 255)
								usPacketSize = 255;
							coeCommand.byPacketSize = (byte) usPacketSize;
							_services.SendAsyncService(etcService);
							return false;
						}
					}

					if (sdocommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOERROR)
					{
						// An SDO error keeps its payload in byData so the caller can inspect it.
						coeCommand.byData = new byte[uiCompleteDataSize];
						if (coeCommand.byData.Length >= uiPacketOffset + byPacketSize)
							Buffer.BlockCopy(byData, 0, coeCommand.byData, uiPacketOffset, byPacketSize);
					}
					coeCommand.uiCompleteDataSize = (ushort)uiCompleteDataSize;
					coeCommand.bySDOCommand = sdocommand;
				}
			}
			catch
			{
                // Any parse exception turns the reply into an SDO error with size zero, which
                // CoEServiceFinished then routes to step 12.
                if(coeCommand != null)
				    coeCommand.uiCompleteDataSize = 0;
                if (coeCommand != null)
			        coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOERROR;
			}
			return true;
		}
		/// <summary>
		/// Runs when a request completes; it advances _uiStep on read and write replies, checks the
		/// login status reply from FA00:3, and on a missing service object ends the download with
		/// an error.
		/// </summary>
		private void CoEServiceFinished(IAsyncResult result)
		{
			IETCOnlineService etcService = result.AsyncState as IETCOnlineService;
			bool bServiceFail = false;
			if (etcService == null)
				bServiceFail = true;
			if (etcService != null)
			{
				ETCCoERequestResponse coeCommand = etcService.Service as ETCCoERequestResponse;
				if (coeCommand != null)
				{
					if (coeCommand.bySDOCommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOREADRESPONSE)
					{
						_uiStep++;
						if (coeCommand.uiIndex == 0x2000 && coeCommand.bySubIndex == 0)
							_usVersionControl = BitConverter.ToUInt16(coeCommand.byData, 58);
						if (coeCommand.uiIndex == 0xFA00 && coeCommand.bySubIndex == 3)
						{
							// Byte 44 of the FA00:3 reply is the status code; any nonzero value
							// fails the run at step 100, and the switch below only chooses the
							// message to show.
							if (coeCommand.byData[44] != 0)
							{
								_bError = true;
								_uiStep = 100;
							}

                            switch (coeCommand.byData[44])
                            {
                                case 0: 
                                    // A zero status ends a login-only run here; for the other
                                    // actions the even step reached next sends the following
                                    // request.
                                    if (_LoginAction == LoginEnum.LoginOnly)
                                        _uiStep = 100;
                                    break;
                                case 1:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorWrongPassword, "ErrorWrongPassword");
                                    break;
                                case 2:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorWrongUser, "ErrorWrongUser");
                                    break;
                                case 3:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorCRC, "ErrorCRC");
                                    break;
                                case 5:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorWrongSerialNumber, "ErrorWrongSerialNumber");
                                    break;
                                case 6:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorLoginWatchdog, "ErrorLoginWatchdog");
                                    break;
                                case 7:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorNoAccess, "ErrorNoAccess");
                                    break;
                                case 8:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorVersionControl, "ErrorVersionControl");
                                    break;
                                case 16:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorOutputMapping, "ErrorOutputMapping");
                                    break;
                                case 17:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorGroupData, "ErrorGroupData");
                                    break;
                                case 18:
                                    // Example: entry type byte 3 and byte 46 of 0x1A look up
                                    // resource "ErrorFB_3_0x1A"; when that key is missing, a
                                    // generic unknown-block message is shown.
                                    byte byType = _liDownData[(int)_uiTransmitCount].byData[0];
                                    byte byCommand = coeCommand.byData[46];
                                    string stErrorFB = PELTELOR.ElreVia.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(SafetyStrings), "ErrorFB_" + byType.ToString() + "_0x" + byCommand.ToString("X"));
                                    if (stErrorFB != null)
                                        Core.SystemInstances.MessageService.Error(string.Format(SafetyStrings.ErrorDownload, stErrorFB), "ErrorDownload");
                                    else
                                        Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorFBUnknown, "ErrorFBUnknown");
                                    break;
                                case 19:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorConnectionData, "ErrorConnectionData");
                                    break;
                                case 20:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorEnableData, "ErrorEnableData");
                                    break;
                                case 21:
                                    Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorInconsistentData, "ErrorInconsistentData");
                                    break;
                                case 22:
                                    // For this code, byte 45 picks the input, output or length
                                    // message; other values show nothing.
                                    switch (coeCommand.byData[45])
                                    {
                                        case 1:
                                            Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorProcessDataInput, "ErrorProcessDataInput");
                                            break;
                                        case 2:
                                            Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorProcessDataOutput, "ErrorProcessDataOutput");
                                            break;
                                        case 3:
                                            Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorProcessDataLength, "ErrorProcessDataLength");
                                            break;
                                    }                                    
                                    break;

                            }
						}

					}
					if (coeCommand.bySDOCommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITERESPONSE)
					{
						_uiStep++;
					}
					// An SDO error on any other object jumps to step 12: the download machine then
					// re-reads the FA00:3 status, and the upload machine skips to the next
					// subindex or index.
					if (coeCommand.bySDOCommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOERROR)
					{
						//Skip CRC error during write user list
						if (coeCommand.uiIndex == 0xFA00 && coeCommand.bySubIndex == 3)
						{
						}
						else
							_uiStep = 12;
					}
				}
			}
			if (bServiceFail)
			{
				_bError = true;
				FinishDownload();
				_uiStep = 0;
			}
		}

		/// <summary>
		/// Writes the login block at byStartIndex: user name in 16 bytes, the 16-byte MD5 of the
		/// password in the system default encoding, the serial number in 4 little-endian bytes,
		/// then _byUserIndex. Example: start 4 gives name 4 to 19, hash 20 to 35, serial 36 to 39,
		/// index 40.
		/// </summary>
		private void FillLoginData(byte[] byData, byte byStartIndex)
		{
			// Names longer than 16 characters are cut, and each char is cast to one byte, so only
			// its low byte is kept.
			char[] chName = _stUser.Substring(0, _stUser.Length < 16 ? _stUser.Length : 16).ToCharArray();
			for (int i = 0; i < chName.Length; i++)
				byData[byStartIndex + i] = (byte)chName[i];
			System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] byPassword = System.Text.Encoding.Default.GetBytes(_stPassword);
			byte[] byMd5Password = md5.ComputeHash(byPassword);
			for (int i = 0; i < byMd5Password.Length; i++)
				byData[byStartIndex + 16 + i] = byMd5Password[i];

			uint uiValue;
			// A serial number that does not parse as an unsigned integer leaves those four bytes
			// as they were, zero in a fresh buffer.
			if (UInt32.TryParse(_stSerialNumber, out uiValue))
			{
				byData[byStartIndex + 32] = (byte)(uiValue & 0xFF);
				byData[byStartIndex + 33] = (byte)(uiValue >> 8 & 0xFF);
				byData[byStartIndex + 34] = (byte)(uiValue >> 16 & 0xFF);
				byData[byStartIndex + 35] = (byte)(uiValue >> 24 & 0xFF);
			}
			byData[byStartIndex + 36] = _byUserIndex;
		}

		/// <summary>
		/// Computes a CRC built with the FSoE address over all but the last two bytes and stores it
		/// there with the returned byte order swapped. Example: for 64 bytes the CRC covers 0 to 61
		/// and goes to 62 and 63, so it must run after every other byte is set.
		/// </summary>
		private void FillCRC(byte[] byData)
		{
			Crc16Ccitt crc = new Crc16Ccitt(_usEL6900FSoEAddress);
			byte[] byCrc = crc.ComputeChecksumBytes(byData, (ushort)(byData.Length - 2));
			byData[byData.Length - 1] = byCrc[0];
			byData[byData.Length - 2] = byCrc[1];
		}

		/// <summary>
		/// Timer tick of the download machine: even steps send one request and reset the timeout;
		/// CoEServiceFinished moves the step to the next even value when the reply arrives.
		/// </summary>
		private void DownloadProcess(object sender, EventArgs e)
		{
            _uiTimeout++;
            
			try
			{
                byte[] byData, byDataVersion;
                switch (_uiStep)
				{
					case 0:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
						// Reads 0x100A:0; its reply only advances the step.
						coeCommand.uiIndex = 0x100A;
						coeCommand.bySubIndex = 0;
						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
                    case 2:
                        _uiTimeout = 0;
                        _uiStep++;
                        coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
                        coeCommand.uiIndex = 0x2000;
                        coeCommand.bySubIndex = 0;
                        if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
                            _bError = true;
                        break;
					// Step 4 is where login-only and restarted runs begin; it writes the login
					// block with command byte 1 to FA00:1.
					case 4:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITE;
						coeCommand.uiIndex = 0xFA00;
						coeCommand.bySubIndex = 1;
                        coeCommand.uiCompleteDataSize = (ushort)64;
                        coeCommand.byPacketSize = (byte)64;
						coeCommand.uiPacketOffset = 0;
						byData = new byte[64];
						coeCommand.byData = byData;
						byData[0] = 1;
						// Login data starts at offset 4 here, after the command byte and three
						// zero bytes.
						FillLoginData(byData, 4);
						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 6:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
						coeCommand.uiIndex = 0xFA00;
						coeCommand.bySubIndex = 3;
						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 8:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITE;
						coeCommand.uiIndex = 0x2000;
						coeCommand.bySubIndex = 0;
						coeCommand.uiCompleteDataSize = (ushort)64;
						coeCommand.byPacketSize = (byte)64;
						coeCommand.uiPacketOffset = 0;
						byData = new byte[64];
						coeCommand.byData = byData;

						// In the 0x2000:0 block the login data sits at offset 20. Example: a
						// version counter of 5 read at step 2 is written as 6 at bytes 58 and 59,
						// before the CRC is set.
						FillLoginData(byData, 20);
						byDataVersion = BitConverter.GetBytes((Int16)(_usVersionControl+1));
						byDataVersion.CopyTo(byData, 58);

						FillCRC(byData);

						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 10:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITE;
						coeCommand.uiIndex = 0xFA00;
						coeCommand.bySubIndex = 1;
						coeCommand.uiCompleteDataSize = (ushort)64;
						coeCommand.byPacketSize = (byte)64;
						coeCommand.uiPacketOffset = 0;
						byData = new byte[64];
						coeCommand.byData = byData;
						// Command byte 2 at offset 0 selects project deletion; all other actions
						// log in again with 1.
						if (_LoginAction == LoginEnum.DeleteProject)
							byData[0] = 2;
						else
							byData[0] = 1;
						FillLoginData(byData, 4);
						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 12:
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
						coeCommand.uiIndex = 0xFA00;
						coeCommand.bySubIndex = 3;
						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 14:
						if (_LoginAction == LoginEnum.DeleteProject)
						{
							FinishDownload();
							_uiStep = 100;
							break;
						}
                        _uiTimeout = 0;
						_uiStep++;
						coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOWRITE;
						// Sends entries in list order; each entry's own length sets the total
						// size, and the first packet holds at most 255 bytes.
						coeCommand.uiIndex = _liDownData[(int)_uiTransmitCount].usIndex;
						coeCommand.bySubIndex = _liDownData[(int)_uiTransmitCount].bySubIndex;
						coeCommand.byData = _liDownData[(int)_uiTransmitCount].byData;
						coeCommand.uiCompleteDataSize = (ushort)coeCommand.byData.Length;
						coeCommand.byPacketSize = (byte)(coeCommand.byData.Length < 255 ? coeCommand.byData.Length : 255);
						coeCommand.uiPacketOffset = 0;

						// The 0x2000:0 entry also starts the project, so on the first pass the
						// download stops here and ProjectDownloaded asks the user before it is
						// sent.
						if (coeCommand.uiIndex == 0x2000 && coeCommand.bySubIndex == 0)
						{
							if (!_bStart)
							{
								_uiStep = 100;
								FinishDownload();
								break;
							}
							FillLoginData(coeCommand.byData, 20);
							// Byte 1 holds the CRC restore count, bytes 10 and 11 the user
							// version, and bytes 12 to 15 the seconds since the Unix epoch
							// measured from local time.
							coeCommand.byData[1] = _byNumberOfCRCRestore;
							byDataVersion = BitConverter.GetBytes((Int16)(_usVersionControl+1));
							byDataVersion.CopyTo(coeCommand.byData, 58);
							byDataVersion = BitConverter.GetBytes(_usUserVersion);
							byDataVersion.CopyTo(coeCommand.byData, 10);

							DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
							TimeSpan ts = DateTime.Now - dt;
							byDataVersion = BitConverter.GetBytes((uint) Math.Floor(ts.TotalSeconds));
							byDataVersion.CopyTo(coeCommand.byData, 12);

							FillCRC(coeCommand.byData);
						}

						if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
							_bError = true;
						break;
					case 16:
						// Example: with 3 entries, counts 0 and 1 step back to 14 for the next
						// entry, and count 2 ends the download at step 100.
						if (_uiTransmitCount < _liDownData.Count - 1)
						{
							_uiStep -= 2;
							_uiTransmitCount++;
						}
						else
						{
							_uiStep = 100;
							FinishDownload();
						}
						break;
					case 100:
						FinishDownload();
						break;

				}

			}
			catch
			{
			}
			// A missing reply to the login write at step 5 is tolerated: after 100 ticks the
			// machine moves to the status read without an error.
			if (_uiTimeout > 100 && (_uiStep == 5))
			{
				_uiStep++;
				_uiTimeout = 0;
			}
			if (_uiTimeout > 100)
				_bError = true;
			if (_bError)
				FinishDownload();
			if (_uiTimeout > 100)
			{
				Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorTimeout, "ErrorTimeout");
			}
        }
        //download and upload
        private void FinishProcess()
        {
            // Re-enables the host control at the end of the user's own flow or on error; chained
            // intermediate callbacks keep it disabled.
            if (_FinishedCallback == _UserCallback || _bError)
                Control(true);
            // The callback receives the uploaded list wrapped in a HistoryAsyncHandler, and only a
            // run that reached step 100 without error calls it.
            if (_uiStep == 100 && !_bError && _FinishedCallback != null)
            {
                HistoryAsyncHandler handler = new HistoryAsyncHandler(_liUpData);
                _FinishedCallback(handler);
            }
        }
        public void CloseService()
        {
            // Clearing the callback first keeps both finish calls from starting a chained flow
            // while the service closes.
            _FinishedCallback = null;
            FinishDownload();
            FinishUpload();
            _services.CloseService();
        }
        private void FinishDownload()
        {
            _DownloadTimer.Stop();
            // Removing the handler pairs with the one StartDownloadProcess adds on each start;
            // without it, later runs would process each tick more than once.
            _DownloadTimer.Tick -= new EventHandler(DownloadProcess);
            _services.CloseService();
            FinishProcess();
        }

        #region Upload

		/// <summary>
		/// Timer tick of the upload machine: for each index in _liIndexToRead it reads subindex 0,
		/// takes byte 0 of the reply as the highest subindex, then reads subindices 1 up to it and
		/// appends each reply to _liUpData.
		/// </summary>
		private void UploadProcess(object sender, EventArgs e)
        {
            _uiTimeout++;
            switch (_uiStep)
            {
                case 0:
                    _byMaxSubIndex = 0;
                    _bySubIndex = 0;
					_uiTimeout = 0;
                    _uiStep++;
                    coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
                    coeCommand.uiIndex = (ushort)_liIndexToRead[_byReadIndex];
                    coeCommand.bySubIndex = 0;
                    if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
                        _bError = true;
                    break;
                case 1:
                    //wait for response
                    break;
                case 2:
                    if (coeCommand.bySDOCommand == ETCCoERequestResponse.ETCCoESDOCommands.SDOREADRESPONSE)
                    {
                        _byMaxSubIndex = coeCommand.byData[0];
                        // An index whose highest subindex is 0 is skipped by going straight to
                        // step 6.
                        if (_byMaxSubIndex > 0)
                            _uiStep++;
                        else
                            _uiStep = 6;
                    }
                    break;
                case 3:
                    _uiTimeout = 0;
					_uiStep++;
                    _bySubIndex++;
                    coeCommand.bySDOCommand = ETCCoERequestResponse.ETCCoESDOCommands.SDOREAD;
                    coeCommand.uiIndex = (ushort)_liIndexToRead[_byReadIndex];
                    coeCommand.bySubIndex = _bySubIndex;
                    coeCommand.uiCompleteDataSize = 0;
                    if (!_services.SendETCService(ETCOnlineServiceType.CoE, coeCommand, new EtcWriterCallback(this.CoeWriter), new EtcReaderCallback(this.CoeReader), new AsyncCallback(this.CoEServiceFinished)))
                        _bError = true;
                    break;
                case 4:
                    //wait for response
                    break;
                case 5:
                    TwinCATSafetyData data = new TwinCATSafetyData();
                    data.usIndex = coeCommand.uiIndex;
                    data.bySubIndex = coeCommand.bySubIndex;
                    data.byData = coeCommand.byData;
                    _liUpData.Add(data);
                    // Example: a highest subindex of 3 loops through steps 3, 4 and 5 three times,
                    // storing subindices 1, 2 and 3, then moves to step 6.
                    if (_bySubIndex >= _byMaxSubIndex)
                        _uiStep++;
                    else
                        _uiStep -= 2;
                    break;
                case 6:
                    _uiTimeout = 0;
					_byReadIndex++;
                    if (_byReadIndex < _liIndexToRead.Count)
                        _uiStep -= 6;
                    else
                    {
                        _uiStep = 100;
                        FinishUpload();
                    }
                    break;
                case 12:
                    _uiTimeout = 0;
					// Reached through an SDO error on a subindex read: it continues with the next
					// subindex, or with the next index once the last one has failed.
					if (_bySubIndex < _byMaxSubIndex)
                        _uiStep = 3;
                    else
                        _uiStep = 6;
                    break;
            }
            
			if (_uiTimeout > 100)
				_bError = true;
			if (_bError)
				FinishUpload();
			if (_uiTimeout > 100)
			{
				Core.SystemInstances.MessageService.Error(SafetyStrings.ErrorTimeout, "ErrorTimeout");
			}
        }
        private void FinishUpload()
        {
            _UploadTimer.Stop();
            _UploadTimer.Tick -= new EventHandler(UploadProcess);
            _services.CloseService();
            FinishProcess();
        }

		private void EL6900Project_CommandExecuted(object sender, CommandExecutedEventArgs e)
		{
			// A cancelled compare command marks the running flow as failed.
			if (e.CommandGuid == GUIDCOMPAREEL6900 && e.ExcecutionCancelled)
				_bError = true;
		}
		#endregion

		#region Public
        /// <summary>
        /// Runs the generate command into a temporary file, reads the generated entries into
        /// _liDownData, and, when any were read, asks for login and starts the Download flow.
        /// </summary>
        public void StartDownload(IConnectorEditorFrame frame, int nConnectorID, string stUser, byte byUserIndex, ushort usEL6900FSoEAddress, ushort usUserVersion, byte byNumberOfCRCRestore)
        {
            _device = frame.GetAssociatedDeviceObject(false);
            _byUserIndex = byUserIndex;
            string stXmlTempFileName = String.Empty;
            if (_device != null && _device.MetaObject != null)
            {
                IMetaObjectStub mo = Core.SystemInstances.ObjectMgr.GetMetaObjectStub(_device.MetaObject.ProjectHandle, _device.MetaObject.ObjectGuid);
                // Without a safety application no file name is set, so nothing is downloaded and
                // no dialog appears.
                IMetaObject safetyapp = FindSafetyApplication(mo);
                if (null != safetyapp)
                {
                    try
                    {
                        string[] args = new string[3];
                        args[0] = mo.ProjectHandle.ToString();
                        args[1] = safetyapp.ObjectGuid.ToString();
                        // GetTempFileName creates the file; it is deleted before the command runs,
                        // and the parse below only runs if the command has written it again.
                        args[2] = stXmlTempFileName = Path.GetTempFileName();
                        if (File.Exists(stXmlTempFileName))
                            File.Delete(stXmlTempFileName);

                        ((ICommandManager2)Core.SystemInstances.Engine.CommandManager).ExecuteCommand(GUIDGENERATEEL6900, args);
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            _liDownData.Clear();
            _bStart = false;
            _LoginAction = LoginEnum.Download;
            if (!String.IsNullOrEmpty(stXmlTempFileName))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(stXmlTempFileName, FileMode.Open);
                    if (fs != null)
                    {
                        BinaryReader BReader = new BinaryReader(fs);
                        // Each record is subindex, a pad byte, the index, and a fixed data block
                        // of 128 bytes for 0x2040 and 64 bytes for all others; a short final
                        // record, like any read error, cancels the download.
                        while (BReader.PeekChar() != -1)
                        {
                            TwinCATSafetyData data = new TwinCATSafetyData();
                            data.bySubIndex = BReader.ReadByte();
                            BReader.ReadByte();
                            data.usIndex = BReader.ReadUInt16();
                            int byCount = 0;
                            switch (data.usIndex)
                            {
                                case 0x2040:
                                    byCount = 128;
                                    break;
                                default:
                                    byCount = 64;
                                    break;
                            }
                            data.byData = BReader.ReadBytes(byCount);
                            if (data.byData.Length != byCount)
                                throw new EndOfStreamException();
                            _liDownData.Add(data);
                        }
                        BReader.Close();
                    }
                }
                catch
                {
                    _liDownData.Clear();
                    Core.SystemInstances.MessageService.Information(SafetyStrings.DownloadCanceled, "DownloadCanceled");
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
                // The temporary file is removed whether or not parsing succeeded.
                if (File.Exists(stXmlTempFileName))
                    File.Delete(stXmlTempFileName);
                if (_liDownData.Count > 0)
                {
                    _usEL6900FSoEAddress = usEL6900FSoEAddress;
                    _usUserVersion = usUserVersion;
                    _byNumberOfCRCRestore = byNumberOfCRCRestore;
                    _LoginAction = LoginEnum.Download;
                    Login(frame, nConnectorID, stUser, true);
                }
            }
        }
        /// <summary>
        /// Shows the login dialog prefilled with the user and the serial number stored on the
        /// connector, then starts the login run; cancelling marks an error and finishes without
        /// calling the chained callback.
        /// </summary>
        internal void Login(IConnectorEditorFrame frame, int nConnectorID, string stUser, bool bUserReadOnly)
        {
            _device = frame.GetAssociatedDeviceObject(false);
            string stSerialNumber = String.Empty;
            IConnector connector = frame.GetConnector(nConnectorID, false);
            if (connector.HostParameterSet.Contains(ETCConstants.ETC_SERIALOFSLAVE))
                stSerialNumber = connector.HostParameterSet.GetParameter(ETCConstants.ETC_SERIALOFSLAVE).Value; 
            _stUser = stUser;           
            LoginForm dlg = new LoginForm(SafetyStrings.FormLogin);
            dlg.SetFormData(stUser, String.Empty, stSerialNumber, bUserReadOnly);
            DialogResult res = dlg.ShowDialog();
            if (DialogResult.OK == res)
            {
                dlg.GetFormData(out _stUser, out _stPassword, out _stSerialNumber);
                // A serial number changed in the dialog is written back to the connector, fetched
                // again for writing.
                if (stSerialNumber != _stSerialNumber)
                {
                    connector = frame.GetConnector(nConnectorID, true);
                    if (connector != null && connector.HostParameterSet.Contains(ETCConstants.ETC_SERIALOFSLAVE))
                        connector.HostParameterSet.GetParameter(ETCConstants.ETC_SERIALOFSLAVE).Value = _stSerialNumber;
                }
                StartLogin();
            }
            else
            {
                _bError = true;
                FinishProcess();
            }
        }
		internal void StartDownloadProcess()
		{
			// Each call adds a handler; FinishDownload removes it, so every start must end with a
			// finish.
			_DownloadTimer.Interval = 50;
			_DownloadTimer.Tick += new EventHandler(DownloadProcess);
			_DownloadTimer.Enabled = true;
		}
        internal void StartUploadProcess()
        {
            _UploadTimer.Interval = 50;
            _UploadTimer.Tick += new EventHandler(UploadProcess);
            _UploadTimer.Enabled = true;
        }
        internal void StartLogin()
        {
            Control(false);
            // A login-only run starts at step 4, skipping the reads of 0x100A and 0x2000 that only
            // the download and delete paths need.
            if (_LoginAction == LoginEnum.LoginOnly)
            {
                _uiStep = 4;
                _uiTransmitCount = 0;
                StartDownloadProcess();
            }
            else
            {
                _uiStep = 0;
                _uiTransmitCount = 0;
                StartDownloadProcess();
                if (LoginEnum.Download == _LoginAction)
                    _FinishedCallback = this.ProjectDownloaded;
            }
			// The timer ticks on the UI thread, so no tick runs before this reset of the error
			// flag.
			_bError = false;
        }
        /// <summary>
        /// After a login-only run this resumes at step 14 to send _liDownData, then rereads the
        /// user list when done.
        /// </summary>
        private void UserLoginFinished(IAsyncResult result)
        {
            Control(false);
            _uiStep = 14;
            _uiTransmitCount = 0;
            _bError = false;
            _FinishedCallback = this.RereadUserList;
            StartDownloadProcess();
        }
        private void ProjectDownloaded(IAsyncResult result)
        {
            // The downloaded entries are shown as the current data before the start dialog
            // appears.
            _liUpData.Clear();
            _liUpData.AddRange(_liDownData);
            _uiStep = 0;
            ShowUploadData(null);
			if (!_bError)
				StartProject();
        }
        private void ProjectStarted(IAsyncResult result)
        {
			if (this._uiStep == 100)
			{
				Core.SystemInstances.MessageService.Information(SafetyStrings.DownloadSuccessfull, "DownloadSuccessfull");
			}
        }
        /// <summary>
        /// Starts a login-only run from step 4 and chains into UserLoginFinished, which sends the
        /// prepared _liDownData; it expects _LoginAction to be LoginOnly.
        /// </summary>
        internal void StartDownload()
        {
            _bError = false;
            _uiStep = 4;
            _uiTransmitCount = 0;
            _FinishedCallback = this.UserLoginFinished;
            StartDownloadProcess();
            Control(false);
        }
        public void StartUpload(IDeviceObject device)
        {
            Control(false);
            _liUpData.Clear();
            _liIndexToRead.Clear();
            // Indices are read in this order, and _liUpData keeps it.
            _liIndexToRead.Add(0x2040);
            _liIndexToRead.Add(0x2020);
            _liIndexToRead.Add(0x2010);
            _liIndexToRead.Add(0x2030);
            _liIndexToRead.Add(0x2000);
            _byReadIndex = 0;
            _uiStep = 0;
            StartUploadProcess();
            _bError = false;
            _device = device;
            // Setting both callbacks to the same method makes FinishProcess re-enable the control
            // at the end.
            _FinishedCallback = _UserCallback = this.ShowUploadData;
        }
        public void StartDeleteProject(IConnectorEditorFrame frame, int nConnectorID, string stUser, byte byUserIndex, ushort usEL6900FSoEAddress)
        {
            _device = frame.GetAssociatedDeviceObject(false);
            _byUserIndex = byUserIndex;
            _usEL6900FSoEAddress = usEL6900FSoEAddress;
            _LoginAction = LoginEnum.DeleteProject;
            Login(frame, nConnectorID, stUser, true);
        }
        public void StartReadCompleteIndex(IDeviceObject device, System.AsyncCallback UserCallback, List<uint> liIndexToRead)
        {
            // Setting _UserCallback to the caller's callback marks this read as the user's own
            // flow, so the control is re-enabled when it finishes.
            _UserCallback = UserCallback;
            ReadCompleteIndex(device, UserCallback, liIndexToRead);
        }
        internal void ReadCompleteIndex(IDeviceObject device, System.AsyncCallback FinishedCallback, List<uint> liIndexToRead)
        {
            _device = device;
            _FinishedCallback = FinishedCallback;
            _bError = false;
            _liUpData.Clear();
            // The caller's list is used directly and is not copied.
            _liIndexToRead = liIndexToRead;
            _byReadIndex = 0;
            _uiStep = 0;
            StartUploadProcess();
            Control(false);
        }
        internal void Control(bool bEnable)
        {
            _control.Enabled = bEnable;
        }
        internal void ReadUserList(System.AsyncCallback callback)
        {
            List<uint> liIndexToAdd = new List<uint>();
            liIndexToAdd.Add(0x2008);
            // Uses _frame, so AddUser, DeleteUser or ChangePassword must have set it first.
            IDeviceObject device = _frame.GetAssociatedDeviceObject(false);
            ReadCompleteIndex(device, callback, liIndexToAdd);         
        }
        /// <summary>
        /// Writes a 0x2008 user entry: name in bytes 0 to 15, the password's MD5 in bytes 16 to 31,
        /// then the CRC over the rest, so the buffer must be the full entry size.
        /// </summary>
        internal void FillIndex2008(TwinCATSafetyData data, string stUser, string stPassword)
        {
            char[] chName = stUser.Substring(0, stUser.Length < 16 ? stUser.Length : 16).ToCharArray();
            for (int i = 0; i < chName.Length; i++)
                data.byData[i] = (byte)chName[i];
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] byPassword = System.Text.Encoding.Default.GetBytes(stPassword);
            byte[] byMd5Password = md5.ComputeHash(byPassword);
            for (int i = 0; i < byMd5Password.Length; i++)
                data.byData[16 + i] = byMd5Password[i];
            FillCRC(data.byData);
        }
        private void RereadUserList(IAsyncResult result)
        {
            // After a user-list write, the list is read again and passed to the caller;
            // ChangePassword clears _UserCallback, so its run just finishes.
            if (_UserCallback != null)
                ReadUserList(_UserCallback);
            else
            {
                _FinishedCallback = null;
                FinishProcess();
            }
        }
        public void AddUser(IConnectorEditorFrame frame, int nConnectorID, System.AsyncCallback UserChangedCallback, ushort usEL6900FSoEAddress)
        {
            _frame = frame;
            _nConnectorID = nConnectorID;
            _UserCallback = UserChangedCallback;
            _usEL6900FSoEAddress = usEL6900FSoEAddress;
            _byUserIndex = 0;
            // Adding a user reads the current 0x2008 list, logs in as admin, asks for the new
            // user, then writes the edited list.
            ReadUserList(this.AddUserUploadFinished);
        }
        private void AddUserUploadFinished(IAsyncResult result)
        {
            if (result.AsyncState != null)
            {
                _FinishedCallback = this.AddUserLoginFinished;
                _LoginAction = LoginEnum.LoginOnly;
                Login(_frame, _nConnectorID, EtherCATSafetyParameterPage.stAdmin, true);
            }
        }
        private void AddUserLoginFinished(IAsyncResult result)
        {
            Control(false);
            ChangePassword dlg = new ChangePassword(string.Empty, false);
            DialogResult res = dlg.ShowDialog();
            if (DialogResult.OK == res)
            {
                TwinCATSafetyData[] twinCATSafetyArray = new TwinCATSafetyData[_liUpData.Count];
                _liUpData.CopyTo(twinCATSafetyArray);
                _liDownData.Clear();
                // Until subindex 1 is seen, byfound is 0xFF, so byfound + 2 is 257 and every entry
                // passes; uploads list subindex 1 first.
                byte byfound = 0xFF;
                TwinCATSafetyData data2008 = null;
                foreach (TwinCATSafetyData data in twinCATSafetyArray)
                {
                    if (data.usIndex == 0x2008)
                    {
                        if (data.bySubIndex == 1)
                        {
                            // Example: byte 32 of subindex 1 holding 2 becomes 3 with a new CRC,
                            // subindices up to 4 are kept, and subindex 4 receives the new user.
                            byfound = data.byData[32];
                            data.byData[32] = (byte)(byfound + 1);
                            FillCRC(data.byData);
                            _liDownData.Add(data);
                        }
                        else if (data.bySubIndex <= byfound + 2)
                            _liDownData.Add(data);
                        if (data.bySubIndex == byfound + 2)
                            data2008 = data;
                    }
                }
                if (data2008 != null)
                    FillIndex2008(data2008, dlg.GetUser, dlg.GetPassword);
                StartDownload();
            }
            else
            {
                _bError = true;
                FinishProcess();
            }
        }
        public void DeleteUser(IConnectorEditorFrame frame, int nConnectorID, System.AsyncCallback UserChangedCallback, ushort usEL6900FSoEAddress, byte byIndexToDelete)
        {
            _frame = frame;
            _nConnectorID = nConnectorID;
            _UserCallback = UserChangedCallback;
            _usEL6900FSoEAddress = usEL6900FSoEAddress;
            // Stored one lower, so the entry skipped below is subindex byIndexToDelete + 1.
            _byIndexToDelete = (byte)(byIndexToDelete - 1);
            _byUserIndex = 0;
            ReadUserList(this.DeleteUserUploadFinished);
        }
        private void DeleteUserUploadFinished(IAsyncResult result)
        {
            if (result.AsyncState != null)
            {
                _FinishedCallback = this.DeleteUserLoginFinished;
                _LoginAction = LoginEnum.LoginOnly;
                Login(_frame, _nConnectorID, EtherCATSafetyParameterPage.stAdmin, true);
            }
        }

        private void DeleteUserLoginFinished(IAsyncResult result)
        {
            TwinCATSafetyData[] twinCATSafetyArray = new TwinCATSafetyData[_liUpData.Count];
            _liUpData.CopyTo(twinCATSafetyArray);
            _liDownData.Clear();
            byte byStart = 2;
            foreach (TwinCATSafetyData data in twinCATSafetyArray)
            {
                if (data.usIndex == 0x2008)
                {
                    if (data.bySubIndex == 1)
                    {
                        // Example: deleting with byIndexToDelete 2 skips subindex 3, renumbers 2,
                        // 4 and 5 as 2, 3 and 4, decrements byte 32 of subindex 1, and writes a
                        // zeroed entry at 5.
                        data.byData[32] = (byte)(data.byData[32] - 1);
                        FillCRC(data.byData);
                        _liDownData.Add(data);
                    }
                    else if (data.bySubIndex != _byIndexToDelete + 2)
                    {
                        data.bySubIndex = byStart++;
                        FillCRC(data.byData);
                        _liDownData.Add(data);
                    }
                }
            }
            // A zeroed entry with a fresh CRC fills the subindex freed at the end of the list.
            TwinCATSafetyData data2008 = new TwinCATSafetyData();
            data2008.bySubIndex = byStart;
            data2008.usIndex = 0x2008;
            data2008.byData = new byte[64];
            FillCRC(data2008.byData);
            _liDownData.Add(data2008);
            StartDownload();           
        }
        public void ChangePassword(IConnectorEditorFrame frame, int nConnectorID, ushort usEL6900FSoEAddress, string stUser, byte byIndex)
        {
            _frame = frame;
            _nConnectorID = nConnectorID;
            _UserCallback = null;
            _usEL6900FSoEAddress = usEL6900FSoEAddress;
            _stUser = stUser;
            _byIndexPasswordToChange = byIndex;
            _FinishedCallback = this.ChangePasswordLoginFinished;
            _LoginAction = LoginEnum.LoginOnly;
            // Logging in with the index of the user being changed; ChangePasswordLoginFinished
            // then writes only subindex byIndex + 1.
            _byUserIndex = byIndex;
            Login(_frame, _nConnectorID, _stUser, true);
        }
        private void ChangePasswordLoginFinished(IAsyncResult result)
        {
            ChangePassword dlg = new ChangePassword(_stUser, true);
            DialogResult res = dlg.ShowDialog();
            if (DialogResult.OK == res)
            {
                TwinCATSafetyData data2008 = new TwinCATSafetyData();
                data2008.usIndex = 0x2008;
                data2008.bySubIndex = (byte)(_byIndexPasswordToChange + 1);
                data2008.byData = new byte[64];
                FillIndex2008(data2008, dlg.GetUser, dlg.GetPassword);
                _liDownData.Clear();
                _liDownData.Add(data2008);
                StartDownload();
            }
            else
            {
                _bError = true;
                FinishProcess();
            }
        }
        #endregion

    }
}
