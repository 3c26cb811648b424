/*
 * Hashtable whose string keys match regardless of case, so "Name" and "NAME" share one entry.
 */
using System.Collections;

namespace PELTELOR.ElreVia.SymbolConfigObject
{
	public class HashtableCI: Hashtable
	{
		public HashtableCI() : base()
		{
			// Comparer and hash provider both ignore case, so keys that compare equal also hash
			// alike.
			this.comparer = new CaseInsensitiveComparer();
			this.hcp = new CaseInsensitiveHashCodeProvider();
		} //HastableCI
	} //class HashtableCI
} //namespace
