/*
 * Holds the serializable identity, description and parameter objects that online handling passes
 * around for a target device, plus a read-only absolute address record. The serialization
 * attributes on each field name its stored key and the storage version that added it. TargetIdent
 * and DeviceDescription are mostly set once in their constructors and then read through
 * properties. GatewayParams keeps a long-keyed dictionary and, after loading, turns boxed uint
 * keys into long keys so that long-based lookups and the Ids list work on older data.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.DeviceObject;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Online.GwClient;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.OnlineManager
{

	/****************************************************************************/
	/*** Target Ident															***/
	/****************************************************************************/
	[StorageVersion ("3.3.0.0")]
	[TypeGuid ("{e8dff60d-53f2-44cd-b561-3cddc9a57799}")]
	public class TargetIdent : GenericObject2, ITargetIdent
	{
		/* class attributes */
		[DefaultSerialization ("Type")]
		[StorageVersion ("3.3.0.0")]
		[DefaultDuplication (DuplicationMethod.Reference)]
		private long				_lType = 0;

		[DefaultSerialization ("Id")]
		[StorageVersion ("3.3.0.0")]
		[DefaultDuplication (DuplicationMethod.Reference)]
		private long				_lId = 0;

		[DefaultSerialization ("Version")]
		[StorageVersion ("3.3.0.0")]
		[DefaultDuplication (DuplicationMethod.Reference)]
		private long				_lVersion = 0;


		/* constructors */
		public TargetIdent ()
			:this (0, 0, 0)
		{
		}

		/// <summary>
		/// Each uint argument is widened to long, so stored values are never negative and range
		/// from 0 to uint.MaxValue; the parameterless constructor gives 0 for all three.
		/// </summary>
		public TargetIdent (uint uiTargetType, uint uiTargetId, uint uiTargetVersion)
		{
			_lType = (long)uiTargetType;
			_lId = (long)uiTargetId;
			_lVersion = (long)uiTargetVersion;
		}

		/* class properties */

		public long Type
		{
			get { return _lType; }
		}

		public long Id
		{
			get { return _lId; }
		}

		public long Version
		{
			get { return _lVersion; }
		}
	}

	/****************************************************************************/
	/*** DeviceDescription														***/
	/****************************************************************************/
	[StorageVersion ("3.3.0.0")]
	[TypeGuid ("{99B1D16D-0343-4882-AA7D-B9A9B8AF03E2}")]
	public class DeviceDescription : GenericObject2, ITargetDescription3
	{
		[DefaultSerialization ("DeviceAddress")]
		[StorageVersion ("3.3.0.0")]
		protected IDeviceAddress _addrDevice;

		[DefaultSerialization ("ParentAddress")]
		[StorageVersion ("3.3.0.0")]
		protected IDeviceAddress _addrParent;

		[DefaultSerialization ("Ident")]
		[StorageVersion ("3.3.0.0")]
		[DefaultDuplication (DuplicationMethod.Reference)]
		protected ITargetIdent _ident = new TargetIdent ();

		[DefaultSerialization ("Name")]
		[StorageVersion ("3.3.0.0")]
		protected string _stName;

		[DefaultSerialization ("Properties")]
		[StorageVersion ("3.3.0.0")]
		protected Hashtable _properties = new Hashtable ();
	
		[DefaultSerialization ("TypeName")]
		[StorageVersion ("3.3.0.0")]
		protected string _stTypeName;
	
		[DefaultSerialization ("VendorName")]
		[StorageVersion ("3.3.0.0")]
		protected string _stVendorName;

		[DefaultSerialization ("LockToCache")]
		[StorageVersion ("3.3.0.0")]
		protected bool _bLockToCache;

		[DefaultSerialization("BlockDriver")]
		[StorageVersion("3.4.2.0")]
		[StorageDefaultValue((byte)0)]
		protected byte _byBlockDriverType = 0;

		[DefaultSerialization("BlockDriverAddress")]
		[StorageVersion("3.4.2.0")]
		[StorageDefaultValue("")]
		protected string _stBlockDriverAddress = string.Empty;

		public ITargetIdent Ident { get { return _ident; } }
		public IDeviceAddress Address { get { return _addrDevice; } }
		public IDeviceAddress ParentAddress { get { return _addrParent; } }
		public string Name { get { return _stName; } }
		public Hashtable Properties { get { return _properties; } }
		public string TypeName { get { return _stTypeName; } }
		public bool LockToCache { get { return _bLockToCache; } set { _bLockToCache = value; } }
		public string VendorName { get { return _stVendorName; } set { _stVendorName = value; } }

		public DeviceDescription()
			: this(null, null, null, "", "", "")
		{
			_stBlockDriverAddress = string.Empty;
		}

		public DeviceDescription (IDeviceAddress addrDevice, IDeviceAddress addrParent,
			TargetIdent ident, string stName, string stTypeName, string stVendorName)
		{
			_addrDevice = addrDevice;
			_stName = stName;
			_stTypeName = stTypeName;
			_addrParent = addrParent;
			_stVendorName = stVendorName;
			// This overwrites the field initializer, so the parameterless constructor, which
			// passes null, leaves Ident null rather than a zeroed TargetIdent.
			_ident = ident;
			_stBlockDriverAddress = string.Empty;
			_byBlockDriverType = 0;
		}

		/// <summary>
		/// The enum is kept as a raw byte, so a value outside the enum's members still round-trips
		/// as its number.
		/// </summary>
		public BlockDriverType BlockDriver
		{
			get { return (BlockDriverType)_byBlockDriverType; }
			set { _byBlockDriverType = (byte)value; }
		}
		public string BlockDriverAddress
		{
			get { return _stBlockDriverAddress; }
			set { _stBlockDriverAddress = value; }
		}
	}


	/****************************************************************************/
	/*** GatewayParams															***/
	/****************************************************************************/
	[TypeGuid("{4FA544BC-3BAC-4b42-8909-F7ECAD0BF1CE}")]
	[StorageVersion("3.3.0.0")]
	public class GatewayParams : GenericObject2, IGatewayParams
	{
		#region Attributes

		[DefaultSerialization("Params")]
		[StorageVersion("3.3.0.0")]
		[StorageSaveAsNonGenericCollection("3.3.0.0-3.5.0.255")]
		[DefaultDuplication(DuplicationMethod.Reference)]
		private LDictionary<object, object> _params = new LDictionary<object, object>();

		#endregion Attributes

		#region IGatewayParams Members

		/// <summary>
		/// Keys are boxed longs, so a key stored as a boxed uint would not be found here;
		/// AfterDeserialize converts such keys. A missing id and an id stored with a null value
		/// both read as null.
		/// </summary>
		public object this[long lParamId]
		{
			get
			{
				object value = null;
				if (_params.TryGetValue(lParamId, out value))
					return value;
				return null;
			}
			// Setting replaces an existing entry by removing then adding, so this[5] = "a"
			// followed by this[5] = "b" leaves one entry holding "b".
			set
			{
				if (_params.ContainsKey(lParamId))
					_params.Remove(lParamId);

				_params.Add(lParamId, value);
			}
		}

		/// <summary>
		/// Two sets match when they hold the same ids and equal values per id, in any order:
		/// {1:"x", 2:null} equals {2:null, 1:"x"}.
		/// </summary>
		public bool Equals(IGatewayParams value)
		{
			long[] paramIds = value.Ids;
			long[] myParamIds = Ids;

			if(paramIds.Length != myParamIds.Length)
				return false;

			// Sorting lets ids be compared position by position; Ids builds a new array on each
			// call, so sorting myParamIds leaves the dictionary unchanged.
			Array.Sort(paramIds);
			Array.Sort(myParamIds);

			for (int i = 0; i < myParamIds.Length; i++)
			{
				// After sorting equal-length arrays, any mismatch here means the key sets differ.
				if (myParamIds[i] != paramIds[i])
					return false;

				object o1 = this[myParamIds[i]];
				object o2 = value[myParamIds[i]];
				// A null value matches only another null; otherwise the stored object's Equals
				// decides.
				if (o1 == null)
				{
					if (o2 != null)
						return false;
				}
				else
				{
					if(!o1.Equals(o2))
						return false;
				}
			}
			return true;
		}

		public long[] Ids
		{
			get
			{
				int index = 0;
				long[] ids = new long[_params.Count];

				foreach (object id in _params.Keys)
				{
					// Unboxing needs the exact boxed type, so a uint key here throws
					// InvalidCastException; this holds only once AfterDeserialize has converted
					// such keys.
					ids[index] = (long)id;
					index++;
				}
				return ids;
			}
		}

		#endregion IGatewayParams Members

		#region GenericObject Members

		/// <summary>
		/// This method is called after the deserialization of the object.
		/// Because in older projects some keys are uint instead of long convert uint keys to long.
		/// </summary>
		public override void AfterDeserialize()
		{
			// Keys are copied first because the loop removes and adds entries, which cannot be
			// done while enumerating the live key collection.
			object[] keys = new object[_params.Count];
			_params.Keys.CopyTo(keys, 0);

			foreach (object o in keys)
			{
				if (o is uint)
				{
					object obj = null;
					_params.TryGetValue(o, out obj);
					_params.Remove(o);
					// A uint key such as 7u is widened to 7L and stored again with its original
					// value, so later lookups by long find it.
					long lID = (uint)o;
					_params[lID] = obj;
				}
			}
		}

		#endregion GenericObject Members
	}

	internal partial class ImplicitAddressInfo : IAbsoluteAddressInfo
	{
		/// <summary>
		/// The values are stored as given, with no range check on area, offset, bit offset or size.
		/// </summary>
		internal ImplicitAddressInfo(int nArea, int nOffset, byte byBitOffset, int nSize)
		{
			_nArea = -1;
			_nOffset = -1;
			_nSize = -1;

			_nArea = nArea;
			_nOffset = nOffset;
			_byBitOffset = byBitOffset;
			_nSize = nSize;
		}

		public int Area
		{
			get { return _nArea; }
		}

		public int Offset
		{
			get { return _nOffset; }
		}

		public byte BitOffset
		{
			get { return _byBitOffset; }
		}

		public int Size
		{
			get { return _nSize; }
		}
	}
}
