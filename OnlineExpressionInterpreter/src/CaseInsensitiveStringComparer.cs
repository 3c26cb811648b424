using System;
using System.Collections;
using System.Collections.Generic;


namespace PELTELOR.ElreVia.OnlineExpressionInterpreter {
    internal sealed class CaseInsensitiveStringComparer : EqualityComparer<string>{ 
        /// <summary>
        /// Standard Singleton Implementation
        /// </summary>
        private static CaseInsensitiveStringComparer _instance = null;
        internal static EqualityComparer<string> Instance {
            get {
                // The lock ensures concurrent first callers all receive one shared instance.
                lock (typeof(CaseInsensitiveStringComparer)) {
                    if (_instance == null) {
                        _instance = new CaseInsensitiveStringComparer();
                    }

                    return _instance;
                }
            }
        }
        // _cmp does the main work when comparing values. It has the nice property of treating nulls as smallest rather than throwing exception.
        CaseInsensitiveComparer _cmp = new CaseInsensitiveComparer();

        private CaseInsensitiveStringComparer() {
        }

        public override bool Equals(string x, string y) {
            // A zero result means equal regardless of case, so "Abc" and "aBC" match.
            return 0 == _cmp.Compare(x, y);
        }

        public override int GetHashCode(string obj) {
            // A null key throws here, though Equals accepts nulls. Keys equal under Equals must
            // land on the same lowercased hash, or dictionary lookups miss them.
            return obj.ToLowerInvariant().GetHashCode();
        }
    }
}
