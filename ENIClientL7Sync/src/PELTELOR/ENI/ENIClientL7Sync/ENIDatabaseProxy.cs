/*
 * Wraps a remote object-database protocol in one blocking method per server command, such as
 * listing folders, fetching and storing object data, check-out and check-in, versions,
 * permissions, users and object types. Each public method builds an ENIService whose request
 * parameter is named after the command, fills in named string, bool or blob members, and hands it
 * to Login_Send_Logout. That helper logs in on demand, sends, turns any non-success reply into an
 * exception, and logs out again unless a compound action is open.
 * BeginCompoundAction/EndCompoundAction keep a depth counter, so a run of calls can share one
 * login. The nested Listener records communication errors into _lastException, which each send
 * checks, and forwards byte counts to the DataSent and DataReceived events.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Text;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Drawing;
using PELTELOR.ENI.ENIClient;

namespace PELTELOR.ENI.ENIClientL7Sync
{
	public class ENIDatabaseProxy
	{
		/// <summary>
		/// Credentials are kept for the lifetime of the proxy because every call may need a fresh
		/// login, including the automatic re-login in Login_Send_Logout.
		/// </summary>
		private string _stUser;
		private string _stPassword;
		/// <summary>
		/// The one connection used by every command; host, port and timeout are read back from it
		/// rather than stored here.
		/// </summary>
		private ENISession _session;
		/// <summary>
		/// Written by Listener.OnCommunicationError during Login or Send, cleared at the start of
		/// each Login_Send_Logout and rethrown right after the session call that set it.
		/// </summary>
		private Exception _lastException;
		/// <summary>
		/// Number of open BeginCompoundAction calls; while above zero, Login_Send_Logout leaves the
		/// session logged in between commands.
		/// </summary>
		private int _nCompoundActionDepth;
		/// <summary>
		/// Local cache of object type descriptions, refreshed only by UpdateObjectTypes.
		/// </summary>
		private ENIObjectTypes _objectTypes = new ENIObjectTypes();

		#region Constructors, Destructors.

			/// <summary>
			/// Convenience overload that passes 10000 as the session timeout.
			/// </summary>
			public ENIDatabaseProxy(
				string stHost,
				int nPort,
				string stUser,
				string stPassword) : this(stHost, nPort, stUser, stPassword, 10000)
			{
			}

			/// <summary>
			/// Only stores the credentials and creates the session; no login happens until the
			/// first command is sent.
			/// </summary>
			public ENIDatabaseProxy(
				string stHost,
				int nPort,
				string stUser,
				string stPassword,
				int nTimeout)
			{
				this._stUser = stUser;
				this._stPassword = stPassword;
				// The Listener gets a back reference to this proxy so session callbacks can set
				// _lastException and raise this proxy's events.
				this._session = new ENISession(stHost, nPort, nTimeout, new Listener(this));
			}

			/// <summary>
			/// Releases the session; the proxy has no other resources of its own.
			/// </summary>
			public void Dispose()
			{
				if(this._session != null)
				{
					this._session.Dispose();
				}
			}

		#endregion
		#region Properties.

			public string Host
			{
				get
				{
					return this._session.Host;
				}
			}

			public int Port
			{
				get
				{
					return this._session.Port;
				}
			}

			public string User
			{
				get
				{
					return this._stUser;
				}
			}

			public int Timeout
			{
				get
				{
					return this._session.Timeout;
				}
			}

		#endregion
		#region Methods.

			/// <summary>
			/// Lists objects and folders under stRootPath, and returns one ENIObjectInfo per
			/// "object-info" member of the reply in reply order, or an empty array if there are
			/// none.
			/// </summary>
			public ENIObjectInfo[] Dir(
				string stRootPath,
				bool bRecursive,
				bool bFoldersOnly,
				bool bNoChangeDate)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_DIR,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_DIR);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_ROOTPATH, stRootPath);
				Common.AddBoolParam(param, ENIDatabaseProxy.ENIPARAM_RECURSIVE, bRecursive);
				Common.AddBoolParam(param, ENIDatabaseProxy.ENIPARAM_FOLDERSONLY, bFoldersOnly);
				Common.AddBoolParam(param, ENIDatabaseProxy.ENIPARAM_NOCHANGEDATE, bNoChangeDate);
				service.RequestParam = param;

				this.Login_Send_Logout(service);

				ArrayList list = new ArrayList();

				// Members with other names and null members are skipped, so the result can be
				// shorter than StructMemberCount.
				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam paramMember = service.ResponseParam.GetStructMember(n);

					if(paramMember != null)
					{
						if(String.Compare(paramMember.Name, ENIDatabaseProxy.ENIPARAM_OBJECTINFO, true) == 0)
						{
							ENIObjectInfo oi = ENIDatabaseProxy.ExtractObjectInfo(paramMember);

							// Only checked in debug builds; ExtractObjectInfo throws on bad data
							// rather than returning null.
							Debug.Assert(oi != null);

							list.Add(oi);
						}
					}
				}

				ENIObjectInfo[] objectInfos = new ENIObjectInfo[list.Count];
				list.CopyTo(objectInfos);

				return objectInfos;
			}

			/// <summary>
			/// Forwards with no version, so the server picks the version it returns by default.
			/// </summary>
			[Obsolete("Please use GetObject(ENIObjectId, List<byte[]>, out ENIObjectInfo) instead. Less memory overhead with the new method.")]
			public byte[] GetObject(
				ENIObjectId objectId,
				byte[] existingData,
				out ENIObjectInfo objectInfo)
			{
				return this.GetObject(objectId, existingData, null, out objectInfo);
			}

			#pragma warning disable 612, 618
			[Obsolete("Please use GetObject(ENIObjectId, List<byte[]>, ENIVersion, out ENIObjectInfo) instead. Less memory overhead with the new method.")]
			public byte[] GetObject(
				ENIObjectId objectId,
				byte[] existingData,
				ENIVersion version,
				out ENIObjectInfo objectInfo)
			{
				// A null existingData becomes an empty list, which suppresses the checksum in the
				// chunked overload.
				List<byte[]> existingDataChunks = new List<byte[]>();
				if(existingData != null)
				{
					existingDataChunks.Add(existingData);
				}

				List<byte[]> objectDataChunks = this.GetObject(objectId, existingDataChunks, version, out objectInfo);

				// Joins the chunks in order into one array; for chunks of 3 and 5 bytes the result
				// is 8 bytes long.
				using(MemoryStream objData = new MemoryStream())
				{
					foreach(byte[] objDataChunk in objectDataChunks)
					{
						objData.Write(objDataChunk, 0, objDataChunk.Length);
					}

					return objData.ToArray();
				}
			}
			#pragma warning restore 612, 618

			/// <summary>
			/// Forwards with no version; see the four-argument overload for the checksum handling.
			/// </summary>
			public List<byte[]> GetObject(
				ENIObjectId objectId,
				List<byte[]> existingDataChunks,
				out ENIObjectInfo objectInfo)
			{
				return this.GetObject(objectId, existingDataChunks, null, out objectInfo);
			}

			/// <summary>
			/// Fetches an object's data as a list of chunks and fills objectInfo from the reply;
			/// existingDataChunks, when not empty, are hashed and the hash is sent with the
			/// request.
			/// </summary>
			public List<byte[]> GetObject(
				ENIObjectId objectId,
				List<byte[]> existingDataChunks,
				ENIVersion version,
				out ENIObjectInfo objectInfo)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				// An ENIVersion carries its own parameter name, so different kinds of version
				// selector can travel under different names.
				if(version != null)
				{
					Common.AddStringParam(param, version.ParamName, version.Value);
				}

				// The checksum is only computed when at least one local chunk exists; a null or
				// empty list sends no checksum.
				if(existingDataChunks != null && existingDataChunks.Count > 0)
				{
					MD5 md5 = MD5.Create();
					md5.Initialize();

					// All chunks except the last feed TransformBlock and the last one closes the
					// hash, so the MD5 covers the chunks joined in order; with three chunks,
					// chunks 0 and 1 go through TransformBlock and chunk 2 through
					// TransformFinalBlock.
					for(int n = 0 ; n < existingDataChunks.Count - 1 ; n++)
					{
						md5.TransformBlock(existingDataChunks[n], 0, existingDataChunks[n].Length, null, 0);
					}

					md5.TransformFinalBlock(existingDataChunks[existingDataChunks.Count - 1], 0, existingDataChunks[existingDataChunks.Count - 1].Length);
					byte[] existingChksum = md5.Hash;

					// Each of the 16 hash bytes becomes two uppercase hex digits, and the string
					// is lowercased afterwards, for example byte 0x0A gives "0a" and the whole
					// checksum is 32 characters.
					StringBuilder s = new StringBuilder();
					foreach(byte b in existingChksum)
					{
						s.AppendFormat("{0:X2}", b);
					}

					Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_CHECKSUM, s.ToString().ToLower());
				}

				service.RequestParam = param;

				this.Login_Send_Logout(service);
				// objectInfo is set before the data check, so it is filled even when the local
				// chunks are handed back.
				objectInfo = ENIDatabaseProxy.ExtractObjectInfo(service.ResponseParam);

				// When a checksum was sent and the reply holds no data, no chunks, or an empty
				// first chunk, the caller's own list is returned unchanged as the result.
				if(existingDataChunks != null && existingDataChunks.Count > 0)
				{
					if(service.ResponseDataChunks == null || service.ResponseDataChunks.Count == 0 || service.ResponseDataChunks[0].Length == 0)
					{
						return existingDataChunks;
					}
				}

				return service.ResponseDataChunks;
			}

			/// <summary>
			/// Forwards with no version.
			/// </summary>
			public ENIObjectInfo GetObjectInfo(ENIObjectId objectId)
			{
				return this.GetObjectInfo(objectId, null);
			}

			/// <summary>
			/// Reads object metadata only, without data; the reply parameter itself is the
			/// object-info struct parsed by ExtractObjectInfo.
			/// </summary>
			public ENIObjectInfo GetObjectInfo(
				ENIObjectId objectId,
				ENIVersion version)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBJECTINFO,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECTINFO);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				if(version != null)
				{
					Common.AddStringParam(param, version.ParamName, version.Value);
				}
				service.RequestParam = param;

				this.Login_Send_Logout(service);
				ENIObjectInfo objectInfo = ENIDatabaseProxy.ExtractObjectInfo(service.ResponseParam);

				return objectInfo;
			}

			/// <summary>
			/// Fills each entry of dataArray with either an ENIObjectInfo or an exception through
			/// SetResult, sending up to 64 lookups per request inside one compound action so one
			/// login serves all batches.
			/// </summary>
			public void GetObjectInfoMulti(
				ENIGetObjectInfoData[] dataArray,
				MultiOperationProgressCallback progressCallback,
				object progressCallbackData)
			{
				if(dataArray == null)
				{
					throw new ArgumentNullException("dataArray");
				}

				try
				{
					// Opening the compound action inside the try means the finally always closes
					// it, including after the fallback path or a rethrow.
					this.BeginCompoundAction();

					if(progressCallback != null)
					{
						// An initial callback with zero counts lets the caller show a progress
						// total before anything is sent.
						progressCallback(0, 0, dataArray.Length, progressCallbackData);
					}

					// Batch count is Length / 64 + 1; for 130 entries that is 3 batches covering
					// indices 0-63, 64-127 and 128-129.
					for(int i = 0 ; i < dataArray.Length / ENIDatabaseProxy.GETOBJECTINFOMULTI_OBJECTSATONCE + 1 ; i++)
					{
						ENIService service = new ENIService(
							ENIDatabaseProxy.ENICMD_GETOBJECTINFOMULTI,
							true,
							this._session.DataCompressionSupported);
						ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECTINFOMULTI);

						for(int j = 0 ; j < ENIDatabaseProxy.GETOBJECTINFOMULTI_OBJECTSATONCE ; j++)
						{
							int nIndex = (i * ENIDatabaseProxy.GETOBJECTINFOMULTI_OBJECTSATONCE) + j;

							// The last batch may be partly filled, so indices past the array end
							// are skipped.
							if(nIndex < dataArray.Length)
							{
								ENIGetObjectInfoData data = dataArray[nIndex];

								if(data == null)
								{
									throw new ArgumentNullException("dataArray");
								}

								// Each batch member has the same shape as a single get-object-info
								// request.
								ENIParam paramMember = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECTINFO);
								Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, data.ObjectId.Path);
								Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, data.ObjectId.Type);
								if(data.Version != null)
								{
									Common.AddStringParam(paramMember, data.Version.ParamName, data.Version.Value);
								}
								param.AddStructMember(paramMember);
							}
						}

						service.RequestParam = param;

						this.Login_Send_Logout(service);

						// Reply member n is matched to dataArray[i * 64 + n], so this relies on
						// the reply listing results in request order; members named neither
						// "object-info" nor "error" leave their entry unset.
						for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
						{
							int nIndex = (i * ENIDatabaseProxy.GETOBJECTINFOMULTI_OBJECTSATONCE) + n;
							ENIParam resultParam = service.ResponseParam.GetStructMember(n);

							if(String.Compare(resultParam.Name, ENIDatabaseProxy.ENIPARAM_OBJECTINFO, true) == 0)
							{
								dataArray[nIndex].SetResult(ENIDatabaseProxy.ExtractObjectInfo(resultParam));
							}
							else if(String.Compare(resultParam.Name, "error", true) == 0)
							{
								#pragma warning disable 612, 618
								// A per-object error is stored in that entry instead of being
								// thrown, so one failing object does not stop the others.
								dataArray[nIndex].SetResult(ENIDatabaseException.Create(resultParam, this));
								#pragma warning restore 612, 618
							}
						}

						if(progressCallback != null)
						{
							// Arguments are the count in this batch, the running total, and the
							// overall total; for the third batch of 130 entries that is 2, 130,
							// 130.
							progressCallback(
								service.ResponseParam.StructMemberCount,
								(i * ENIDatabaseProxy.GETOBJECTINFOMULTI_OBJECTSATONCE)
									+ service.ResponseParam.StructMemberCount,
								dataArray.Length,
								progressCallbackData);
						}
					}
				}
				catch(ENIDatabaseException e)
				{
					// On this error code every entry is looked up again one at a time with
					// GetObjectInfo, including entries already filled by earlier batches.
					if(e.ErrorCode == 16390)  // Parameter error (probably no support for "get-object-info-multi")
					{
						int n = 0;

						foreach(ENIGetObjectInfoData data in dataArray)
						{
							if(data == null)
							{
								throw new ArgumentNullException("dataArray");
							}

							try
							{
								// Still inside the compound action, so these single calls reuse
								// the current login.
								ENIObjectInfo objectInfo = this.GetObjectInfo(data.ObjectId, data.Version);
								data.SetResult(objectInfo);

								if(progressCallback != null)
								{
									progressCallback(1, ++n, dataArray.Length, progressCallbackData);
								}
							}
							catch(Exception ex)
							{
								// Any failure of a single lookup is stored on its entry and the
								// loop continues.
								data.SetResult(ex);
							}
						}
					}
					else
					{
						// Other database errors propagate, after the finally block has ended the
						// compound action.
						throw;
					}
				}
				finally
				{
					this.EndCompoundAction();
				}
			}

			/// <summary>
			/// Returns the version list of an object and its current metadata through objectInfo;
			/// the reply must contain an "object-info" member, otherwise ENIProtocolException is
			/// thrown.
			/// </summary>
			public ENIVersionInfo[] GetObjectHistory(ENIObjectId objectId, out ENIObjectInfo objectInfo)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBJECTHISTORY,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECTHISTORY);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				service.RequestParam = param;

				this.Login_Send_Logout(service);

				ArrayList versionList = new ArrayList();
				// Starts null so a reply without "object-info" is detected after the loop; if
				// several are present the last one wins.
				objectInfo = null;

				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam versionParam = service.ResponseParam.GetStructMember(n);

					// Members named neither "object-info" nor "version" are skipped.
					if(String.Compare(versionParam.Name, ENIDatabaseProxy.ENIPARAM_OBJECTINFO, true) == 0)
					{
						objectInfo = ENIDatabaseProxy.ExtractObjectInfo(versionParam);
					}
					else if(String.Compare(versionParam.Name, ENIDatabaseProxy.ENIPARAM_VERSION, true) == 0)
					{
						ENIVersionInfo versionInfo = new ENIVersionInfo();
						// Each "version" member is a struct that itself holds a "version" field
						// with the version string, read here by the same name.
						versionInfo.SetVersion(Common.GetStringParam(versionParam, ENIDatabaseProxy.ENIPARAM_VERSION));
						versionInfo.SetLabel(Common.GetStringParam(versionParam, ENIDatabaseProxy.ENIPARAM_LABEL));
						versionInfo.SetDate(Common.GetTimeParam(versionParam, ENIDatabaseProxy.ENIPARAM_DATE));
						versionInfo.SetComment(Common.GetStringParam(versionParam, ENIDatabaseProxy.ENIPARAM_COMMENT));
						versionInfo.SetAction(Common.GetStringParam(versionParam, ENIDatabaseProxy.ENIPARAM_ACTION));
						versionInfo.SetUser(Common.GetStringParam(versionParam, ENIDatabaseProxy.ENIPARAM_USERNAME));
						versionInfo.SetPinned(Common.GetBoolParam(versionParam, ENIDatabaseProxy.ENIPARAM_PINNED));
						versionList.Add(versionInfo);
					}
				}

				if(objectInfo == null)
				{
					throw new ENIProtocolException("'object-info' not present in object history");
				}

				ENIVersionInfo[] versions = new ENIVersionInfo[versionList.Count];
				versionList.CopyTo(versions);

				return versions;
			}

			/// <summary>
			/// Asks the server to check out the object with the given comment; there is no result
			/// beyond the absence of an exception.
			/// </summary>
			public void CheckOutObject(
				ENIObjectId objectId,
				string stComment)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_CHECKOUTOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_CHECKOUTOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_COMMENT, stComment);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Wraps the single array in a one-element list and forwards to the chunked overload.
			/// </summary>
			[Obsolete("Please use CheckInObject(ENIObjectId, string, List<byte[]>) instead. Less memory overhead with the new method.")]
			public void CheckInObject(
				ENIObjectId objectId,
				string stComment,
				byte[] objectData)
			{
				List<byte[]> objectDataChunks = new List<byte[]>();
				objectDataChunks.Add(objectData);

				CheckInObject(objectId, stComment, objectDataChunks);
			}

			/// <summary>
			/// Uploads new object data as chunks together with a check-in comment.
			/// </summary>
			public void CheckInObject(
				ENIObjectId objectId,
				string stComment,
				List<byte[]> objectDataChunks)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				if(objectDataChunks == null)
				{
					throw new ArgumentNullException("objectDataChunks");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_CHECKINOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_CHECKINOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_COMMENT, stComment);
				service.RequestParam = param;
				// Data chunks travel beside the parameter struct rather than inside it.
				service.RequestDataChunks = objectDataChunks;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Reverts a check-out; only path and type are sent.
			/// </summary>
			public void UndoCheckOutObject(ENIObjectId objectId)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_UNDOCHECKOUTOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_UNDOCHECKOUTOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Folder commands take a plain path string and are not checked for null here.
			/// </summary>
			public void DeleteFolder(string stFolder)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_DELETEFOLDER,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_DELETEFOLDER);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_FOLDERPATH, stFolder);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Deletes one object addressed by path and type.
			/// </summary>
			public void DeleteObject(ENIObjectId objectId)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_DELETEOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_DELETEOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Creates a folder at the given path.
			/// </summary>
			public void CreateFolder(string stFolder)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_CREATEFOLDER,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_CREATEFOLDER);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_FOLDERPATH, stFolder);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Wraps the single array in a one-element list and forwards to the chunked overload.
			/// </summary>
			[Obsolete("Please use CreateObject(ENIObjectId, bool, List<byte[]>) instead. Less memory overhead with the new method.")]
			public void CreateObject(
				ENIObjectId objectId,
				bool bDoNotTrackHistory,
				byte[] objectData)
			{
				List<byte[]> objectDataChunks = new List<byte[]>();
				objectDataChunks.Add(objectData);

				CreateObject(objectId, bDoNotTrackHistory, objectDataChunks);
			}

			/// <summary>
			/// Creates a new object with initial data; bDoNotTrackHistory is sent as the
			/// "no-history" flag.
			/// </summary>
			public void CreateObject(
				ENIObjectId objectId,
				bool bDoNotTrackHistory,
				List<byte[]> objectDataChunks)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				if(objectDataChunks == null)
				{
					throw new ArgumentNullException("objectDataChunks");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_CREATEOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_CREATEOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				Common.AddBoolParam(param, ENIDatabaseProxy.ENIPARAM_NOHISTORY, bDoNotTrackHistory);
				service.RequestParam = param;
				service.RequestDataChunks = objectDataChunks;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Moves or renames an object; source and destination are each sent as a path and type
			/// pair.
			/// </summary>
			public void MoveObject(
				ENIObjectId sourceObjectId,
				ENIObjectId destinationObjectId)
			{
				if(sourceObjectId == null)
				{
					throw new ArgumentNullException("sourceObjectId");
				}

				if(destinationObjectId == null)
				{
					throw new ArgumentNullException("destinationObjectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_MOVEOBJECT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_MOVEOBJECT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_SOURCEPATH, sourceObjectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_SOURCETYPE, sourceObjectId.Type);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_DESTPATH, destinationObjectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_DESTTYPE, destinationObjectId.Type);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Moves or renames a folder; only paths are sent, with no type.
			/// </summary>
			public void MoveFolder(string stSourcePath, string stDestinationPath)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_MOVEFOLDER,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_MOVEFOLDER);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_SOURCEPATH, stSourcePath);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_DESTPATH, stDestinationPath);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Attaches a label and comment to a folder.
			/// </summary>
			public void SetFolderLabel(
				string stFolder,
				string stLabel,
				string stComment)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_SETFOLDERLABEL,
					true,
					this._session.DataCompressionSupported);

				ENIParam param  = new ENIParam(ENIDatabaseProxy.ENICMD_SETFOLDERLABEL);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_FOLDERPATH, stFolder);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_LABEL, stLabel);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_COMMENT, stComment);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Changes the comment of one stored version; both objectId and version are required.
			/// </summary>
			public void SetVersionComment(
				ENIObjectId objectId,
				ENIVersion version,
				string stComment)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				if(version == null)
				{
					throw new ArgumentNullException("version");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_SETVERSIONCOMMENT,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_SETVERSIONCOMMENT);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				Common.AddStringParam(param, version.ParamName, version.Value);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_COMMENT, stComment);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Resets the object to the given version; both objectId and version are required.
			/// </summary>
			public void ResetVersion(ENIObjectId objectId, ENIVersion version)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				if(version == null)
				{
					throw new ArgumentNullException("version");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_RESETVERSION,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_RESETVERSION);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				Common.AddStringParam(param, version.ParamName, version.Value);
				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Replaces the set of watched items sent to the server with one "item" member per
			/// entry; folders are sent by folder path only, objects by path and type.
			/// </summary>
			public void PutObserverObjects(ENIObjectId[] objectIds)
			{
				if(objectIds == null)
				{
					throw new ArgumentNullException("objectIds");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_PUTOBSERVEROBJECTS,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_PUTOBSERVEROBJECTS);

				foreach(ENIObjectId objectId in objectIds)
				{
					ENIParam paramMember = new ENIParam(ENIDatabaseProxy.ENIPARAM_ITEM);

					// A null entry in objectIds throws NullReferenceException here rather than
					// ArgumentNullException.
					if(objectId.Folder)
					{
						Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_FOLDERPATH, objectId.Path);
					}
					else
					{
						Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
						Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
					}

					param.AddStructMember(paramMember);
				}

				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Returns two parallel arrays, so objectInfos[k] and states[k] describe the same
			/// watched item; only "item" members of the reply are used.
			/// </summary>
			public void GetObserverObjects(
				out ENIObjectInfo[] objectInfos,
				out ENIObserverObjectState[] states)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBSERVEROBJECTS,
					true,
					this._session.DataCompressionSupported);

				this.Login_Send_Logout(service);

				ArrayList listeObjectInfos = new ArrayList();
				ArrayList listeStates = new ArrayList();

				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam param = service.ResponseParam.GetStructMember(n);

					if(String.Compare(param.Name, ENIDatabaseProxy.ENIPARAM_ITEM, true) == 0)
					{
						ENIObjectInfo objectInfo = ENIDatabaseProxy.ExtractObjectInfo(param);

						bool bHasChanges;
						// The integer "change" value is cast straight to ENIObserverObjectState,
						// so it has to match that enum's numbering.
						int nChanges = Common.GetIntParam(param, ENIDatabaseProxy.ENIPARAM_CHANGE, out bHasChanges);

						if(!bHasChanges)
						{
							throw new ENIProtocolException("'change' is missing in observer object result");
						}

						listeObjectInfos.Add(objectInfo);
						listeStates.Add((ENIObserverObjectState)nChanges);
					}
				}

				objectInfos = new ENIObjectInfo[listeObjectInfos.Count];
				listeObjectInfos.CopyTo(objectInfos);

				states = new ENIObserverObjectState[listeStates.Count];
				listeStates.CopyTo(states);
			}

			/// <summary>
			/// Builds a permission map with one entry per member of the reply, keyed by the
			/// member's name.
			/// </summary>
			public ENIPermissionMap GetPermissions(ENIObjectId objectId)
			{
				if(objectId == null)
				{
					throw new ArgumentNullException("objectId");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETPERMISSIONS,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETPERMISSIONS);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTPATH, objectId.Path);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_OBJECTTYPE, objectId.Type);
				service.RequestParam = param;

				this.Login_Send_Logout(service);

				ENIPermissionMap map = new ENIPermissionMap();

				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam param2 = service.ResponseParam.GetStructMember(n);
					bool bHasAllowed;
					// The value is looked up by name on the whole reply, not read from the member
					// itself; any non-zero integer counts as allowed.
					bool bAllowed = (Common.GetIntParam(service.ResponseParam, param2.Name, out bHasAllowed) != 0);

					if(!bHasAllowed)
					{
						throw new ENIProtocolException("Permission data is missing");
					}

					map.SetAllowed(param2.Name, bAllowed);
				}

				return map;
			}

			/// <summary>
			/// Lists users known to the server; the member name sets the user kind, and members
			/// with other names are skipped.
			/// </summary>
			public ENIUserInfo[] GetUsers()
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETUSERS,
					true,
					this._session.DataCompressionSupported);

				this.Login_Send_Logout(service);

				ArrayList userInfos = new ArrayList();

				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam userParam = service.ResponseParam.GetStructMember(n);
					ENIUserInfo userInfo = new ENIUserInfo();

					if(String.Compare(userParam.Name, ENIDatabaseProxy.ENIPARAM_USER, true) == 0)
					{
						userInfo.SetType(ENIUserInfo.UserType.Login);
					}
					else if(String.Compare(userParam.Name, ENIDatabaseProxy.ENIPARAM_ANONYMOUSUSER, true) == 0)
					{
						userInfo.SetType(ENIUserInfo.UserType.Anonymous);
					}
					else if(String.Compare(userParam.Name, ENIDatabaseProxy.ENIPARAM_WEBUSER, true) == 0)
					{
						userInfo.SetType(ENIUserInfo.UserType.Browse);
					}
					else
					{
						continue;
					}

					userInfo.SetIPAddress(Common.GetStringParam(userParam, ENIDatabaseProxy.ENIPARAM_IPADDRESS));
					userInfo.SetName(Common.GetStringParam(userParam, ENIDatabaseProxy.ENIPARAM_NAME));
					userInfo.SetFullName(Common.GetStringParam(userParam, ENIDatabaseProxy.ENIPARAM_FULLNAME));
					userInfo.SetDescription(Common.GetStringParam(userParam, ENIDatabaseProxy.ENIPARAM_DESCRIPTION));
					userInfo.SetActive(Common.GetBoolParam(userParam, ENIDatabaseProxy.ENIPARAM_ACTIVE));
					userInfo.SetLoggedIn(Common.GetBoolParam(userParam, ENIDatabaseProxy.ENIPARAM_LOGGEDIN));

					// A user's groups come from nested "group" members; other nested members are
					// ignored.
					for(int m = 0 ; m < userParam.StructMemberCount ; m++)
					{
						ENIParam groupParam = userParam.GetStructMember(m);

						if(String.Compare(groupParam.Name, ENIDatabaseProxy.ENIPARAM_GROUP, true) == 0)
						{
							string stGroup;
							groupParam.GetStringValue(out stGroup);
							userInfo.AddGroup(stGroup);
						}
					}

					userInfos.Add(userInfo);
				}

				ENIUserInfo[] users = new ENIUserInfo[userInfos.Count];
				userInfos.CopyTo(users);

				return users;
			}

			/// <summary>
			/// Returns the cached type list, which stays in whatever state the last
			/// UpdateObjectTypes left it.
			/// </summary>
			public ENIObjectTypes ObjectTypes
			{
				get
				{
					return this._objectTypes;
				}
			}

			/// <summary>
			/// Refreshes the cache with one get-object-type-list call and then one get-object-type
			/// call per type; unless a compound action is open, each of these calls logs in and out
			/// on its own.
			/// </summary>
			public void UpdateObjectTypes()
			{
				string[] typeStrings = this.GetObjectTypeList();
				Debug.Assert(typeStrings != null);

				ArrayList listTypes = new ArrayList();

				foreach(string stType in typeStrings)
				{
					ENIObjectType type = this.GetObjectType(stType);
					Debug.Assert(type != null);

					listTypes.Add(type);
				}

				ENIObjectType[] types = new ENIObjectType[listTypes.Count];
				listTypes.CopyTo(types);

				// The cache is only updated after all types have been fetched, so a failure part
				// way leaves the previous contents in place.
				this._objectTypes.Update(types);
			}

			/// <summary>
			/// Sends a batch of type descriptions in one request; every entry needs non-null Type,
			/// Extension, Description and Icon, and the first entry that fails stops the call
			/// before anything is sent.
			/// </summary>
			public void RegisterObjectTypes(ENIObjectType[] objectTypes)
			{
				if(objectTypes == null)
				{
					throw new ArgumentNullException("objectTypes");
				}

				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_REGISTEROBJECTTYPES,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_REGISTEROBJECTTYPES);

				foreach(ENIObjectType objectType in objectTypes)
				{
					if(objectType.Type == null)
					{
						throw new ArgumentException("One object type's Type member is null");
					}

					if(objectType.Extension == null)
					{
						throw new ArgumentException("One object type's Extension member is null");
					}

					if(objectType.Description == null)
					{
						throw new ArgumentException("One object type's Description member is null");
					}

					if(objectType.Icon == null)
					{
						throw new ArgumentException("One object type's Icon member is null");
					}

					ENIParam paramMember = new ENIParam(ENIDatabaseProxy.ENIPARAM_OBJECTTYPE);

					// The type identifier is sent under "guid" and the extension under
					// "extension-list", while GetObjectType reads the extension back from
					// "extension".
					Common.AddStringParam(paramMember, ENIDatabaseProxy.ENIPARAM_GUID, objectType.Type);
					Common.AddStringParam(
						paramMember,
						ENIDatabaseProxy.ENIPARAM_EXTENSIONLIST,
						objectType.Extension);
					Common.AddStringParam(
						paramMember,
						ENIDatabaseProxy.ENIPARAM_DESCRIPTION,
						objectType.Description);

					// The icon is serialized into memory; ToArray still returns the bytes after
					// Close, so the stream can be closed first.
					MemoryStream memoryStream = new MemoryStream();

					objectType.Icon.Save(memoryStream);

					memoryStream.Close();

					List<byte[]> objectTypeIconChunks = new List<byte[]>();

					objectTypeIconChunks.Add(memoryStream.ToArray());

					// The icon bytes become a single-chunk blob on this member rather than service
					// data chunks, so each type carries its own icon.
					paramMember.SetBlobValueChunks(objectTypeIconChunks);

					param.AddStructMember(paramMember);
				}

				service.RequestParam = param;

				this.Login_Send_Logout(service);
			}

			/// <summary>
			/// Reads one type description by its identifier; the icon comes from the reply's data
			/// chunks.
			/// </summary>
			public ENIObjectType GetObjectType(string stType)
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBJECTTYPE,
					true,
					this._session.DataCompressionSupported);

				ENIParam param = new ENIParam(ENIDatabaseProxy.ENICMD_GETOBJECTTYPE);
				Common.AddStringParam(param, ENIDatabaseProxy.ENIPARAM_GUID, stType);
				service.RequestParam = param;

				this.Login_Send_Logout(service);

				ENIObjectType type = new ENIObjectType();
				type.Type = Common.GetStringParam(service.ResponseParam, ENIDatabaseProxy.ENIPARAM_GUID);
				type.Extension = Common.GetStringParam(service.ResponseParam, ENIDatabaseProxy.ENIPARAM_EXTENSION);
				type.Description = Common.GetStringParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_DESCRIPTION);

				// Any failure while building the icon, including missing data chunks or bytes that
				// are not an icon, is swallowed and leaves Icon unset, while the text fields are
				// still returned.
				try
				{
					MemoryStream memoryStream = new MemoryStream();

					foreach(byte[] objectTypeIconChunk in service.ResponseDataChunks)
					{
						memoryStream.Write(objectTypeIconChunk, 0, objectTypeIconChunk.Length);
					}

					// Icon reads from the current stream position, so the stream is rewound after
					// writing.
					memoryStream.Seek(0, SeekOrigin.Begin);
					type.Icon = new Icon(memoryStream);
					memoryStream.Close();
				}
				catch
				{
				}

				return type;
			}

			/// <summary>
			/// Returns the identifiers from every "guid" member of the reply, in reply order.
			/// </summary>
			public string[] GetObjectTypeList()
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETOBJECTTYPELIST,
					true,
					this._session.DataCompressionSupported);

				this.Login_Send_Logout(service);

				ArrayList stringList = new ArrayList();

				for(int n = 0 ; n < service.ResponseParam.StructMemberCount ; n++)
				{
					ENIParam param = service.ResponseParam.GetStructMember(n);

					if(String.Compare(param.Name, ENIDatabaseProxy.ENIPARAM_GUID, true) == 0)
					{
						string stType;
						param.GetStringValue(out stType);

						stringList.Add(stType);
					}
				}

				string[] vstType = new string[stringList.Count];
				stringList.CopyTo(vstType);
				
				return vstType;
			}

			/// <summary>
			/// Copies the server's settings from named members of the reply into a new
			/// ENIServerSettings.
			/// </summary>
			public ENIServerSettings GetServerSettings()
			{
				ENIService service = new ENIService(
					ENIDatabaseProxy.ENICMD_GETSERVERSETTINGS,
					true,
					this._session.DataCompressionSupported);

				this.Login_Send_Logout(service);

				ENIServerSettings settings = new ENIServerSettings();
				settings.CommTimeout = Common.GetIntParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_COMMTIMEOUT);
				settings.IdleInterval = Common.GetIntParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_IDLEINTERVAL);
				settings.AllowAnonymous = Common.GetBoolParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_ALLOWANONYMOUS);
				settings.ClientExpiration = Common.GetIntParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_CLIENTEXPIRATION);
				settings.MaxTrials = Common.GetIntParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_MAXTRIALS);
				settings.ActiveDriver = Common.GetStringParam(
					service.ResponseParam,
					ENIDatabaseProxy.ENIPARAM_ACTIVEDRIVER);

				return settings;
			}

			/// <summary>
			/// Calls may nest; only the outermost EndCompoundAction ends the shared login.
			/// </summary>
			public void BeginCompoundAction()
			{
				this._nCompoundActionDepth++;
			}

			/// <summary>
			/// Each Begin must be matched by exactly one End; an extra End drops the depth below
			/// zero and throws, and the counter is left negative.
			/// </summary>
			public void EndCompoundAction()
			{
				this._nCompoundActionDepth--;

				if(this._nCompoundActionDepth < 0)
				{
					throw new InvalidOperationException("Unbalanced BeginCompoundAction()/EndCompoundAction() calls.");
				}

				// Logs out only when something is logged in, so a compound action that sent no
				// command performs no logout.
				if(this._nCompoundActionDepth == 0 && this._session.User != null)
				{
					this._session.Logout();
				}
			}

			/// <summary>
			/// Runs one service: logs in if needed, sends, checks the outcome, retries once after a
			/// fresh login on error 16386, and logs out afterwards when no compound action is open.
			/// </summary>
			private void Login_Send_Logout(ENIService service)
			{
				// Cleared first so that an error left over from an earlier call is not rethrown
				// here.
				this._lastException = null;

				// A null session user means not logged in, either on first use or after the logout
				// at the end of a previous call.
				if(this._session.User == null)
				{
					ENIParam loginResponse = this._session.Login(this._stUser, this._stPassword);

					// Communication errors reach this class only through the Listener callback, so
					// it is checked right after the session call returns.
					if(this._lastException != null)
					{
						throw this._lastException;
					}

					if(loginResponse == null)
					{
						throw new ENIProtocolException("No response parameter present for login service");
					}

					// Any login reply not named "success" is turned into a database exception
					// built from that reply.
					if(String.Compare(loginResponse.Name, ENIDatabaseProxy.ENIPARAM_SUCCESS, true) != 0)
					{
						#pragma warning disable 612, 618
						throw ENIDatabaseException.Create(loginResponse, this);
						#pragma warning restore 612, 618
					}
				}

				this._session.Send(service);

				if(this._lastException != null)
				{
					throw this._lastException;
				}

				// A service that ended in any other state is reported as a protocol failure naming
				// its command.
				if(service.State != ENIServiceState.FinishedSuccess)
				{
					throw new ENIProtocolException("Service '" + service.Command + "' not finished successfully.");
				}

				// A reply counts as success when its name equals the command, as for
				// data-returning commands, or "success"; any other name is treated as an error
				// description.
				if(	String.Compare(service.ResponseParam.Name, service.Command, true) != 0
					&& String.Compare(service.ResponseParam.Name, ENIDatabaseProxy.ENIPARAM_SUCCESS, true) != 0)
				{
					#pragma warning disable 612, 618
					ENIDatabaseException e = (ENIDatabaseException)ENIDatabaseException.Create(service.ResponseParam, this);
					#pragma warning restore 612, 618

					// For this code the session is logged out and in again and the same request is
					// sent once more; every other code is thrown.
					if(e.ErrorCode == 16386)
					{
						this._session.Logout();

						ENIParam loginResponse = this._session.Login(this._stUser, this._stPassword);

						if(this._lastException != null)
						{
							throw this._lastException;
						}

						if(loginResponse == null)
						{
							throw new ENIProtocolException("No response parameter present for login service");
						}

						if(String.Compare(loginResponse.Name, ENIDatabaseProxy.ENIPARAM_SUCCESS, true) != 0)
						{
							#pragma warning disable 612, 618
							throw ENIDatabaseException.Create(loginResponse, this);
							#pragma warning restore 612, 618
						}

						// The request parts are saved before Reset and put back afterwards, so the
						// resend carries the same parameters and data chunks.
						List<byte[]> requestDataChunks = service.RequestDataChunks;
						ENIParam requestParam = service.RequestParam;
						service.Reset();
						service.RequestDataChunks = requestDataChunks;
						service.RequestParam = requestParam;

						// The retry goes through this method again, including the same check, so a
						// repeated 16386 leads to another re-login and resend.
						this.Login_Send_Logout(service);
					}
					else
					{
						throw e;
					}
				}

				// With depth zero every command gets its own login and logout; within a compound
				// action the session stays logged in until EndCompoundAction.
				if(this._nCompoundActionDepth == 0)
				{
					this._session.Logout();
				}
			}

			/// <summary>
			/// Turns an object-info style struct into ENIObjectInfo; exactly one of "folder-path"
			/// and "object-path" must be present, an object path needs an object type, and a folder
			/// path must not have one.
			/// </summary>
			private static ENIObjectInfo ExtractObjectInfo(ENIParam param)
			{
				Debug.Assert(param != null);

				bool bFolderPath;
				bool bObjectPath;
				bool bObjectType;

				string stFolderPath = Common.GetStringParam(
					param,
					ENIDatabaseProxy.ENIPARAM_FOLDERPATH,
					out bFolderPath);

				string stObjectPath = Common.GetStringParam(
					param,
					ENIDatabaseProxy.ENIPARAM_OBJECTPATH,
					out bObjectPath);

				string stObjectType = Common.GetStringParam(
					param,
					ENIDatabaseProxy.ENIPARAM_OBJECTTYPE,
					out bObjectType);

				// Equal flags mean both paths are present or both are missing; either case is
				// rejected.
				if(bFolderPath == bObjectPath)
				{
					throw new ENIProtocolException("Both 'folder-path' and 'object-path' specified in object information");
				}
				else if(bObjectPath && !bObjectType)
				{
					throw new ENIProtocolException("'object-path' is present in object information, but 'object-type' is not");
				}
				else if(bFolderPath)
				{
					if(bObjectType)
					{
						throw new ENIProtocolException("Both 'folder-path' and 'object-type' specified in object information");
					}
				}

				ENIObjectInfo objectInfo;

				// A folder is represented by a null type, which is how folders and objects are
				// told apart later.
				if(stFolderPath != null)
				{
					objectInfo = new ENIObjectInfo(stFolderPath, null);
				}
				else
				{
					objectInfo = new ENIObjectInfo(stObjectPath, stObjectType);
				}

				// Access, change date, checked-out user, check-out comment and deleted flag are
				// read the same way for folders and objects; access is cast from an integer to the
				// AccessRights enum.
				objectInfo.SetAccess((ENIObjectInfo.AccessRights)Common.GetIntParam(
					param,
					ENIDatabaseProxy.ENIPARAM_ACCESS));
				objectInfo.SetChangeDate(Common.GetTimeParam(
					param,
					ENIDatabaseProxy.ENIPARAM_CHANGEDATE));
				objectInfo.SetUser(Common.GetStringParam(
					param,
					ENIDatabaseProxy.ENIPARAM_CHECKEDOUTBY));
				objectInfo.SetComment(Common.GetStringParam(
					param,
					ENIDatabaseProxy.ENIPARAM_CHECKOUTCOMMENT));
				objectInfo.SetDeleted(Common.GetBoolParam(
					param,
					ENIDatabaseProxy.ENIPARAM_DELETED));

				return objectInfo;
			}

		#endregion
		#region Events.

			/// <summary>
			/// Raised from Listener callbacks with the byte counts reported by the session.
			/// </summary>
			public event EventHandler<ENITransmissionEventArgs> DataSent;
			public event EventHandler<ENITransmissionEventArgs> DataReceived;

			/// <summary>
			/// The null check skips raising when no handler is attached.
			/// </summary>
			internal void RaiseDataSent(ENITransmissionEventArgs e)
			{
				if(this.DataSent != null)
				{
					this.DataSent(this, e);
				}
			}

			internal void RaiseDataReceived(ENITransmissionEventArgs e)
			{
				if(this.DataReceived != null)
				{
					this.DataReceived(this, e);
				}
			}

		#endregion
		#region Constants.

			/// <summary>
			/// Command names; each is both the service command and the name of the top-level
			/// request parameter, and a reply of the same name counts as success in
			/// Login_Send_Logout.
			/// </summary>
			private static readonly string ENICMD_CHECKINOBJECT         = "check-in-object";
			private static readonly string ENICMD_CHECKOUTOBJECT        = "check-out-object";
			private static readonly string ENICMD_CREATEFOLDER          = "create-folder";
			private static readonly string ENICMD_CREATEOBJECT          = "create-object";
			private static readonly string ENICMD_DELETEFOLDER          = "delete-folder";
			private static readonly string ENICMD_DELETEOBJECT          = "delete-object";
			private static readonly string ENICMD_DIR                   = "dir";
			private static readonly string ENICMD_GETOBJECT             = "get-object";
			private static readonly string ENICMD_GETOBJECTHISTORY      = "get-object-history";
			private static readonly string ENICMD_GETOBJECTINFO         = "get-object-info";
			private static readonly string ENICMD_GETOBJECTINFOMULTI    = "get-object-info-multi";
			private static readonly string ENICMD_GETOBJECTTYPE         = "get-object-type";
			private static readonly string ENICMD_GETOBJECTTYPELIST     = "get-object-type-list";
			private static readonly string ENICMD_GETOBSERVEROBJECTS    = "get-observer-objects";
			private static readonly string ENICMD_GETPERMISSIONS        = "get-permissions";
			private static readonly string ENICMD_GETSERVERSETTINGS     = "get-server-settings";
			private static readonly string ENICMD_GETUSERS              = "get-users";
			private static readonly string ENICMD_MOVEFOLDER            = "move-folder";
			private static readonly string ENICMD_MOVEOBJECT            = "move-object";
			private static readonly string ENICMD_PUTOBSERVEROBJECTS    = "put-observer-objects";
			private static readonly string ENICMD_REGISTEROBJECTTYPES   = "register-object-types";
			private static readonly string ENICMD_RESETVERSION          = "reset-version";
			private static readonly string ENICMD_SETFOLDERLABEL        = "set-folder-label";
			private static readonly string ENICMD_SETVERSIONCOMMENT     = "set-version-comment";
			private static readonly string ENICMD_UNDOCHECKOUTOBJECT    = "undo-check-out-object";

			/// <summary>
			/// Parameter member names used in requests and replies; where reply names are compared
			/// here, the comparison ignores case.
			/// </summary>
			private static readonly string ENIPARAM_ACCESS              = "access";
			private static readonly string ENIPARAM_ACTION              = "action";
			private static readonly string ENIPARAM_ACTIVE              = "active";
			private static readonly string ENIPARAM_ACTIVEDRIVER        = "active-driver";
			private static readonly string ENIPARAM_ALLOWANONYMOUS      = "allow-anonymous";
			private static readonly string ENIPARAM_ANONYMOUSUSER       = "anonymous-user";
			private static readonly string ENIPARAM_CHANGE              = "change";
			private static readonly string ENIPARAM_CHANGEDATE          = "change-date";
			private static readonly string ENIPARAM_CHECKEDOUTBY        = "checked-out-by";
			private static readonly string ENIPARAM_CHECKOUTCOMMENT     = "check-out-comment";
			private static readonly string ENIPARAM_CHECKSUM            = "checksum";
			private static readonly string ENIPARAM_CLIENTEXPIRATION    = "client-expiration";
			private static readonly string ENIPARAM_COMMENT             = "comment";
			private static readonly string ENIPARAM_COMMTIMEOUT         = "comm-timeout";
			private static readonly string ENIPARAM_DATE                = "date";
			private static readonly string ENIPARAM_DELETED             = "deleted";
			private static readonly string ENIPARAM_DESCRIPTION         = "description";
			private static readonly string ENIPARAM_DESTPATH            = "dest-path";
			private static readonly string ENIPARAM_DESTTYPE            = "dest-type";
			private static readonly string ENIPARAM_EXTENSION           = "extension";
			private static readonly string ENIPARAM_EXTENSIONLIST       = "extension-list";
			private static readonly string ENIPARAM_FOLDERPATH          = "folder-path";
			private static readonly string ENIPARAM_FOLDERSONLY         = "folders-only";
			private static readonly string ENIPARAM_FULLNAME            = "full-name";
			private static readonly string ENIPARAM_GROUP               = "group";
			private static readonly string ENIPARAM_GUID                = "guid";
			private static readonly string ENIPARAM_IDLEINTERVAL        = "idle-interval";
			private static readonly string ENIPARAM_IPADDRESS           = "ip-address";
			private static readonly string ENIPARAM_ITEM                = "item";
			private static readonly string ENIPARAM_LABEL               = "label";
			private static readonly string ENIPARAM_LOGGEDIN            = "logged-in";
			private static readonly string ENIPARAM_MAXTRIALS           = "max-trials";
			private static readonly string ENIPARAM_NAME                = "name";
			private static readonly string ENIPARAM_NOCHANGEDATE        = "no-change-date";
			private static readonly string ENIPARAM_NOHISTORY           = "no-history";
			private static readonly string ENIPARAM_OBJECTINFO          = "object-info";
			private static readonly string ENIPARAM_OBJECTPATH          = "object-path";
			private static readonly string ENIPARAM_OBJECTTYPE          = "object-type";
			private static readonly string ENIPARAM_PINNED              = "pinned";
			private static readonly string ENIPARAM_ROOTPATH            = "root-path";
			private static readonly string ENIPARAM_RECURSIVE           = "recursive";
			private static readonly string ENIPARAM_SOURCEPATH          = "source-path";
			private static readonly string ENIPARAM_SOURCETYPE          = "source-type";
			private static readonly string ENIPARAM_SUCCESS             = "success";
			private static readonly string ENIPARAM_USER                = "user";
			private static readonly string ENIPARAM_USERNAME            = "user-name";
			private static readonly string ENIPARAM_VERSION             = "version";
			private static readonly string ENIPARAM_WEBUSER             = "web-user";
			/// <summary>
			/// Largest number of lookups GetObjectInfoMulti puts into one get-object-info-multi
			/// request.
			/// </summary>
			private static readonly int GETOBJECTINFOMULTI_OBJECTSATONCE = 64;

		#endregion
		#region Nested Classes.

			/// <summary>
			/// Bridges session callbacks back to the owning proxy; it holds no state besides the
			/// proxy reference.
			/// </summary>
			private class Listener : IENICallback2, IENICallback
			{
				private ENIDatabaseProxy _databaseProxy;

				public Listener(ENIDatabaseProxy databaseProxy)
				{
					if(databaseProxy == null)
					{
						throw new ArgumentNullException("databaseProxy");
					}

					this._databaseProxy = databaseProxy;
				}

				public void OnServiceStateChange(ENIService service, ENIServiceState oldState, ENIServiceState newState)
				{
				}

				/// <summary>
				/// Only the error is stored; the proxy rethrows it after the session call that
				/// triggered it returns.
				/// </summary>
				public void OnCommunicationError(Exception exception, ENIService service)
				{
					this._databaseProxy._lastException = exception;
				}

				/// <summary>
				/// Wraps the byte count in event args that name the proxy as the source and raises
				/// DataReceived on it.
				/// </summary>
				public void OnDataReceived(long nBytesTransmitted)
				{
					ENITransmissionEventArgs e = new ENITransmissionEventArgs(this._databaseProxy, nBytesTransmitted);
					this._databaseProxy.RaiseDataReceived(e);
				}

				/// <summary>
				/// Same as OnDataReceived but for outgoing data, raising DataSent.
				/// </summary>
				public void OnDataSent(long nBytesTransmitted)
				{
					ENITransmissionEventArgs e = new ENITransmissionEventArgs(this._databaseProxy, nBytesTransmitted);
					this._databaseProxy.RaiseDataSent(e);
				}
			}

		#endregion
	}
}
