/*
 * Stores one serialized redundant area: its id, its start as text, its size, and whether it comes
 * from the device description. The parameterless constructor leaves all fields at their defaults;
 * the other sets every field, and the properties only read them back.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	[TypeGuid("{3B7E2C91-6A4D-4F08-9B15-D2E8C7A40F63}")]
	public class RedundantArea : GenericObject2, IRedundantArea
	{
		[DefaultSerialization("Id")]
		[StorageVersion("3.4.0.0")]
		private long _nId;

		[DefaultSerialization("Start")]
		[StorageVersion("3.4.0.0")]
		private string _stStart;

		[DefaultSerialization("Size")]
		[StorageVersion("3.4.0.0")]
		private long _nSize;

		[DefaultSerialization("FromDevDesc")]
		[StorageVersion("3.4.0.0")]
		private bool _bFromDevDesc;

		public RedundantArea()
		{
		}

		public RedundantArea(long nId, string stStart, long nSize, bool bFromDevDesc)
		{
			_nId = nId;
			_stStart = stStart;
			_nSize = nSize;
			_bFromDevDesc = bFromDevDesc;
		}

		public long Id => _nId;

		public string Start => _stStart;

		public long Size => _nSize;

		public bool FromDevDesc => _bFromDevDesc;
	}
}
