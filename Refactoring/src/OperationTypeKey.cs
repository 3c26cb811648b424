/*
 * Combines an operation type, an object type and an ordered list of embedded object types into one
 * value key whose equality and hash code agree, so it can index a dictionary. The hash is computed
 * once in the constructor and stored. Equality compares the two types and then the embedded types
 * element by element, in order.
 */
using System;
using System.Linq;

namespace PELTELOR.ElreVia.Refactoring
{
    /// <summary>
    /// Immutable key for an <see cref="IRefactoringOperation"/> type with explicit object and embedded object types
    /// which returns consistent results for equals and hash code. This means, it can be used as key in a
    /// <see cref="System.Collections.Generic.Dictionary&lt;TKey,TValue&gt;"/> for example.
    /// </summary>
    internal struct OperationTypeKey : IEquatable<OperationTypeKey>
    {
        private readonly Type _operationType;
        private readonly Type _objectType;
        private readonly Type[] _embeddedObjectTypes;
        private readonly int _cachedHash;

        /// <summary>
        /// One shared empty array stands in whenever no embedded types are given, so null and an
        /// empty array produce equal keys with the same hash.
        /// </summary>
        static readonly Type[] NOEMBEDDEDOBJECTS = new Type[] { };

        internal OperationTypeKey(Type operationType, Type objectType, Type[] embeddedObjectTypes = null)
        {
            _operationType = operationType;
            _objectType = objectType;
            if (embeddedObjectTypes == null || embeddedObjectTypes.Length == 0)
                _embeddedObjectTypes = NOEMBEDDEDOBJECTS;
            else
                _embeddedObjectTypes = embeddedObjectTypes;
            // The hash is folded as h = h*13 + next, which can wrap on overflow; e.g. hashes 2 and
            // 3 with no embedded types give 2*13+3 = 29.
            int i = operationType.GetHashCode() * 13 + objectType.GetHashCode();
            foreach (var t in _embeddedObjectTypes)
                i = i * 13 + t.GetHashCode();
            _cachedHash = i;
        }

        public bool Equals(OperationTypeKey other)
        {
            if (!(this._operationType.Equals(other._operationType)))
                return false;
            if (!(this._objectType.Equals(other._objectType)))
                return false;
            // Reference shortcut: any two keys without embedded types share the same empty array
            // and are equal at this point.
            if (this._embeddedObjectTypes == other._embeddedObjectTypes)
                return true;
            if (this._embeddedObjectTypes.Length != other._embeddedObjectTypes.Length)
                return false;
            return this._embeddedObjectTypes.SequenceEqual(other._embeddedObjectTypes);
        }

        public override bool Equals(object obj)
        {
            return obj is OperationTypeKey && Equals((OperationTypeKey)obj);
        }

        public override int GetHashCode()
        {
            return _cachedHash;
        }
    }
}
