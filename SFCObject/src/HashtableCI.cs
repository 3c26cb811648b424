using System.Collections;

namespace PELTELOR.ElreVia.SFCObject
{
	/// <summary>
	/// Implements a case-insensitive Hashtable.
	/// </summary>
	/// <remarks>No code is needed. This class is just a shortcut to simplify
	/// the use of a case-insensitive hashtable.
	/// </remarks>
	internal class HashtableCI : Hashtable
	{
		/// <summary>
		///  Constructor.
		/// </summary>
		public HashtableCI() : base()
		{
			// Equality and hashing must both ignore case, otherwise keys differing only in case
			// land in different buckets.
			comparer = new System.Collections.CaseInsensitiveComparer();
			hcp = new System.Collections.CaseInsensitiveHashCodeProvider();
		}
	}
}
