using System;
using PELTELOR.ElreVia.CFCObject;

namespace PELTELOR.ElreVia.CFCEditor
{
    /// <summary>
    /// Visitor to set all ids of a CFC implementation to unique values wrt. the implementation
    /// and its owner object.
    /// </summary>
    internal class AssignIdsVisitor : AbstractCFCItemVisitor
    {
        private ICFCImplementationObject _implObj;

        private bool _alwaysAssignNewIds;

        /// <summary>
        /// Creates a AssignIdsVisitor.
        /// </summary>
        /// <param name="implObj">CFC implemenation object which the ids have to be set.</param>
        /// <param name="alwaysAssignNewIds">If <c>true</c> all ids within the cfc implementation
        /// are assigned new unique values.</param>
        /// <exception cref="ArgumentNullException">
        /// <c>implObj</c> equals <c>null</c>.
        /// </exception>
        internal AssignIdsVisitor(ICFCImplementationObject implObj, bool alwaysAssignNewIds)
        {
            if (implObj == null)
            {
                throw new ArgumentNullException("implObj");
            }            
            _implObj = implObj;
            _alwaysAssignNewIds = alwaysAssignNewIds;
        }


        #region AbstractCFCItemVisitor

        protected override void DoAction(ICFCConnection item)
        {
            DoAction((ICFCItem)item);
        }

        protected override bool DoAction(ICFCElement item)
        {
            DoAction((ICFCItem)item);
            return true;
        }

        protected override void DoAction(ICFCParameter item)
        {
            DoAction((ICFCItem)item);
        }

        protected override void DoAction(ICFCPin item)
        {
            DoAction((ICFCItem)item);
        }

        protected override void DoAction(ICFCText item)
        {
            DoAction((ICFCItem)item);
        }

        protected override bool DoAction(ICFCPage item)
        {
            DoAction((ICFCItem)item);
            return true;
        }


        /// <summary>
        /// Only items with a negative id get a new one unless alwaysAssignNewIds is set; existing
        /// non-negative ids are kept, so uniqueness relies on them already being distinct.
        /// </summary>
        private void DoAction(ICFCItem item)
        {
            if ((item.Id < 0) || _alwaysAssignNewIds)
            {
                // Ids come from the owner object's generator, so they are unique across the whole
                // owner and not only within this implementation.
                item.Id = ((PELTELOR.ElreVia.Core.Objects.IObject2)_implObj.OwnerObject).UniqueIdGenerator.GetNext(true);
            }
        }
        #endregion
    }
}
