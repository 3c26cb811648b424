/*
 * Object with a numeric id and six change-state flags, each exposed as a plain read/write property
 * with no logic of its own.
 */
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.NWLObject
{
    public class NWLItem : PELTELOR.ElreVia.Core.Objects.GenericObject2, INWLItem, IModification
    {
        #region fields

        /// <summary>
        /// Only the id carries serialization and deep-duplication attributes; the flags below have
        /// none.
        /// </summary>
        [DefaultSerialization("Id"), StorageVersion("3.3.0.0"),
        DefaultDuplication(DuplicationMethod.Deep)]
        protected long _id = -1;
        bool _bAdded = false;
        bool _bDeleted = false;
        bool _bChanged = false;
        bool _bAccepted = false;
        bool _bDeletedAfter = false;
        bool _bDeletedBefore = false;

        #endregion

        #region properties

        public long Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Setters store values as given with no cross-checks, so combinations such as Added and
        /// Deleted both true are possible.
        /// </summary>
        public bool Added { get { return _bAdded; } set { _bAdded = value; } }
        public bool Deleted { get { return _bDeleted; } set { _bDeleted = value; } }
        public bool Changed { get { return _bChanged; } set { _bChanged = value; } }
        public bool Accepted { get { return _bAccepted; } set { _bAccepted = value; } }
        public bool DeletedAfter { get { return _bDeletedAfter; } set { _bDeletedAfter = value; } }
        public bool DeletedBefore { get { return _bDeletedBefore; } set { _bDeletedBefore = value; } }

        #endregion
    }
}
