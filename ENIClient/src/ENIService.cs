/*
 * Represents one request/response exchange with the server: the caller sets a command, optional
 * parameters and a binary payload, and internal methods later store fingerprints and state and
 * fill in the response. When compression is on, payloads are kept deflated in the fields and
 * inflated again on every getter read, so the fields always hold the wire form. ToXml writes the
 * request element with a hashed fingerprint and an encrypted password, and FromXml parses a
 * response document back into the response fields. Members take the instance lock, and request
 * values can only change while the state is New.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using PELTELOR.ElreVia.Compression.Zip.Compression.Streams;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ENI.ENIClient
{
	/// <summary>
	/// This class is an encapsulation of one ENI service.
	/// </summary>
	public class ENIService
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="stCommand">The service command (must not be <c>null</c>).</param>
		/// <param name="bSynchronous">Whether this service shall be executed synchronously or asynchronously (see member <see cref="Synchronous"/>).</param>
		/// <param name="bCompressData">Whether this service shall use compressed data transmission or not.</param>
		public ENIService(string stCommand, bool bSynchronous, bool bCompressData)
		{
			// The command is written into every request, serves as the fallback parameter element
			// name in ToXml and is compared with the response's command attribute in FromXml, so
			// it cannot be null.
			if (stCommand == null)
				throw new ArgumentNullException("stCommand");
			_stCommand = stCommand;
			_bSynchronous = bSynchronous;
			_bCompressData = bCompressData;
		}

		/// <summary>
		/// The service command.
		/// </summary>
		public string Command
		{
			get
			{
				lock(this) return _stCommand;
			}
		}
		private string _stCommand;

		/// <summary>
		/// Whether this service shall be executed synchronously or asynchronously.
		/// </summary>
		public bool Synchronous
		{
			get
			{
				lock(this) return _bSynchronous;
			}
		}
		private bool _bSynchronous;

		/// <summary>
		/// Fixed at construction; decides whether payloads are deflated on set and inflated on get,
		/// and whether ToXml marks the request as compressed.
		/// </summary>
		private bool _bCompressData;

		/// <summary>
		/// The service's current state.
		/// </summary>
		public ENIServiceState State
		{
			get
			{
				lock(this) return _state;
			}
		}
		private ENIServiceState _state;	

		/// <summary>
		/// The service's request parameters.
		/// </summary>
		public ENIParam RequestParam
		{
			get
			{
				lock(this) return _requestParam;
			}
			set
			{
				lock(this)
				{
					// Once the service has left New its request is fixed; Reset is the only way
					// back to New.
					if (_state != ENIServiceState.New)
						throw new InvalidOperationException("Not allowed to set the request param to a service which doesn't have the state 'new'");
					_requestParam = value;
				}
			}
		}
		private ENIParam _requestParam;

		/// <summary>
		/// The service's request BLOB.
		/// </summary>
		public List<byte[]> RequestDataChunks
		{
			get
			{
				lock(this)
				{
					List<byte[]> lstRequestDataChunks;
					// With compression off the stored list itself is returned, so changes to it
					// change the request; with compression a new inflated list is built on every
					// read.
					if (_requestDataChunks == null)
						lstRequestDataChunks = null;
					else if (!_bCompressData)
						lstRequestDataChunks = _requestDataChunks;
					else
					{
						// decompress the request data
						ChunkedMemoryStream writeStream = new ChunkedMemoryStream();
						ChunkedMemoryStream readStream = new ChunkedMemoryStream(_requestDataChunks);
						InflaterInputStream inflaterStream = new InflaterInputStream(readStream);
						// Data is inflated in blocks of up to 32767 bytes until Read returns 0,
						// e.g. 70000 inflated bytes take reads of 32767, 32767 and 4466 before the
						// final zero.
						byte[] abyBuffer = new byte[32767];
						int nReadCount;
						while ((nReadCount = inflaterStream.Read(abyBuffer, 0, abyBuffer.Length)) > 0)
							writeStream.Write(abyBuffer, 0, nReadCount);
						inflaterStream.Close();
						writeStream.Close();
						readStream.Close();
						lstRequestDataChunks = writeStream.GetDataChunks();
					}
					return lstRequestDataChunks;
				}
			}
			set
			{
				lock(this)
				{
					if (_state != ENIServiceState.New)
						throw new InvalidOperationException("Not allowed to set the request data to a service which doesn't have the state 'new'");
					if (value == null)
						_requestDataChunks = null;
					else if (!_bCompressData)
						_requestDataChunks = value;
					else
					{
						// compress the request data
						ChunkedMemoryStream readStream = new ChunkedMemoryStream(value);
						ChunkedMemoryStream writeStream = new ChunkedMemoryStream();
						DeflaterOutputStream deflaterStream = new DeflaterOutputStream(writeStream);
						foreach (byte[] abyChunk in value)
							deflaterStream.Write(abyChunk, 0, abyChunk.Length);
						// Closing the deflater finishes the compressed stream so all pending
						// output reaches writeStream before its chunks are taken.
						deflaterStream.Close();
						writeStream.Close();
						readStream.Close();
						_requestDataChunks = writeStream.GetDataChunks();
					}
				}
			}
		}
		private List<byte[]> _requestDataChunks;	

		/// <summary>
		/// The service's response parameters.
		/// </summary>
		public ENIParam ResponseParam
		{
			get
			{
				lock(this)
				{
					// Response values are only readable after a successful finish; any other
					// state, including FinishedFailure, throws.
					if (_state != ENIServiceState.FinishedSuccess)
						throw new InvalidOperationException("Not allowed to get the response param from a service which doesn't have the state 'finished successfully'");
					return _responseParam;
				}
			}
		}
		private ENIParam _responseParam;

		/// <summary>
		/// The service's response BLOB.
		/// </summary>
		public List<byte[]> ResponseDataChunks
		{
			get
			{
				lock(this)
				{
					if (_state != ENIServiceState.FinishedSuccess)
						throw new InvalidOperationException("Not allowed to get the response data from a service which doesn't have the state 'finished successfully'");
					List<byte[]> lstResponseDataChunks;
					// If no response chunks were stored, null is returned without inflating.
					if (_responseDataChunks == null)
						lstResponseDataChunks = null;
					else if (!_bCompressData)
						lstResponseDataChunks = _responseDataChunks;
					else
					{
						// decompress the response data
						ChunkedMemoryStream writeStream = new ChunkedMemoryStream();
						ChunkedMemoryStream readStream = new ChunkedMemoryStream(_responseDataChunks);
						InflaterInputStream inflaterStream = new InflaterInputStream(readStream);
						byte[] abyBuffer = new byte[32767];
						int nReadCount;
						while ((nReadCount = inflaterStream.Read(abyBuffer, 0, abyBuffer.Length)) > 0)
							writeStream.Write(abyBuffer, 0, nReadCount);
						inflaterStream.Close();
						writeStream.Close();
						readStream.Close();
						lstResponseDataChunks = writeStream.GetDataChunks();
					}
					return lstResponseDataChunks;
				}
			}
		}
		private List<byte[]> _responseDataChunks;

		/// <summary>
		/// Clear this services results from a possible execution  (i.e. restore the 'new' state).
		/// </summary>
		public void Reset()
		{
			// Clearing the fingerprints makes ToXml throw until SetFingerprints is called again
			// for the next execution.
			_stFingerprint1 = null;
			_stFingerprint2 = null;
			_requestParam = null;
			_requestDataChunks = null;
			_responseParam = null;
			_responseDataChunks = null;
			_state = ENIServiceState.New;
			// Unsignals the event so a later synchronous send waits for the new run instead of
			// returning at once.
			_completionEvent.Reset();
		}
	
		/// <summary>
		/// Return a manual event which will be set whenever this service's state changes into <see cref="ENIServiceState.FinishedSuccess"/> or <see cref="ENIServiceState.FinishedFailure"/>.
		/// </summary>
		public EventWaitHandle CompletionEvent
		{
			get
			{
				return _completionEvent;
			}
		}
		/// <summary>
		/// Manual-reset, so once set it stays signaled: all waiters are released and any WaitOne
		/// after completion returns immediately until Reset.
		/// </summary>
		private ManualResetEvent _completionEvent = new ManualResetEvent(false);

		/// <summary>
		/// Set this service's state.
		/// </summary>
		/// <param name="state"></param>
		internal void SetState(ENIServiceState state)
		{
			// Only stores the state; the completion event is not touched here.
			lock(this) _state = state;
		}

		/// <summary>
		/// Store the fingerprints.
		/// </summary>
		/// <param name="stFingerprint1">The first fingerprint (before this service is executed)</param>
		/// <param name="stFingerprint2">The second fingerprint (after this service is executed)</param>
		internal void SetFingerprints(string stFingerprint1, string stFingerprint2)
		{
			lock (this)
			{
				_stFingerprint1 = stFingerprint1;
				_stFingerprint2 = stFingerprint2;
			}
		}

		/// <summary>
		/// Serialize this service's request into the given XML writer.
		/// </summary>
		/// <param name="xmlWriter">The XML writer to write to.</param>
		/// <param name="stUserName">The user name that will be serialized.</param>
		/// <param name="stPassword">The user's password (will be encrypted before serialization).</param>
		/// <exception cref="InvalidOperationException">The fingerprints must have been passed to the function SetFingerprints() before calling this function.</exception>
		internal void ToXml(XmlWriter xmlWriter, string stUserName, string stPassword)
		{
			lock (this)
			{
				if (xmlWriter == null)
					throw new ArgumentNullException("xmlWriter");
				if (stPassword == null)
					throw new ArgumentNullException("stPassword");
				// Both fingerprints feed the hash and the password key, so they must be stored for
				// each execution before serializing.
				if (_stFingerprint1 == null || _stFingerprint2 == null)
					throw new InvalidOperationException("The fingerprints have not been set yet.");

				// With fingerprints F1 and F2 and password P, the inner value is the 32-digit MD5
				// hex of F1+P, and the attribute is the MD5 hex of F2 followed by those 32 digits;
				// P enters the fingerprint only through the inner hash.
				string stMD5Fingerprint = CalculateMD5(_stFingerprint2 + CalculateMD5(_stFingerprint1 + stPassword));
				string stEncryptedPassword = EncryptPassword(stPassword, _stFingerprint2);

				xmlWriter.WriteStartElement(XMLEL_REQUEST);
				xmlWriter.WriteAttributeString(XMLATTR_USERNAME, stUserName);
				xmlWriter.WriteAttributeString(XMLATTR_FINGERPRINT, stMD5Fingerprint);
				xmlWriter.WriteAttributeString(XMLATTR_COMMAND, _stCommand);
				xmlWriter.WriteAttributeString(XMLATTR_PASSWORD, stEncryptedPassword);
				// Only the attribute's presence marks compression; its value is empty.
				if (_bCompressData)
					xmlWriter.WriteAttributeString(XMLATTR_COMPRESSDATA, string.Empty);

				// Without request parameters an empty parameter element named after the command is
				// written, so the request always carries a parameter element.
				if (_requestParam != null)
					_requestParam.ToXml(xmlWriter);
				else
					new ENIParam(_stCommand).ToXml(xmlWriter);

				// The data element is always written, empty when there is no payload; with
				// compression the stored chunks are already deflated and go out as they are.
				ENIParam dataParam = new ENIParam(XMLEL_DATA);
				if (_requestDataChunks != null)
					dataParam.SetBlobValueChunks(_requestDataChunks);
				dataParam.ToXml(xmlWriter);

				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Deserialize this service's response from a list of data chunks.
		/// </summary>
		/// <param name="responseDataChunks">List of data chunks.</param>
		internal void FromXml(List<byte[]> responseDataChunks)
		{
			lock (this)
			{
				using (XmlTextReader xmlReader = new XmlTextReader(new ChunkedMemoryStream(responseDataChunks)))
				{
					// Keeps the reader from resolving external resources that the response
					// document might reference.
					xmlReader.XmlResolver = null;

					// go to the <response> tag and check the command
					if (!xmlReader.ReadToFollowing(XMLEL_RESPONSE))
						throw new XmlException("Top-level tag '" + XMLEL_RESPONSE + "' expected");
					string stCommand = xmlReader.GetAttribute(XMLATTR_COMMAND);
					// The match is case-insensitive, so a response command "Login" matches a
					// service created with "login".
					if (stCommand == null || string.Compare(stCommand, _stCommand, true) != 0)
						throw new XmlException("This service's command does not match with the XML document's command");

					// read the <data> tag and store the response parameters
					bool bDataFound = false;
					bool bParamFound = false;
					// Reading continues to the end of the document; every element named data, in
					// any case, fills the response blob, and any other element is read as the
					// response parameter, replacing one read earlier.
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType == XmlNodeType.Element)
						{
							if (string.Compare(xmlReader.Name, XMLEL_DATA, true) == 0)
							{
								bDataFound = true;
								ENIParam dataParam = new ENIParam(XMLEL_DATA);
								dataParam.FromXml(xmlReader, true);
								dataParam.GetBlobValueChunks(out this._responseDataChunks);
							}
							else
							{
								bParamFound = true;
								this._responseParam = new ENIParam(xmlReader.Name);
								this._responseParam.FromXml(xmlReader, false);
							}
						}
					}

					// Both elements are required; a response with only one of them is rejected
					// even though a field may already have been filled.
					if (!bParamFound)
						throw new XmlException("The parameter element is missing.");
					if (!bDataFound)
						throw new XmlException("The data element is missing.");
				}
			}
		}

		private string _stFingerprint1;
		private string _stFingerprint2;

		// Calculate and return the MD5 checksum for given stringdata as hex string
		private static string CalculateMD5(string st)
		{
			byte[] abyData = Encoding.ASCII.GetBytes(st);

			MD5 md5 = MD5.Create();
			byte[] abyHash = md5.ComputeHash(abyData);
			
			StringBuilder sb = new StringBuilder();
			// Each hash byte becomes two uppercase hex digits, so the result is always 32
			// characters long, e.g. byte 0x0A gives "0A".
			foreach (byte byte_ in abyHash)
				sb.AppendFormat("{0:X2}", byte_);

			return sb.ToString();
		}

		// Encrypt a password with DES, using a part of the fingerprint as key, and return it as Base64 string.
		private static string EncryptPassword(string stPassword, string stFingerprint)
		{
			// The key is the 8 ASCII characters at positions 12 to 19 of the fingerprint, so a
			// fingerprint shorter than 20 characters makes Substring throw
			// ArgumentOutOfRangeException.
			string stKey = stFingerprint.Substring(12, 8);
			byte[] key = Encoding.ASCII.GetBytes(stKey);
			byte[] ciphertext = DES.Encrypt(stPassword, key);
			return Convert.ToBase64String(ciphertext);
		}

		/// <summary>
		/// The response element name is matched exactly by ReadToFollowing, while the data element
		/// name is compared case-insensitively in FromXml.
		/// </summary>
		private static readonly string XMLEL_REQUEST = "request";
		private static readonly string XMLEL_DATA = "data";
		private static readonly string XMLEL_RESPONSE = "response";
		private static readonly string XMLATTR_USERNAME = "user-name";
		private static readonly string XMLATTR_FINGERPRINT = "fingerprint";
		private static readonly string XMLATTR_COMMAND = "command";
		private static readonly string XMLATTR_PASSWORD = "password";
		private static readonly string XMLATTR_COMPRESSDATA = "compress-data";
	}
}
