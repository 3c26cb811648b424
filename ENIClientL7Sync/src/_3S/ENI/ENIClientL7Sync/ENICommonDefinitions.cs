using System;
using System.Diagnostics;
using System.Drawing;

using PELTELOR.ENI.ENIClient;

namespace PELTELOR.ENI.ENIClientL7Sync
{
	#region Event members

	/// <summary>
	/// The byte count is stored exactly as the raller passes it. This class does not state whether
	/// it is a running total or an increment.
	/// </summary>
	public class ENITransmissionEventArgs : EventArgs
	{
		private ENIDatabaseProxy _proxy;
		private long _nBytesTransmitted;

		public ENITransmissionEventArgs(ENIDatabaseProxy proxy, long nBytesTransmitted)
		{
			_proxy = proxy;
			_nBytesTransmitted = nBytesTransmitted;
		}

		/// <summary>
		/// Gets the proxy instance associated with
		/// the event.
		/// </summary>
		public ENIDatabaseProxy Proxy
		{
			get {
				return _proxy;
			}
		}

		/// <summary>
		/// Gets the number of bytes that were transmitted.
		/// </summary>
		public long BytesTransmitted
		{
			get {
				return _nBytesTransmitted;
			}
		}

	}

	#endregion


	#region GetObjectInfo members

	/// <summary>
	/// Carries one request and its outcome. The outcome stays null in both result fields until a
	/// SetResult overload runs.
	/// </summary>
	public class ENIGetObjectInfoData
	{
		private ENIObjectId _objectId;
		private ENIVersion _version;
		private object _tag;
		 
		private ENIObjectInfo _resultingObjectInfo;
		private Exception _resultingException;

		public ENIGetObjectInfoData(ENIObjectId objectId)
			: this(objectId, null) {
		}

		/// <summary>
		/// A null version is allowed and is what the single-argument constructor passes. Only the
		/// object id is required.
		/// </summary>
		public ENIGetObjectInfoData(ENIObjectId objectId, ENIVersion version) {
			if (objectId == null) {
				throw new ArgumentNullException("objectId");
			}
			_objectId = objectId;
			_version = version;
		}

		/// <summary>
		/// Gets the object id.
		/// </summary>
		public ENIObjectId ObjectId
		{
			get {
				return _objectId;
			}
		}

		/// <summary>
		/// Gets the version of the object.
		/// </summary>
		public ENIVersion Version
		{
			get {
				return _version;
			}
		}

		/// <summary>
		/// Gets or sets additional user-specified data.
		/// </summary>
		public object Tag
		{
			get {
				return _tag;
			}
			set {
				_tag = value;
			}
		}

		/// <summary>
		/// Gets the resulting object info of this
		/// non-nested operation. Can be NULL.
		/// </summary>
		public ENIObjectInfo ResultingObjectInfo
		{
			get {
				return _resultingObjectInfo;
			}
		}

		/// <summary>
		/// Gets the resulting exception of this
		/// non-nested operation. Can be NULL.
		/// </summary>
		public Exception ResultingException
		{
			get {
				return _resultingException;
			}
		}

		/// <summary>
		/// The two SetResult overloads are mutually exclusive: setting one result clears the other,
		/// so at most one of ResultingObjectInfo and ResultingException is non-null.
		/// </summary>
		internal void SetResult(ENIObjectInfo objectInfo) {
			_resultingObjectInfo = objectInfo;
			_resultingException = null;
		}

		internal void SetResult(Exception exception) {
			_resultingObjectInfo = null;
			_resultingException = exception;
		}
	}

	#endregion


	#region Object management members

	/// <summary>
	/// Identifies objects and folders within the project hierarchy.
	/// </summary>
	public class ENIObjectId
	{
		private string _stPath;
		private string _stType;

		/// <summary>
		/// Initializes a new instance of the <see cref="ENIObjectId"/> class.
		/// </summary>
		/// <param name="stPath">The path to the object or folder within the project hierarchy.</param>
		/// <param name="stType">The object type or <see langword="null"/> for a folder.</param>
		protected ENIObjectId(string stPath, string stType) {
			if (stPath == null) {
				throw new ArgumentNullException("stPath");
			}
			// The path is stored only in canonical form, so two ids built from "a/b" and "a\b"
			// hold the same Path string.
			_stPath = CanonicalizePath(stPath);
			_stType = stType;
		}

		/// <summary>
		/// Creates a new ENIObjectID instance that identifies an object.
		/// </summary>
		/// <param name="stPath">The path to the object within the project hierarchy.</param>
		/// <param name="stType">The object type.</param>
		/// <returns>A new <see cref="ENIObjectId"/> instance.</returns>
		public static ENIObjectId CreateObject(string stPath, string stType) {
			// Objects must carry a type because a null type is what marks an id as a folder (see
			// Folder).
			if (stType == null) {
				throw new ArgumentNullException("stType");
			}
			return new ENIObjectId(stPath, stType);
		}

		/// <summary>
		/// Creates a new ENIObjectID instance that identifies a folder.
		/// </summary>
		/// <param name="stPath">The path of the folder within the project hierarchy.</param>
		/// <returns>A new <see cref="ENIObjectId"/> instance.</returns>
		public static ENIObjectId CreateFolder(string stPath) {
			// A folder is an id whose type is null. Anything built here reports Folder as true.
			return new ENIObjectId(stPath, null);
		}

		/// <summary>
		/// Gets the path to the object within the project hierarchy.
		/// </summary>
		public string Path
		{
			get {
				return _stPath;
			}
		}

		/// <summary>
		/// Gets the object type. This member is 
		/// undefined for folders.
		/// </summary>
		public string Type
		{
			get {
				return _stType;
			}
		}

		/// <summary>
		/// Gets whether this object describes a folder.
		/// </summary>
		public bool Folder
		{
			get {
				return (_stType == null);
			}
		}

		/// <summary>
		/// Rewrites every '/' or '\' separator as '\', so "a/b\c" becomes "a\b\c". Empty segments
		/// are kept, so "a//b" becomes "a\\b" and a leading or trailing separator survives.
		/// </summary>
		private static string CanonicalizePath(string stPath) {
			Debug.Assert(stPath != null);
			string[] astParts = stPath.Split(new char[] { '\\', '/' });
			string stResult = string.Empty;
			bool bFirst = true;
			foreach (string stPart in astParts) {
				if (!bFirst) {
					stResult += '\\';
				}
				stResult += stPart;
				bFirst = false;
			}
			// A bare drive-style root such as "C:" gets a trailing separator and becomes "C:\". A
			// path like "C:\x" does not end in ':' and is left alone.
			if ((stResult.Length > 0) && (stResult[stResult.Length - 1] == ':')) {
				stResult += '\\';
			}
			return stResult;
		}
	}

	/// <summary>
	/// Flags: the Changed value combines the three detail bits, 16 | 32 | 64 = 112. Test it with
	/// (state &amp; Changed) != 0, not equality, since a single change sets only one bit.
	/// </summary>
	[Flags()]
	public enum ENIObserverObjectState
	{
		/// <summary>
		/// Zero, so it cannot be tested as a flag with HasFlag-style masking; compare it for
		/// equality.
		/// </summary>
		DontKnow = 0,
		Equal = 1,
		ChangeDateChanged = 16,
		CheckedOutByChanged = 32,
		CheckOutCommentChanged = 64,
		Changed = ChangeDateChanged | CheckedOutByChanged | CheckOutCommentChanged,
		Inserted = 256,
		Deleted = 4096,
	}

	/// <summary>
	/// Populated through the internal setters after construction. All fields other than the path
	/// and type are default values until those setters run.
	/// </summary>
	public class ENIObjectInfo : ENIObjectId
	{
		// Access modes for objects and folders

		[Flags()]
		public enum AccessRights
		{
			FolderRead = 1,
			FolderWrite = 2,
			FolderDelete = 4,
			FolderBrowse = 8,
			ObjectRead = 256,
			ObjectWrite = 512,
			ObjectDelete = 1024,
			ObjectBrowse = 2048
		}

		private AccessRights _access;
		private DateTime _changeDate;
		private string _stUser;
		private string _stComment;
		private bool _bDeleted;

		internal ENIObjectInfo(string stPath, string stType)
			: base(stPath, stType) {
			// The object starts with no access rights until SetAccess is called.
			_access = 0;
		}

		/// <summary>
		/// Gets the access rights on the object or folder.
		/// </summary>
		public AccessRights Access
		{
			get {
				return _access;
			}
		}

		/// <summary>
		/// Gets the change date of the object.
		/// </summary>
		public DateTime ChangeDate
		{
			get {
				return _changeDate;
			}
		}

		/// <summary>
		/// Gets the login name of the user that
		/// has checked out the item. This member
		/// is undefined for folders.
		/// </summary>
		public string User
		{
			get {
				return _stUser;
			}
		}

		/// <summary>
		/// Gets an optional comment describing the
		/// purpose of the check-out action. This
		/// member is undefined for folders.
		/// </summary>
		public string Comment
		{
			get {
				return _stComment;
			}
		}

		/// <summary>
		/// Gets was object deleted
		/// </summary>
		public bool Deleted
		{
			get{
				return _bDeleted;
			}
		}

		internal void SetAccess(AccessRights access) {
			_access = access;
		}

		internal void SetChangeDate(DateTime changeDate) {
			_changeDate = changeDate;
		}

		internal void SetUser(string stUser) {
			_stUser = stUser;
		}

		internal void SetComment(string stComment) {
			_stComment = stComment;
		}

		internal void SetDeleted(bool bDeleted) {
			_bDeleted = bDeleted;
		}
	}

	#endregion


	#region Object types members

	/// <summary>
	/// Describes a type of object that can be managed using L5:ENI.
	/// </summary>
	public class ENIObjectType
	{
		/// <summary>
		/// The name of the object type.
		/// </summary>
		public string Type;

		/// <summary>
		/// The default extension used for this object type. The extension,
		/// if provided, must always start with a '.' character.
		/// </summary>
		public string Extension;

		/// <summary>
		/// The user-friendly description of the object type.
		/// This description is used for example in the "File type"
		/// column of the Windows Explorer.
		/// </summary>
		public string Description;

		/// <summary>
		/// An icon describing the object type. This icon is used
		/// by the Windows Explorer as well as other applications
		/// to reference the object type. If no icon is provided
		/// the default icon will be used by the shell components.
		/// </summary>
		public Icon Icon;
	}

	/// <summary>
	/// This collection holds information about the L5:ENIServer object types.
	/// </summary>
	public class ENIObjectTypes
	{
		private System.Collections.Hashtable _table = new System.Collections.Hashtable();

		internal ENIObjectTypes() {
		}

		/// <summary>
		/// Gets the object type names as they are currently
		/// registered at the server. Please not that THE TYPE
		/// NAMES ARE CASE INSENSITIVE! This is because the
		/// directory component L5:ENIDir.dll does not preserve
		/// the case of the type names.
		/// </summary>
		public string[] Types
		{
			// Returns the lowercased keys, not the names as the server sent them, in no defined
			// order. The array is a copy, so changing it does not touch the table.
			get {
				string[] astTypes = new string[_table.Count];
				_table.Keys.CopyTo(astTypes, 0);
				return astTypes;
			}
		}

		/// <summary>
		/// Retrieves information about a type registered
		/// with L5:ENI. Please note that the type name
		/// is case insensitive. See the note on <see cref="Types"/>. 
		/// </summary>
		/// <param name="stType">The type name.</param>
		/// <returns>Information about the requested object type.</returns>
		public ENIObjectType GetObjectType(string stType) {
			if (stType == null) {
				throw new ArgumentNullException("stType");
			}
			// Keys are stored lowercased by Update, so the lookup lowercases too. An unknown type
			// returns null rather than throwing.
			return (ENIObjectType) _table[stType.ToLower()];
		}

		internal void Update(ENIObjectType[] objectTypes) {
			if (objectTypes == null) {
				throw new ArgumentNullException("objectTypes");
			}
			// Replaces the whole table. Types missing from the new array disappear, and a later
			// entry whose name differs only in case overwrites an earlier one.
			_table.Clear();
			foreach (ENIObjectType objectType in objectTypes) {
				// A null Type on any element throws here, and the table is then left partly filled
				// because it was cleared first.
				_table[objectType.Type.ToLower()] = objectType;
			}
		}
	}

	#endregion


	#region Permission map members

	/// <summary>
	/// Holds L5:ENI object permission settings.
	/// </summary>
	public class ENIPermissionMap
	{
		private System.Collections.Hashtable _table = new System.Collections.Hashtable();

		internal ENIPermissionMap() {
		}

		/// <summary>
		/// Gets the permissions as they are currently known to L5:ENI.
		/// </summary>
		/// <returns>Permission names, e.g. "INSERT" or "DELETE". Each name
		/// matches the L5:ENI predefined macros "____accessINSERT", or
		/// "____accessDELETE".</returns>
		public string[] GetPermissions() {
			// A copy of the keys in no defined order. Both allowed and disallowed permissions are
			// included.
			string[] astResult = new string[_table.Count];
			_table.Keys.CopyTo(astResult, 0);
			return astResult;
		}

		/// <summary>
		/// Determines whether a specific permission is enabled. The parameter
		/// is case insensitive.
		/// </summary>
		/// <param name="stPermission">The permission to check.</param>
		/// <returns>
		/// <see langword="true"/> if the permission is enabled,
		/// otherwise <see langword="false"/>.
		/// </returns>
		/// <exception cref="ArgumentNullException">Thrown if <paramref name="stPermission"/> is <see langword="null"/></exception>
		public bool CheckAllowed(string stPermission) {
			if (stPermission == null) {
				throw new ArgumentNullException("stPermission");
			}
			// A permission that was never set counts as not allowed, which is the same result as
			// one explicitly set to false.
			return _table.ContainsKey(stPermission.ToLower()) && 
				((bool) _table[stPermission.ToLower()]);
		}

		internal void SetAllowed(string stPermission, bool bAllowed) {
			if (stPermission == null) {
				throw new ArgumentNullException("stPermission");
			}
			// Stored lowercased so that CheckAllowed matches regardless of case. GetPermissions
			// therefore returns lowercase names.
			_table[stPermission.ToLower()] = bAllowed;
		}
	}

	#endregion



	#region Server settings members

	/// <summary>
	/// Holds the current server configuration.
	/// </summary>
	public class ENIServerSettings
	{
		/// <summary>
		/// Server communication timeout. This many milliseconds is tolerated
		/// between two packets while server is waiting for more incoming packets.
		/// If the client does not send more packets the server closes the connection.
		/// </summary>
		public int CommTimeout;

		/// <summary>
		/// Server connection idle interval. While waiting for incoming connections
		/// the server accepts new connection only within this intervals (in milliseconds).
		/// </summary>
		public int IdleInterval;

		/// <summary>
		/// Whether to allow anonymous connections.
		/// </summary>
		public bool AllowAnonymous;

		/// <summary>
		/// The server will drop a client after it hasn't received a connection
		/// for this many seconds.
		/// </summary>
		public int ClientExpiration;

		/// <summary>
		/// Maximum number of connection trials before the server
		/// sends an error message.
		/// </summary>
		public int MaxTrials;

		/// <summary>
		/// Provider key of the active L7:ENI file provider.
		/// </summary>
		public string ActiveDriver;

		internal ENIServerSettings() {
		}
	}

	#endregion


	#region User information members

	/// <summary>
	/// User information
	/// </summary>
	public class ENIUserInfo
	{
		/// <summary>
		/// Type of the user.
		/// </summary>
		public enum UserType
		{
			/// <summary>
			/// Login user.
			/// </summary>
			Login,
			/// <summary>
			/// Anonymous login.
			/// </summary>
			Anonymous,
			/// <summary>
			/// Unspecified browse, the result of calling GetUsers.
			/// </summary>
			Browse
		};

		private UserType _type;
		private string _stIPAddress;
		private string _stName;
		private string _stFullName;
		private string _stDescription;
		private bool _bActive;
		private bool _bLoggedIn;
		private System.Collections.ArrayList _groups = new System.Collections.ArrayList();

		internal ENIUserInfo() {

		}

		/// <summary>
		/// User type.
		/// </summary>
		public UserType Type
		{
			get {
				return _type;
			}
		}

		/// <summary>
		/// IP address.
		/// </summary>
		public string IPAddress
		{
			get {
				return _stIPAddress;
			}
		}

		/// <summary>
		/// User name.
		/// </summary>
		public string Name
		{
			get {
				return _stName;
			}
		}

		/// <summary>
		/// User full name.
		/// </summary>
		public string FullName
		{
			get {
				return _stFullName;
			}
		}

		/// <summary>
		/// User full description.
		/// </summary>
		public string Description
		{
			get {
				return _stDescription;
			}
		}

		/// <summary>
		/// Was user active
		/// </summary>
		public bool Active
		{
			get{
				return _bActive;
			}
		}

		/// <summary>
		/// Was user logged in.
		/// </summary>
		public bool LoggedIn
		{
			get {
				return _bLoggedIn;
			}
		}

		/// <summary>
		/// All groups that the user belongs to.
		/// </summary>
		public string[] Groups
		{
			get {
				// Returns a copy, so callers cannot add groups. Duplicates added through AddGroup
				// are kept.
				string[] astResult = new string[_groups.Count];
				_groups.CopyTo(astResult);
				return astResult;
			}
		}

		internal void SetType(UserType type) {
			_type = type;
		}

		internal void SetIPAddress(string stIPAddress) {
			_stIPAddress = stIPAddress;
		}

		internal void SetName(string stName) {
			_stName = stName;
		}

		internal void SetFullName(string stFullName) {
			_stFullName = stFullName;
		}

		internal void SetDescription(string stDescription) {
			_stDescription = stDescription;
		}

		internal void SetActive(bool bActive) {
			_bActive = bActive;
		}

		internal void SetLoggedIn(bool bLoggedIn) {
			_bLoggedIn = bLoggedIn;
		}

		internal void AddGroup(string stGroup) {
			// The group is appended as given, without a check for null or duplicates.
			_groups.Add(stGroup);
		}
	}

	#endregion


	#region L7 file provider version messages

	/// <summary>
	/// Identifies either a number version or a label version of an object.
	/// A number version can be at most System.Int32.MaxValue long, a label
	/// can consist of arbitrary alphanumeric Latin-1 characters, e.g. "Beta1".
	/// Create the instance through the static members of the class. The power
	/// of this class is that it is passed as several ENI messages without any
	/// further type conversions inside your program. Just receive an ENIVersion
	/// instance and pass it as it is to a function that expects a version argument.
	/// </summary>
	public abstract class ENIVersion
	{
		/// <summary>
		/// Value may be empty but not null. No check is made that a number version is numeric.
		/// </summary>
		protected ENIVersion(string stValue) {
			if (stValue == null) {
				throw new ArgumentNullException("stValue");
			}
			_stValue = stValue;
		}

		/// <summary>
		/// Creates a new "version number" ENIVersion instance.
		/// </summary>
		/// <param name="stNumber">The version number text, e.g. "1.1"</param>
		/// <returns>A new ENIVersion instance.</returns>
		public static ENIVersion CreateNumber(string stNumber) {
			return new ENINumberVersion(stNumber);
		}

		/// <summary>
		/// Creates a new "version label" ENIVersion instance.
		/// </summary>
		/// <param name="stLabel">The version label, e.g. "Beta1".</param>
		/// <returns>A new ENIVersion instance</returns>
		public static ENIVersion CreateLabel(string stLabel) {
			return new ENILabelVersion(stLabel);
		}

		/// <summary>
		/// Determines whether this version identifies a label.
		/// </summary>
		public abstract bool IsLabel { get; }

		/// <summary>
		/// Determines whether this version identifies a number.
		/// </summary>
		public abstract bool IsNumber { get; }

		/// <summary>
		/// Returns the version specification as it is used within
		/// the message request, e.g. version-number="Beta1" or
		/// label-value="1.1".
		/// </summary>
		internal abstract string ParamName { get; }

		/// <summary>
		/// Returns the number/label text of the version, e.g. "1" or
		/// "Beta1".
		/// </summary>
		public string Value
		{
			get {
				return _stValue;
			}
		}

		private string _stValue;
	}

	/// <summary>
	/// Internal, so callers obtain instances only through ENIVersion.CreateNumber and test the kind
	/// with IsNumber or IsLabel.
	/// </summary>
	internal class ENINumberVersion : ENIVersion
	{
		public ENINumberVersion(string stValue)
			: base(stValue) {
		}

		/// <summary>
		/// Returns the version specification as it is used within
		/// the message request, e.g. version-number="Beta1".
		/// </summary>
		internal override string ParamName {
			get {
				// The number subclass answers "version" and the label subclass answers "label";
				// these strings are sent as the request parameter name, so changing them changes
				// the wire format.
				return "version";
			}
		}

		/// <summary>
		/// Returns false
		/// </summary>
		public override bool IsLabel {
			get {
				return false;
			}
		}

		/// <summary>
		/// Returns true
		/// </summary>
		public override bool IsNumber {
			get {
				return true;
			}
		}
	}

	internal class ENILabelVersion : ENIVersion
	{
		public ENILabelVersion(string stValue)
			: base(stValue) {
		}

		/// <summary>
		/// Returns the version specification as it is used within
		/// the message request, e.g. label-value="Beta1".
		/// </summary>
		internal override string ParamName {
			get {
				return "label";
			}
		}

		/// <summary>
		/// Returns true
		/// </summary>
		public override bool IsLabel {
			get {
				return true;
			}
		}

		/// <summary>
		/// Returns false
		/// </summary>
		public override bool IsNumber {
			get {
				return false;
			}
		}
	}

	/// <summary>
	/// Specifies information about an object version.
	/// </summary>
	public class ENIVersionInfo
	{
		/// <summary>
		/// Numeric version of an object.
		/// </summary>
		/// <see cref="Label"/>
		private string _stVersion;

		/// <summary>
		/// Labeled version of an object.
		/// </summary>
		/// <see cref="Version" />
		private string _stLabel;

		/// <summary>
		/// Date of the modification.
		/// </summary>
		private DateTime _dtDate;

		/// <summary>
		/// Comment entered during the check-out.
		/// </summary>
		private string _stComment;

		/// <summary>
		/// Action specified during the check-out.
		/// </summary>
		private string _stAction;

		/// <summary>
		/// Full name of the user who performed the check-out.
		/// </summary>
		private string _stUser;

		/// <summary>
		/// Is this version pinned.
		/// </summary>
		private bool _bPinned;

		internal ENIVersionInfo() {
		}

		/// <summary>
		/// Gets the revision number of an object, e.g. "1.1", "1.2", "1.3", etc. It can be
		/// always converted into an interger value using Int32.Parse. The
		/// value can be an empty string if a labeled version was requested.
		/// </summary>
		/// <seealso cref="Label" />
		public string Version
		{
			get {
				return _stVersion;
			}
		}

		/// <summary>
		/// Gets the label of a version, or as empty string if the version
		/// has no label.
		/// </summary>
		/// <seealso cref="Version" />
		public string Label
		{
			get {
				return _stLabel;
			}
		}

		/// <summary>
		/// Gets the date when the object version was captured.
		/// </summary>
		public DateTime Date
		{
			get {
				return _dtDate;
			}
		}

		/// <summary>
		/// Gets the comment given during the check-in of the object. This
		/// can be used to identify the purposes or the changes of an individual
		/// version.
		/// </summary>
		public string Comment
		{
			get {
				return _stComment;
			}
		}

		/// <summary>
		/// Gets the custom action ENIClient.acCustom specified for the object
		/// at this version.
		/// </summary>
		public string Action
		{
			get {
				return _stAction;
			}
		}

		/// <summary>
		/// Gets full name of the user who checked-in this version.
		/// </summary>
		public string User
		{
			get {
				return _stUser;
			}
		}

		/// <summary>
		/// Determines if this version is pinned
		/// </summary>
		public bool Pinned
		{
			get{
				return _bPinned;
			}
		}

		internal void SetVersion(string stVersion) {
			_stVersion = stVersion;
		}

		internal void SetLabel(string stLabel) {
			_stLabel = stLabel;
		}

		internal void SetDate(DateTime dtDate) {
			_dtDate = dtDate;
		}

		internal void SetComment(string stComment) {
			_stComment = stComment;
		}

		internal void SetAction(string stAction) {
			_stAction = stAction;
		}

		internal void SetUser(string stUser) {
			_stUser = stUser;
		}

		internal void SetPinned(bool bPinned) {
			_bPinned = bPinned;
		}
	}

	#endregion


	#region Exception members

	/// <summary>
	/// Reports a malformed or unexpected server reply, as distinct from an error the server
	/// reported deliberately.
	/// </summary>
	public class ENIProtocolException : ApplicationException
	{
		private string _stReason;

		internal ENIProtocolException(string stReason) {
			_stReason = stReason;
		}

		/// <summary>
		/// See ApplicationException.
		/// </summary>
		public override string Message
		{
			get {
				// The localized "ProtocolError" prefix is combined with the reason at read time
				// and is not stored, so it follows the string table current when Message is read.
				return Common.GetString("ProtocolError") + " " + _stReason;
			}
		}
	}

	/// <summary>
	/// The constructor is private, so instances come only from Create, which parses the server's
	/// error parameter.
	/// </summary>
	public class ENIDatabaseException : ApplicationException
	{
		int _nErrorCode;
		string _stErrorText;
		ENIDatabaseProxy _proxy;

		private ENIDatabaseException(int nErrorCode, string stErrorText, ENIDatabaseProxy proxy) {
			_nErrorCode = nErrorCode;
			_stErrorText = stErrorText;
			_proxy = proxy;
		}

		/// <summary>
		/// Always returns an exception, never throws one. Both a missing parameter and a parameter
		/// not named "error" (compared case-insensitively) give an ENIProtocolException instead of
		/// a database error.
		/// </summary>
		internal static Exception Create(ENIParam errorParam, ENIDatabaseProxy proxy) {
			if (errorParam == null) {
				return new ENIProtocolException("No error parameter present");
			}
			if (
				String.Compare(errorParam.Name, "error", true)
				!= 0) {
				return new ENIProtocolException("No error parameter present");
			}
			bool bHasErrorCode, bHasErrorText;
			int nErrorCode = Common.GetIntParam(errorParam, "error-code", out bHasErrorCode);
			string stErrorText = Common.GetStringParam(errorParam, "error-text", out bHasErrorText);
			string stMessage = null;
			// The message text is chosen in order. It starts from the table text for the code, and
			// the server's own error-text then overrides it. If neither is present, Message is
			// null.
			if (bHasErrorCode) {
				stMessage = Common.GetDBERRString(nErrorCode);
			}
			if (bHasErrorText) {
				stMessage = stErrorText;
			}
			// ErrorCode is whatever GetIntParam returned, even when the parameter was absent, so
			// check the message before trusting a code.
			return new ENIDatabaseException(nErrorCode, stMessage, proxy);
		}

		public int ErrorCode
		{
			get {
				return _nErrorCode;
			}
		}
		public override string Message
		{
			get {
				return _stErrorText;
			}
		}
		public ENIDatabaseProxy Proxy
		{
			get {
				return _proxy;
			}
		}
	}

	#endregion

	/// <summary>
	/// The callback receives the increment since the last call, the running completed count and the
	/// total, together with the caller's data object.
	/// </summary>
	public delegate void MultiOperationProgressCallback(int nItemsIncrement, int nItemsCompleted, int nItemsTotal, object data);
}
