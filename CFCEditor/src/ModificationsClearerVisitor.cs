/*
 * Resets all modification flags of a CFC item. The constructor clears the given item immediately,
 * and the static ClearModification lets callers reset any ICFCModification directly.
 */
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor {
    internal class ModificationsClearerVisitor : AbstractCFCItemVisitor {

        ICFCItem _item;

        public ModificationsClearerVisitor(ICFCItem item) {
            _item = item;
            // An item that does not implement ICFCModification becomes null here and is left
            // unchanged.
            ClearModification(_item as ICFCModification);
        }

        public static void ClearModification(ICFCModification modification) {
            if (modification != null) {
                modification.Added = false;
                modification.Deleted = false;
                modification.Changed = false;
                modification.Accepted = false;
                modification.DeletedAfter = false;
                modification.DeletedBefore = false;
            }
        }

    }
}
