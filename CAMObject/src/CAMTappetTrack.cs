/*
 * Holds a numbered, serialized list of tappets. The id is set only by the constructor. Tappets are
 * read, looked up and deleted by index or by reference, and an out-of-range index gives null or
 * false instead of an exception.
 */
using System.Collections;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// A track of tappets of a cam, identified by its group ID.
	/// </summary>
	[TypeGuid("{3D7B1E62-84A9-4F05-B2C6-5E9A0D1F7C38}")]
	[StorageVersion("3.3.0.0")]
	public class CAMTappetTrack : GenericObject2, ICAMTappetTrack
	{
		[DefaultSerialization("ID")]
		[StorageVersion("3.3.0.0")]
		int _id;

		[DefaultSerialization("Tappets")]
		[StorageVersion("3.3.0.0")]
		ArrayList _tappets = new ArrayList();

		public CAMTappetTrack()
		{
		}

		public CAMTappetTrack(int iID)
		{
			_id = iID;
		}

		public int ID => _id;

		public int NumberOfTappets => _tappets.Count;

		/// <summary>
		/// An index outside 0 to Count-1 gives null.
		/// </summary>
		public ICAMTappet GetTappet(int n) => n >= 0 && n < _tappets.Count ? (ICAMTappet)_tappets[n] : null;

		public int GetIndexOfTappet(ICAMTappet ct) => _tappets.IndexOf(ct);

		public bool DeleteTappet(int n)
		{
			if (n < 0 || n >= _tappets.Count)
				return false;
			_tappets.RemoveAt(n);
			return true;
		}

		/// <summary>
		/// IndexOf gives -1 for a tappet not in the list, so the index overload returns false and
		/// nothing is removed.
		/// </summary>
		public bool DeleteTappet(ICAMTappet ct) => DeleteTappet(_tappets.IndexOf(ct));
	}
}
