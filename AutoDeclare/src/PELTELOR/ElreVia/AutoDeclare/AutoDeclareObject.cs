/*
 * Pairs a GUID with a display name; equality and hashing rest only on the GUID, while ToString
 * shows the name.
 */
using System;
namespace PELTELOR.ElreVia.AutoDeclare
{
	public class AutoDeclareObject
	{
		private Guid _objectGuid;
		private string _stName;
		public AutoDeclareObject(Guid objectGuid, string stName)
		{
			_objectGuid = objectGuid;
			_stName = stName;
		}
		/// <summary>
		/// Returns the ObjectGuid.
		/// </summary>
		public Guid ObjectGuid
		{
			get
			{
				return _objectGuid;
			}
		}
		public string Name
		{
			get
			{
				return _stName;
			}
		}
		public override string ToString()
		{
			return _stName;
		}
		/// <summary>
		/// Same GUID means equal even if names differ; null or other types never match.
		/// </summary>
		public override bool Equals(object obj)
		{
			return ((obj != null) && (obj is AutoDeclareObject) &&
				(_objectGuid == ((AutoDeclareObject)obj)._objectGuid));
		}
		/// <summary>
		/// Hashing only the GUID keeps equal objects on the same hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return _objectGuid.GetHashCode();
		}
	}
}
