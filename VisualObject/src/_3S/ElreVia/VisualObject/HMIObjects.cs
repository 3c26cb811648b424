/*
 * Defines the stored settings object for an HMI visualization and the nested settings objects it
 * owns. HMIVisualizationObject holds one instance each of view, communication, build type and
 * source-communication settings. The source-communication settings in turn hold network scan
 * settings and login settings, and the login settings hold credentials. Each owner creates its
 * child in a field initializer and exposes it only through a getter, so callers change the child
 * in place rather than replace it. Enum state is stored through private int or uint properties
 * that cast to and from the enum. Credentials keep the password only as encrypted bytes with its
 * own salt and IV.
 */
namespace PELTELOR.ElreVia.VisualObject
{
	using System;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.Security.Cryptography;
	using System.Text;

	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.DeviceObject;
	using PELTELOR.ElreVia.Utilities;
	using ObjectManager = PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Device;
	using PELTELOR.ElreVia.Core.Online;
	using PELTELOR.ElreVia.Core.Objects;

    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{3CD53FD7-21FE-42c9-9B1B-656E5877FEBE}")]
	public class HMIVisualizationObject : HMIVisualizationClientBase, IHMIVisualizationObject2
	{		
        #region Private Fields

        private HMIBuildTime _buildTime = HMIBuildTime.OnDownload;

		/// <summary>
		/// Null until set, and declared with null as its storage default at storage version
		/// 3.4.4.0.
		/// </summary>
		[ObjectManager.DefaultSerialization("VisualizationStyle")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue(null)]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stVisualizationStyle = null;

		/// <summary>
		/// _buildTime is not stored itself; this property stores it as the enum's underlying int,
		/// and the cast back does not check that the number names a defined HMIBuildTime member.
		/// </summary>
		[ObjectManager.DefaultSerialization("BuildTime")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private int BuildTimeSerialization
		{
			get { return (int)_buildTime; }
			set { _buildTime = (HMIBuildTime)value; }
		}

		[ObjectManager.DefaultSerialization("HMIViewSettings")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMIViewSettings _hmiViewSettings = new HMIViewSettings();

		[ObjectManager.DefaultSerialization("HMIComm")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMICommSettings _commSettings = new HMICommSettings();
		
		/// <summary>
		/// Unlike the other settings fields, marked DuplicationMethod.None.
		/// </summary>
		[ObjectManager.DefaultSerialization("BuildType")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.None)]
		private HMIBuildTypeInfo _buildType = new HMIBuildTypeInfo();

		[ObjectManager.DefaultSerialization("SourceComm")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMISourceCommunicationSettings _sourcePlcCommSettings = new HMISourceCommunicationSettings();

		/// <summary>
		/// Device identification is stored through a SerializableDeviceIdentification wrapper built
		/// from _devIdent on each read. Writing rebuilds _devIdent through the wrapper's
		/// DeviceIdentification, so a stored null comes back as a null _devIdent.
		/// </summary>
		[ObjectManager.DefaultSerialization("DeviceIdent")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private SerializableDeviceIdentification DeviceIdentificationSerialization
		{
			get
			{
				if (_devIdent != null)
					return new SerializableDeviceIdentification(_devIdent);
				return null;
			}
			set
			{
				if (value == null)
					_devIdent = null;
				else
					_devIdent = value.DeviceIdentification;
			}
		}

		private Core.Device.IDeviceIdentification _devIdent = null;

		/// <summary>
		/// Each new instance starts with a fresh random GUID, which HMIDeviceGuid lets callers
		/// overwrite.
		/// </summary>
		[ObjectManager.DefaultSerialization("HMIDeviceObjGuid")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private Guid _gdHMIDeviceObject = Guid.NewGuid();

        #endregion

        #region Public Properties

		/// <summary>
		/// Returns the owned HMICommSettings instance; with no setter, changes go through the
		/// returned object.
		/// </summary>
		public ICommunicationSettings HMICommunicationSettings
		{
			get { return _commSettings; }
		}

		public Core.Device.IDeviceIdentification HMIDeviceIdentification
		{
			get { return _devIdent; }
			set { _devIdent = value; }
		}

		public Guid HMIDeviceGuid
		{
			get { return _gdHMIDeviceObject; }
			set { _gdHMIDeviceObject = value; }
		}

		public IHMIBuildType BuildType
		{
			get { return _buildType; }
		}

		public HMIBuildTime BuildTime
		{
			get { return _buildTime; }
			set { _buildTime = value; }
		}

		public IHMISourceCommunicationSettings HMI2PlcCommunicationSettings
		{
			get { return _sourcePlcCommSettings; }
		}

        /// <summary>
        /// Always false for this type, whatever the settings.
        /// </summary>
        public override bool RequiresDownloadedVisualization
        {
            get { return false; }
        }

		public ICommonVisualizationClientViewSettings CommonViewSettings
		{
			get { return _hmiViewSettings; }
		}

		public string VisualizationStyle
		{
			get { return _stVisualizationStyle; }
			set { _stVisualizationStyle = value; }
		}

		#endregion

        public override Guid Namespace
        {
            get { return Guids.HMIVisuNamespace; }
        }

        /// <summary>
        /// Reads the TypeGuid attribute declared on this class by reflection; indexing [0] relies
        /// on that attribute staying on the class, otherwise the getter throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static Guid TypeGuid
		{
			get 
			{
				Core.Components.TypeGuidAttribute attr = 
                    (Core.Components.TypeGuidAttribute)typeof(HMIVisualizationObject).GetCustomAttributes(typeof(Core.Components.TypeGuidAttribute), false)[0];
				return attr.Guid;
			}
		}

		#region Overrides

		/// <summary>
		/// Parent and child acceptance and relationship checks all delegate to
		/// HMIVisualizationCommon, so the rules shared with it live there.
		/// </summary>
		public override bool AcceptsChildObject(Type childObjectType)
		{
			return HMIVisualizationCommon.AcceptsChildObject(childObjectType);
		}

        public override bool AcceptsParentObject(IObject parentObject)
		{
			return HMIVisualizationCommon.AcceptsParentObject(parentObject);
		}

        public override int CheckRelationships(IObject parentObject, IObject[] childObjects)
        {
            return HMIVisualizationCommon.CheckRelationships(parentObject, childObjects);
        }

		/// <summary>
		/// Accepts a name only if Utilities.CheckIdentifier does.
		/// </summary>
		public override bool CheckName(string stName)
		{
			return Utilities.CheckIdentifier(stName);
		}

		#endregion
	}

    /// <summary>
    /// Holds device and gateway addressing. None of the setters validate, so names and address may
    /// be null, and GatewayGuid starts as Guid.Empty.
    /// </summary>
    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{9E0420C8-C4D5-4472-BB6B-3B40D90207F3}")]
	public class HMICommSettings : GenericObject2, ICommunicationSettings
	{
		[ObjectManager.DefaultSerialization("DeviceName")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stDeviceName = null;

		[ObjectManager.DefaultSerialization("DeviceAddr")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private IDeviceAddress _deviceAddress = null;

		[ObjectManager.DefaultSerialization("GatewayName")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stGatewayName = null;

		[ObjectManager.DefaultSerialization("GatewayGuid")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private Guid _gatewayGuid = Guid.Empty;

		public string DeviceName
		{
			get { return _stDeviceName; }
			set { _stDeviceName = value; }
		}

		public IDeviceAddress DeviceAddress
		{
			get { return _deviceAddress; }
			set { _deviceAddress = value; }
		}

		public string GatewayName
		{
			get { return _stGatewayName; }
			set { _stGatewayName = value; }
		}

		public Guid GatewayGuid
		{
			get { return _gatewayGuid; }
			set { _gatewayGuid = value; }
		}
    }

    /// <summary>
    /// The build type is stored as an int through BuildTypeSerialization and defaults to Manual;
    /// the package path starts empty.
    /// </summary>
    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{A5C89908-EF2D-4264-B656-E968CE6CE1F8}")]
	public class HMIBuildTypeInfo : GenericObject2, IHMIBuildType
	{
		[ObjectManager.DefaultSerialization("BuildType")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private int BuildTypeSerialization
		{
			get { return (int)_buildType; }
			set { _buildType = (HMIBuildType)value; }
		}

		[ObjectManager.DefaultSerialization("PackagePath")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stPackagePath = string.Empty;

		private HMIBuildType _buildType = HMIBuildType.Manual;

		public HMIBuildType BuildType
		{
			get { return _buildType; }
			set { _buildType = value; }
		}

		public string HMIPackagePath
		{
			get { return _stPackagePath; }
			set 
			{ 
				// Null is rejected, but an empty string is accepted.
				if (value == null)
					throw new ArgumentNullException("HMIPackagePath");
				_stPackagePath = value; 
			}
		}
    }
    
    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{46C78977-9011-41d7-B496-46734157005D}")]
	public class HMISourceCommunicationNetworkScanSettings : GenericObject2, IHMISourceCommunicationNetworkScanSettings2
    {
        public HMISourceCommunicationNetworkScanSettings()
        {
            // Sets the flags through the storage property, which skips the ScanFlags check; the
            // value equals the field initializer.
            ScanFlagsForSerialize = (uint)HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique;
        }

		[ObjectManager.DefaultSerialization("PlcName")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stPlcName = string.Empty;

		/// <summary>
		/// Raw uint view of _scanFlags used for storage. It casts without the exactly-one-of-two
		/// check that ScanFlags performs, so stored data sets the flags unchecked.
		/// </summary>
		[ObjectManager.DefaultSerialization("ScanFlags")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue((uint)HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique)]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private uint ScanFlagsForSerialize
		{
			get { return (uint)_scanFlags; }
			set { _scanFlags = (HMISourceCommunicationNetworkScanFlags)value; }
		}

		/// <summary>
		/// Kept as text rather than an int. The public setter only accepts text that
		/// ParseIntegralValue can read, and PlcTargetTypeAsInt converts it back on demand; the
		/// default "4096" yields 4096.
		/// </summary>
		[ObjectManager.DefaultSerialization("PlcTargetTypeAsString")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue("4096")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stTargetType = "4096";

		[ObjectManager.DefaultSerialization("PlcTargetId")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue("")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stTargetId = string.Empty;

		[ObjectManager.DefaultSerialization("PlcTargetVersion")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue("")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stTargetVersion = string.Empty;

		[ObjectManager.DefaultSerialization("PlcChildOf")]
        [StorageVersion("3.4.4.0")]
        [StorageDefaultValue("")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stPlcChildOf = string.Empty;

		public string PlcName
		{
			get { return _stPlcName; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("PlcName");
				_stPlcName = value; 
			}
		}

		/// <summary>
		/// Shared converter fetched once, when the type is first used; ParseIntegralValue is its
		/// only user here.
		/// </summary>
		static Core.LanguageModel.IConverterFromIEC s_ConverterFromIEC = Core.SystemInstances.LanguageModelMgr.GetConverterFromIEC();

		/// <summary>
		/// Returns true with the converted integer, or false with 0 if the converter or
		/// Convert.ToInt32 throws, for example when the literal's value lies outside the int range.
		/// Every exception is swallowed, so callers cannot tell why parsing failed. If the
		/// converter returns without setting objValue, Convert.ToInt32 turns null into 0 and the
		/// result is true.
		/// </summary>
		private static bool ParseIntegralValue(string st, out int iValue)
		{
			try
			{
				object objValue = null;
				Core.LanguageModel.TypeClass type = default(Core.LanguageModel.TypeClass);
				s_ConverterFromIEC.GetInteger(st, ref objValue, ref type);
				iValue = System.Convert.ToInt32(objValue);
				return true;
			}
			catch
			{
				iValue = default(int);
				return false;
			}
		}

		/// <summary>
		/// Keeps the two connect flags exclusive. Setting true adds ConnectOnlyIfUnique and removes
		/// ConnectToFirstFound, and setting false does the reverse; other bits in _scanFlags stay
		/// as they were.
		/// </summary>
		public bool ConnectOnlyIfUnique
		{
			get { return (_scanFlags & HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique) != 0; }
			set
			{
				if (value)
				{
					_scanFlags |= HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique;
					_scanFlags &= ~HMISourceCommunicationNetworkScanFlags.ConnectToFirstFound;
				}
				else
				{
					_scanFlags |= HMISourceCommunicationNetworkScanFlags.ConnectToFirstFound;
					_scanFlags &= ~HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique;
				}
			}
		}

		/// <summary>
		/// Rejects a value with neither or both connect flags. For example, ConnectToFirstFound
		/// alone is accepted, while ConnectToFirstFound | ConnectOnlyIfUnique, or a value holding
		/// only other bits, throws ArgumentException.
		/// </summary>
		public HMISourceCommunicationNetworkScanFlags ScanFlags
		{
			get { return _scanFlags; }
			set 
			{
				HMISourceCommunicationNetworkScanFlags ifAll = HMISourceCommunicationNetworkScanFlags.ConnectToFirstFound | HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique;
				if ((value & ifAll) == 0 || (value & ifAll) == ifAll)
					throw new ArgumentException("Invalid flag combination, either ForExactMatch or ForFirstMatch must be set");

				_scanFlags = value;
			}
		}

		public string PlcTargetType
		{
			get { return _stTargetType; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException("PlcTargetType");
				int iValue;
				// Parsing only validates the text: the number is discarded and the caller's
				// original text is stored.
				if (!ParseIntegralValue(value, out iValue))
					throw new ArgumentException("Not a valid integer literal");

				_stTargetType = value; 
			}
		}

		public string PlcTargetId
		{
			get { return _stTargetId; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("PlcTargetId");
				_stTargetId = value; 
			}
		}

		public string PlcTargetVersion
		{
			get { return _stTargetVersion; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("PlcTargetVersion");
				_stTargetVersion = value; 
			}
		}

		public string PlcChildOf
		{
			get { return _stPlcChildOf; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("PlcChildOf");
				_stPlcChildOf = value; 
			}
		}

		/// <summary>
		/// Parses the stored text on each call. The Assert fires only in debug builds. The field is
		/// stored directly, so unparsable text can arrive from storage, and in release builds such
		/// text yields 0.
		/// </summary>
		internal int PlcTargetTypeAsInt
		{
			get
			{
				int iValue;
				bool bValid = ParseIntegralValue(_stTargetType, out iValue);
				System.Diagnostics.Debug.Assert(bValid, "bValid");
				return iValue;
			}
		}

		/// <summary>
		/// Starts as ConnectOnlyIfUnique, so a new object meets the one-flag rule before any setter
		/// runs.
		/// </summary>
		private HMISourceCommunicationNetworkScanFlags _scanFlags = HMISourceCommunicationNetworkScanFlags.ConnectOnlyIfUnique;
	}

    /// <summary>
    /// Keeps the username in clear and the password only as Rijndael-encrypted bytes, which
    /// Password decrypts on every read. Ciphertext, salt and IV are stored separately, and all
    /// three are needed to recover the password.
    /// </summary>
    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{E210A04A-2329-43ef-ACAB-8978D37E386B}")]
	public class HMICredentials : GenericObject2, IHMICredentials
	{
        /// <summary>
        /// These values and VarDummy0/VarDummy1 serve only as index arithmetic in CreateRijndael
        /// when choosing characters from s_cData. Changing any of them changes the derived key and
        /// makes passwords already stored unreadable.
        /// </summary>
        private static uint s_Magic1 { get { return 2884190769 + (uint)VarDummy0; } }
        private static uint s_Magic2 { get { return 2884190769 * (uint)VarDummy1; } }
        private static uint s_Magic3 { get { return 4067872054 * (uint)VarDummy1 + (uint)VarDummy0; } }
        private static readonly char[] s_cData = new char[] { 'P', 'L', 'A', 'C', 'E', 'H', 'O', 'L', 'D', 'R' };
		private static int VarDummy0 = 0, VarDummy1 = 1;
		/// <summary>
		/// One shared cryptographic generator supplies the salt and IV bytes.
		/// </summary>
		private static readonly RandomNumberGenerator RNG = new RNGCryptoServiceProvider();
		private static readonly Encoding s_Encoding = Encoding.UTF8;

		[ObjectManager.DefaultSerialization("Username")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _stUsername = string.Empty;

		/// <summary>
		/// Ciphertext, salt and IV start null, and Password returns an empty string until all three
		/// are set by the setter or from storage.
		/// </summary>
		[ObjectManager.DefaultSerialization("PasswordCrypted")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private byte[] _btPWData = null;

		[ObjectManager.DefaultSerialization("PasswordSalt")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private byte[] _btSalt = null;

		[ObjectManager.DefaultSerialization("PasswordIV")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private byte[] _btIV = null;

		/// <summary>
		/// Returns a new array filled with cryptographically random bytes; 16 is used for both the
		/// salt and the IV.
		/// </summary>
		private byte[] GetRandomBytes(int nCount)
		{
			byte[] salt = new byte[nCount];
			RNG.GetBytes(salt);
			return salt;
		}

		/// <summary>
		/// Builds a fixed passphrase from s_cData and derives the key from it with the current
		/// _btSalt, so the salt and IV must be assigned before this call. PasswordDeriveBytes with
		/// SHA256 and 1000 iterations yields the 32 bytes of a 256-bit key. The IV comes from
		/// _btIV, whose 16 bytes match Rijndael's default 128-bit block. The same salt always gives
		/// the same key, which lets the getter decrypt with the stored salt.
		/// </summary>
		private SymmetricAlgorithm CreateRijndael()
		{
			string stPw = string.Empty;
			stPw += s_cData[s_Magic1 ^ s_Magic2];
			stPw += s_cData[(s_Magic2 ^ s_Magic1) + 1];
			stPw += s_cData[(byte)(s_Magic3 - s_Magic2)];
			stPw += s_cData[(byte)(s_Magic3 - s_Magic1) - 1];
			stPw += s_cData[7];
			stPw += s_cData[8];

			// Adds the same byte-truncated difference three times, then reduces it modulo 4, so
			// sum is always between 0 and 3.
			uint sum = 0U;
			for (int i = 0; i < 3; i++)
				sum = sum + (byte)(s_Magic3 - s_Magic1);
			sum %= 4;
			stPw += s_cData[sum];
			stPw += s_cData[((sum * 2) % 4) + (s_Magic1 ^ s_Magic2)];
			stPw += s_cData[((byte)(s_Magic3 - s_Magic1) * 2) - VarDummy1];
			
			stPw += s_cData[((byte)(s_Magic3 - s_Magic2) + (s_Magic1 ^ s_Magic2)) + VarDummy1];

			#pragma warning disable 0618
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(stPw, _btSalt, "SHA256", 1000);
			#pragma warning restore 0618
			SymmetricAlgorithm sa = Rijndael.Create();
			sa.KeySize = 256;
			sa.Key = pdb.GetBytes(32);
			sa.Padding = PaddingMode.PKCS7;			
			sa.IV = _btIV;
			return sa;
		}

		public string Username
		{
			get { return _stUsername; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException("Username");
				_stUsername = value; 
			}
		}
		
		/// <summary>
		/// Decrypts on each call. The ciphertext is read through a CryptoStream in 128-byte chunks
		/// until Read returns 0, and the plaintext bytes are decoded as UTF-8. A wrong key or
		/// damaged ciphertext makes the read throw a CryptographicException, which this getter does
		/// not catch. The finally block still clears the algorithm and closes the streams.
		/// </summary>
		public string Password
		{
			get
			{
				if (_btIV == null || _btSalt == null || _btPWData == null)
				{
					return string.Empty;
				}

				SymmetricAlgorithm symAlg = null;
				ChunkedMemoryStream memStrIn = null;
				CryptoStream csInput = null;

				try
				{
					symAlg = CreateRijndael();
					memStrIn = new ChunkedMemoryStream(_btPWData);

					csInput = new CryptoStream(memStrIn, symAlg.CreateDecryptor(), CryptoStreamMode.Read);

					int nRead;
					byte[] buffer = new byte[128];
					ChunkedMemoryStream memStrOut = new ChunkedMemoryStream();

					while ((nRead = csInput.Read(buffer, 0, buffer.Length)) != 0)
					{
						memStrOut.Write(buffer, 0, nRead);
					}
                    return s_Encoding.GetString(memStrOut.ToArray());
				}
				finally
				{
					if (symAlg != null) 
						symAlg.Clear();
					if (csInput != null)
						csInput.Close();
					if (memStrIn != null)
						memStrIn.Close();
				}
			}
			// Each assignment draws a fresh salt and IV, so setting the same password twice stores
			// different bytes. The plaintext is UTF-8 encoded and written through the encryptor;
			// under PKCS7 an empty string still yields one 16-byte padded block.
			set
			{
				if (value == null)
					throw new ArgumentNullException("Password");

				// Must come before CreateRijndael, which reads both fields.
				_btSalt = GetRandomBytes(16);
				_btIV = GetRandomBytes(16);

				SymmetricAlgorithm symAlg = null;
				ChunkedMemoryStream memStrOut = null;
				CryptoStream csOutput = null;

				try
				{
					symAlg = CreateRijndael();
					memStrOut = new ChunkedMemoryStream();

					csOutput = new CryptoStream(memStrOut, symAlg.CreateEncryptor(), CryptoStreamMode.Write);
                    byte[] inData = s_Encoding.GetBytes(value);
					csOutput.Write(inData, 0, inData.Length);
				}
				finally
				{
					if (symAlg != null)
						symAlg.Clear();
					if (csOutput != null)
						csOutput.Close();
					if (memStrOut != null)
						memStrOut.Close();
				}
				// Read only after the finally block has closed csOutput, because closing the
				// CryptoStream writes the final padded block into memStrOut.
				_btPWData = memStrOut.ToArray();
			}
		}
	}
    
    /// <summary>
    /// Pairs the login type, stored as an int, with one owned HMICredentials instance; the login
    /// type starts at the enum's zero value.
    /// </summary>
    [StorageVersion("3.4.3.0")]
	[PELTELOR.ElreVia.Core.Components.TypeGuid("{42A83093-D2CF-4653-9A37-D9E7C04493EA}")]
	public class HMISourceCommunicationLoginSettings : GenericObject2, IHMISourceCommunicationLoginSettings
	{
		[ObjectManager.DefaultSerialization("LoginType")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private int LoginTypeSerialization
		{
			get { return (int)_loginType; }
			set { _loginType = (HMISourceCommunicationLoginType)value; }
		}

		[ObjectManager.DefaultSerialization("Credentials")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMICredentials _credentials = new HMICredentials();

		private HMISourceCommunicationLoginType _loginType;

		public HMISourceCommunicationLoginType LoginType
		{
			get { return _loginType; }
			set { _loginType = value; }
		}

		public IHMICredentials Credentials
		{
			get { return _credentials; }
		}
    }

    /// <summary>
    /// Holds the communication type, stored as an int and starting at the enum's zero value, and
    /// owns one scan settings and one login settings instance exposed through getters only.
    /// </summary>
    [StorageVersion("3.4.3.0")]
    [PELTELOR.ElreVia.Core.Components.TypeGuid("{E0B57F03-EC1E-489c-B6E2-84C7D5517E45}")]
	public class HMISourceCommunicationSettings : GenericObject2, IHMISourceCommunicationSettings
	{
		[ObjectManager.DefaultSerialization("CommType")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private int CommTypeSerialization
		{
			get { return (int)_commType; }
			set { _commType = (HMISourceCommunicationType)value; }
		}

		[ObjectManager.DefaultSerialization("ScanSettings")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMISourceCommunicationNetworkScanSettings _scanSettings = new HMISourceCommunicationNetworkScanSettings();

		[ObjectManager.DefaultSerialization("LoginSettings")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private HMISourceCommunicationLoginSettings _loginSettings = new HMISourceCommunicationLoginSettings();

		HMISourceCommunicationType _commType;

		public HMISourceCommunicationType CommunicationType
		{
			get { return _commType; }
			set { _commType = value; }
		}

		public IHMISourceCommunicationNetworkScanSettings ScanSettings
		{
			get { return _scanSettings; }
		}

		public IHMISourceCommunicationLoginSettings LoginSettings
		{
			get { return _loginSettings; }
		}
    }

    /// <summary>
    /// Storable copy of a device identification. The constructor copies type, id and version from
    /// an existing identification, and DeviceIdentification builds a new one from them through
    /// Common.DeviceRepository on every read.
    /// </summary>
    [StorageVersion("3.4.3.0")]
	[PELTELOR.ElreVia.Core.Components.TypeGuid("{26D34CE9-EBE3-4e0c-A2D3-502A216F9F86}")]
	public class SerializableDeviceIdentification : GenericObject2
	{
		/// <summary>
		/// Marked DuplicationMethod.None, unlike Id and Version.
		/// </summary>
		[ObjectManager.DefaultSerialization("Type")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.None)]
		private int _type = 0;
		[ObjectManager.DefaultSerialization("Id")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _id = null;
		[ObjectManager.DefaultSerialization("Version")]
        [StorageVersion("3.4.3.0")]
		[ObjectManager.DefaultDuplication(DuplicationMethod.ByValue)]
		private string _version = null;

		/// <summary>
		/// Leaves type 0 and a null id and version until stored values are assigned.
		/// </summary>
		public SerializableDeviceIdentification()
		{
		}

		public SerializableDeviceIdentification(Core.Device.IDeviceIdentification ident)
		{
			if (ident == null)
                throw new ArgumentNullException("ident");
			_id = ident.Id;
			_type = ident.Type;
			_version = ident.Version;
		}

		public Core.Device.IDeviceIdentification DeviceIdentification
		{
			get { return Common.DeviceRepository.CreateDeviceIdentification(_type, _id, _version); }
		}
	}

}
