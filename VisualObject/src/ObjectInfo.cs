/*
 * Holds a stored reference to a project object: its guid, the string id of its project, its name
 * and an optional timestamp. The constructors look up the project from its handle through the
 * engine and copy these values out. Equality and hashing use the guid, project id and name. The
 * derived classes add an item name, an image size with a scale type, or a text list reference, and
 * build on these base fields.
 */
using System;
using System.Diagnostics;

using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Navigation;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Text;
using PELTELOR.ElreVia.Core.CodeGeneration;
using PELTELOR.ElreVia.VisualElem;
using System.Drawing.Imaging;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.Utilities;
using System.Drawing;

namespace PELTELOR.ElreVia.VisualObject
{
	[TypeGuidAttribute("{34DB5DC3-44AF-436a-B60A-47ECC031BC4C}"),
	StorageVersion("3.4.0.0")]
	public class ObjectInfo : PELTELOR.ElreVia.Core.Objects.GenericObject2, IObjectInfo, IComparable<ObjectInfo>
	{
		[DefaultSerialization("ObjectGuid"),
		StorageVersion("3.4.0.0"),
		DefaultDuplication(DuplicationMethod.Copy)]
		protected Guid _objectGuid;
		[DefaultSerialization("ProjectId"), 
		StorageVersion("3.4.0.0"),
		DefaultDuplication(DuplicationMethod.Copy)]
		protected string _stProjectId;
		[StorageVersion("3.4.0.0"),
		DefaultSerialization("ObjectName"),
		DefaultDuplication(DuplicationMethod.Copy)]
		protected string _stName;
		/// <summary>
		/// The timestamp has a later storage version than the other fields and is the only one with
		/// a setter. It takes no part in Equals, GetHashCode or CompareTo.
		/// </summary>
		[DefaultSerialization("TimeStamp"),
		StorageDefaultValue(0L),
		DefaultDuplication(DuplicationMethod.Copy),
		StorageVersion("3.4.3.0")]
		protected long m_lTimeStamp;

		public ObjectInfo()
		{
		}

		public ObjectInfo(IMetaObject mo)
		{
			Debug.Assert(mo != null, "mo != null");

			// The handle becomes the project's Id here. Debug.Assert exists only in debug builds,
			// so in a release build a handle with no project makes project.Id throw a
			// NullReferenceException.
			IProject project = SystemInstances.Engine.Projects.GetProjectByHandle(mo.ProjectHandle);
			Debug.Assert(project != null, "project != null");

			_objectGuid = mo.ObjectGuid;
			_stProjectId = project.Id;
			_stName = mo.Name;
			
			// Only sources that implement IMetaObject3 carry a timestamp; for any other source
			// m_lTimeStamp stays 0.
			if (mo is IMetaObject3)
			{
				m_lTimeStamp = ((IMetaObject3)mo).TimeStamp;
			}
		}

		public ObjectInfo(PELTELOR.ElreVia.Core.Objects.IMetaObjectStub mos)
		{
			Debug.Assert(mos != null, "mos != null");

			IProject project = SystemInstances.Engine.Projects.GetProjectByHandle(mos.ProjectHandle);
			Debug.Assert(project != null, "project != null");

			_objectGuid = mos.ObjectGuid;
			_stProjectId = project.Id;
			_stName = mos.Name;

			// The stub follows the same rule: its timestamp is read only through IMetaObjectStub2,
			// and otherwise it stays 0.
			if (mos is IMetaObjectStub2)
			{
				m_lTimeStamp = ((IMetaObjectStub2)mos).TimeStamp;
			}
		}

		#region IObjectInfo members

		public Guid ObjectGuid
		{
			get => _objectGuid;
		}

		public string ProjectId
		{
			get => _stProjectId;
		}

		public string Name
		{
			get => _stName;
		}

		public long TimeStamp
		{
			get => m_lTimeStamp;
			set => m_lTimeStamp = value;
		}
		#endregion

		/// <summary>
		/// Compares one current-culture string made of name, project id and guid text, so the name
		/// decides first. For example, "Alarm" sorts before "Main" in the same project. other must
		/// not be null.
		/// </summary>
		public int CompareTo(ObjectInfo other)
		{
			return string.Compare(
				_stName + _stProjectId + _objectGuid,
				other._stName + other._stProjectId + other._objectGuid);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// The is test also accepts derived types, so only the three base fields are compared,
			// whatever the runtime type of obj is.
			if (!(obj is ObjectInfo))
				return false;

			ObjectInfo rightObject = (ObjectInfo)obj;
			return rightObject._objectGuid == _objectGuid &&
				rightObject._stProjectId == _stProjectId &&
				rightObject._stName == _stName;
		}

		public override int GetHashCode()
		{
			// XORs the same three fields that Equals compares, so equal objects get equal hashes.
			return _objectGuid.GetHashCode()
				^ _stProjectId.GetHashCode()
				^ _stName.GetHashCode();
		}
	}

	[TypeGuidAttribute("{45D53230-338F-48c6-9C49-FB518764A6DC}"),
	StorageVersion("3.4.4.0")]
	public class ItemObjectInfo : ObjectInfo, IItemObjectInfo
	{
		[DefaultSerialization("ItemName"),
		DefaultDuplication(DuplicationMethod.Copy),
		StorageVersion("3.4.4.0")]
		private string _stItem;

		public ItemObjectInfo()
		{
		}

		public ItemObjectInfo(IMetaObject mo, string stItem)
			: base(mo)
		{
			// The item name takes part in Equals and GetHashCode on top of the base fields.
			_stItem = stItem;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// The other object must also be an ItemObjectInfo. base.Equals then checks guid,
			// project id and name before the item names are compared.
			if (!(obj is ItemObjectInfo))
				return false;

			ItemObjectInfo rightObject = (ItemObjectInfo)obj;
			return base.Equals(obj) && rightObject._stItem == _stItem;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode() ^ _stItem.GetHashCode();
		}
	}
	[TypeGuidAttribute("{991ECB77-C0E4-4F6E-A91B-5C6BE785D69B}"),
	StorageVersion("3.5.3.0")]
	public class ObjectInfoWithImageSize : ObjectInfo, IObjectInfoWithImageSize
	{
		[DefaultSerialization("Width"), StorageVersion("3.5.3.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private int _width;

		[DefaultSerialization("Height"), StorageVersion("3.5.3.0"), DefaultDuplication(DuplicationMethod.Copy)]
		private int _height;
        
        /// <summary>
        /// The enum is kept here and serialized through the int property below, which casts in both
        /// directions.
        /// </summary>
        private ScaleType _scaleType;

        [DefaultSerialization("ScaleType"), StorageVersion("3.5.3.0"), DefaultDuplication(DuplicationMethod.Copy)]
        private int _ScaleTypeSerialization { get => (int)_scaleType; set => _scaleType = (ScaleType)value; }

        public ObjectInfoWithImageSize()
		{
		}

		public ObjectInfoWithImageSize(IMetaObject mo, Size size, ScaleType scaleType)
			: base(mo)
		{
			_width = size.Width;
			_height = size.Height;
			_scaleType = scaleType;
		}

		/// <summary>
		/// Builds a new Size from the stored width and height on each read. No Equals is
		/// overridden, so size and scale type do not affect equality.
		/// </summary>
		public Size Size
		{
			get => new Size(_width, _height);
		}

		public ScaleType ScaleType
		{
			get => _scaleType;
		}
	}

	[TypeGuidAttribute("{8E6D01CD-B077-4A9A-845D-EE3E4D8F80CF}"), StorageVersion("3.5.5.0")]
	public class ComboboxTextlistInfo : ObjectInfo, IComboboxTextlistInfo
	{
		[DefaultSerialization("TextlistName"), StorageDefaultValue(null), DefaultDuplication(DuplicationMethod.Copy),
		StorageVersion("3.5.5.0")]
		private string _stNameTextlist; //der Name der Textliste

		[DefaultSerialization("TextlistGuid"), StorageDefaultValue(null), DefaultDuplication(DuplicationMethod.Copy),
		StorageVersion("3.5.5.0")]
		private Guid _GuidTextList;


		public ComboboxTextlistInfo()
		{ }

		/// <summary>
		/// No base constructor with a meta object is called, so guid, project id and name keep
		/// their defaults and only the text list name and guid are set.
		/// </summary>
		public ComboboxTextlistInfo(string Textlistname, Guid TextlistGuid)
		{
			_stNameTextlist = Textlistname;
			_GuidTextList = TextlistGuid;
		}

		public string TextlistName
		{
			get => _stNameTextlist;
		}
		public Guid TextlistGuid
		{
			get => _GuidTextList;
		}

		/// <summary>
		/// Equal only when the other object is also a ComboboxTextlistInfo, the base fields match and
		/// the text list name and guid match.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (!(obj is ComboboxTextlistInfo))
				return false;

			ComboboxTextlistInfo rightObject = (ComboboxTextlistInfo)obj;
			// For two instances made by the text list constructor, the base fields are all
			// defaults and match. Equality then comes down to the text list guid and name.
			return base.Equals(obj) &&
				rightObject._GuidTextList == _GuidTextList &&
				rightObject._stNameTextlist == _stNameTextlist;
		}

		public override int GetHashCode()
		{
			// Uses only the object guid and the text list guid. Equals compares both, so equal
			// instances still hash alike.
			return _objectGuid.GetHashCode() ^ _GuidTextList.GetHashCode();
		}
	}
}
