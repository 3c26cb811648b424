/*
 * Supplies one shared string equality comparer that ignores case, deciding equality with
 * System.Collections.CaseInsensitiveComparer and hashing the lower-invariant form of the string.
 */
namespace PELTELOR.ElreVia.VisuGenerated
{
	using System;
	using System.Collections.Generic;

	internal sealed class CaseInsensitiveStringComparer : EqualityComparer<string>
	{
		static CaseInsensitiveStringComparer _instance;
		internal static EqualityComparer<string> Instance
		{
			get
			{
				// Locking on the type keeps racing threads from each creating their own instance.
				lock (typeof(CaseInsensitiveStringComparer))
				{
					if (_instance == null)
						_instance = new CaseInsensitiveStringComparer();
					return _instance;
				}
			}
		}

		System.Collections.CaseInsensitiveComparer _cmp = new System.Collections.CaseInsensitiveComparer();
		CaseInsensitiveStringComparer()
		{ }

		public override bool Equals(string x, string y)
		{
			return 0 == _cmp.Compare(x, y);
		}
		public override int GetHashCode(string obj)
		{
			return obj.ToLowerInvariant().GetHashCode();
		}
	}
}
