/*
 * Provides a single shared equality comparer that treats strings differing only in letter case as
 * equal. Equals delegates to a CaseInsensitiveComparer, and GetHashCode hashes the lower-invariant
 * form.
 */
using System.Collections;
using System.Collections.Generic;
using System;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter
{
  internal sealed class CaseInsensitiveStringComparer : EqualityComparer<string>
  {
    private static CaseInsensitiveStringComparer _instance;
    internal static EqualityComparer<string> Instance
    {
      get
      {
        // Locking on the type ensures that concurrent first accesses create only one instance.
        lock (typeof(CaseInsensitiveStringComparer))
        {
          if (_instance == null)
            _instance = new CaseInsensitiveStringComparer();
          return _instance;
        }
      }
    }

    private CaseInsensitiveComparer _cmp = new CaseInsensitiveComparer();
    private CaseInsensitiveStringComparer() { }

    public override bool Equals(string x, string y)
    {
      // Equal exactly when the case-insensitive comparison returns zero.
      return 0 == _cmp.Compare(x, y);
    }

    public override int GetHashCode(string obj)
    {
      // A null argument throws here, because ToLowerInvariant is called on it.
      return obj.ToLowerInvariant().GetHashCode();
    }
  }
}
