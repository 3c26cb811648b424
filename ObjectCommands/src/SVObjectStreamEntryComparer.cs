/*
 * Treats two stream entries as equal when their meta objects share an object GUID, so hash-based
 * collections can match entries by identity; the static instance serves every caller.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.ObjectCommands;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;
using System;

namespace PELTELOR.ElreVia.ObjectCommands
{
	internal class SVObjectStreamEntryComparer : IEqualityComparer<ISVObjectStreamEntry>
	{
		internal static readonly SVObjectStreamEntryComparer Singleton = new SVObjectStreamEntryComparer();

		#region IEqualityComparer<ISVObjectStreamEntry> Members

		public bool Equals(ISVObjectStreamEntry x, ISVObjectStreamEntry y)
		{
			// Two nulls count as equal, and null never matches a non-null entry.
			if (x == null)
				return y == null;
			if (y == null)
				return false;
			return x.MetaObject.ObjectGuid == y.MetaObject.ObjectGuid;
		}

		public int GetHashCode(ISVObjectStreamEntry obj)
		{
			// Hashes the same GUID that Equals compares, so equal entries always produce equal
			// hashes; a null entry throws here.
			return obj.MetaObject.ObjectGuid.GetHashCode();
		}

		#endregion
	}

}
