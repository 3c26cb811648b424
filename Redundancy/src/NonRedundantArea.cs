/*
 * Stores one serialized non-redundant area: an id plus either the guid of the object it covers or,
 * for a default area, the object's name and type and whether it comes from the device description.
 * The constructor that runs decides which fields are set; the others keep their defaults, such as
 * Guid.Empty or a null name. The parameterless constructor leaves every field at its default.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	[TypeGuid("{8D41F6A2-0C37-4B95-A6E8-17F3B9C25D04}")]
	public class NonRedundantArea : GenericObject2, INonRedundantArea
	{
		[DefaultSerialization("Id")]
		[StorageVersion("3.4.0.0")]
		private long _nId;

		[DefaultSerialization("ObjectGuid")]
		[StorageVersion("3.4.0.0")]
		private Guid _objectGuid;

		[DefaultSerialization("Name")]
		[StorageVersion("3.4.0.0")]
		private string _stName;

		[DefaultSerialization("ObjectType")]
		[StorageVersion("3.4.0.0")]
		private ObjectType _eObjectType;

		[DefaultSerialization("FromDevDesc")]
		[StorageVersion("3.4.0.0")]
		private bool _bFromDevDesc;

		public NonRedundantArea()
		{
		}

		/// <summary>An area of the object objGuid.</summary>
		public NonRedundantArea(long nId, Guid objGuid)
		{
			_nId = nId;
			_objectGuid = objGuid;
		}

		/// <summary>An area of the object of that name and type (a default area).</summary>
		public NonRedundantArea(long nId, string stName, ObjectType eType, bool bFromDevDesc)
		{
			_nId = nId;
			_stName = stName;
			_eObjectType = eType;
			_bFromDevDesc = bFromDevDesc;
		}

		public long Id => _nId;

		public Guid ObjectGuid => _objectGuid;

		public string Name => _stName;

		public ObjectType ObjectType => _eObjectType;

		public bool FromDevDesc => _bFromDevDesc;
	}
}
