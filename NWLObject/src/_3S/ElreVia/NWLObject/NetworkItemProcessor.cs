/*
 * Walks a box tree depth first and hands its parts to an INWLItemVisitor. Each visit method
 * reports the node and its instance, operand or non-null outputs. It then recurses into inputs or
 * the right-hand value by calling Visit with this processor. The only state is the visitor passed
 * at construction.
 */
using PELTELOR.ElreVia.Core.Objects;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.NWLObject
{
    public class NetworkItemProcessor : IBoxTreeVisitor2
    {
        #region CTOR

        /// <summary>
        /// The visitor must be non-null, because the visit methods dereference it without checking.
        /// </summary>
        public NetworkItemProcessor(INWLItemVisitor inwlitemvisitor)
        {
            _inwlitemvisitor = inwlitemvisitor;
        }

        #endregion

        #region methods
        public void VisitOperand(IBoxTreeOperand ibto)
        {
            if (ibto == null) return;
            _inwlitemvisitor.VisitItem(ibto);

            _inwlitemvisitor.VisitItem(ibto.Operand);
        }
        public void VisitBox(IBoxTreeBox ibtb)
        {
            if (ibtb == null) return;
            // The instance is reported before the box itself, so a visitor sees it first.
            if (ibtb.Instance != null)
                _inwlitemvisitor.VisitItem(ibtb.Instance);
            _inwlitemvisitor.VisitItem(ibtb);
            foreach (IOperand io in ibtb.Outputs.List)
            {
                if (io == null) continue;
                _inwlitemvisitor.VisitItem(io);
            }
            foreach (IBoxTree ibt in ibtb.InputItemList)
            {
                if (ibt == null) continue;
                // The cast passes this processor through the IBoxTreeVisitor overload, so child
                // trees call back into these methods and recursion continues.
                ibt.Visit((IBoxTreeVisitor)this);
            }
        }
        public void VisitAssign(IBoxTreeAssign ibta)
        {
            if (ibta == null) return;
            _inwlitemvisitor.VisitItem(ibta);

            foreach (IOperand io in ibta.Outputs.List)
            {
                if (io == null) continue;
                _inwlitemvisitor.VisitItem(io);
            }
            // Outputs are reported before the right-hand side is walked.
            ibta.RValue.Visit((IBoxTreeVisitor)this);
        }
        public void VisitDemux(IBoxTreeDemux ibtdm)
        {
            if (ibtdm == null) return;
            _inwlitemvisitor.VisitItem(ibtdm);
            if (ibtdm.Input != null)
                ibtdm.Input.Visit((IBoxTreeVisitor)this);
        }

        public void VisitMux(IBoxTreeMux ibtm)
        {
        }

        #endregion

        #region fields
        INWLItemVisitor _inwlitemvisitor = null;

        #endregion

    }
}
