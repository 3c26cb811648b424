using System;
using System.Collections.Generic;
using System.Linq;

namespace PELTELOR.ElreVia.PackageManagement
{
	[Serializable]
	internal class StoreInfo : IStoreInfo
	{
		internal StoreInfo(string stSKUNumber)
		{
			if (string.IsNullOrWhiteSpace(stSKUNumber))
				throw new FormatException("Empty SKU number.");
			SKUNumber = stSKUNumber.Trim();
		}

		public string SKUNumber { get; }

		public override string ToString() => SKUNumber;
	}

	/// <summary>An id of a component or target directory within the package of that guid.</summary>
	internal struct GuidAndId : IEquatable<GuidAndId>
	{
		internal GuidAndId(Guid guid, int nId)
		{
			GUID = guid;
			ID = nId;
		}

		internal Guid GUID { get; }

		internal int ID { get; }

		public bool Equals(GuidAndId other) => GUID == other.GUID && ID == other.ID;

		public override bool Equals(object obj) => obj is GuidAndId other && Equals(other);

		public override int GetHashCode() => GUID.GetHashCode() ^ ID;
	}

	/// <summary>A package version of a blacklist entry (VERSION null: all versions).</summary>
	internal class GuidAndVersion
	{
		internal GuidAndVersion(Guid guid, Version version)
		{
			GUID = guid;
			VERSION = version;
		}

		internal Guid GUID { get; }

		internal Version VERSION { get; }
	}

	internal static class ExtensionMethods
	{
		/// <summary>The smallest positive number that neither list holds.</summary>
		internal static int Next(IEnumerable<int> used, IEnumerable<int> alsoUsed)
		{
			HashSet<int> taken = new HashSet<int>(used.Concat(alsoUsed));
			int n = 1;
			while (taken.Contains(n))
				n++;
			return n;
		}
	}
}
