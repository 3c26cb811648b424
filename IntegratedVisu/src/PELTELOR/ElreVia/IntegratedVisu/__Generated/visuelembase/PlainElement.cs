using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Pass-through accessor: the Forward methods return their input, and the copy methods return
    /// independent deep copies. The event hooks do nothing.
    /// </summary>
    public class PlainElement : ICurrentValueAccessor, IValueAccessor
    {
        /// <summary>
        /// Nothing to reset here; the cast to __GlobalContext throws InvalidCastException if the
        /// context is some other IGlobalContext implementation.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
        }

        public PlainElement(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            // Setup is virtual, so an override in a subclass runs from here before that subclass's
            // constructor body.
            this.Setup(false, false, GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            PlainElement retVal = new PlainElement(GlobalContext);
            // __MOVE copies nothing for this type, so the result is equivalent to a freshly
            // constructed element.
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast is the only check: a non-PlainElement argument throws InvalidCastException,
            // and there is no state to transfer.
            PlainElement typedObj = (PlainElement)obj;
        }

        /// <summary>
        /// Both flags are ignored and the result is always false; the only effect is running
        /// __init.
        /// </summary>
        public virtual Boolean Setup(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            {

            }
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Returns a copy, so the caller can change the result without affecting its own point.
        /// </summary>
        public virtual cmpvisuhandler.VisuPoint CopyVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            // The argument is replaced by its own deep copy, and the result is a further copy of
            // that, so the caller's point and the returned point are distinct objects. A null
            // point throws NullReferenceException here.
            point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            cmpvisuhandler.VisuPoint __STATEMENT_RETURN_VAR = new cmpvisuhandler.VisuPoint(GlobalContext);
            __STATEMENT_RETURN_VAR = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// This hook and the other notification hooks (attach, visual change, slots change,
        /// invalidate) are empty, so they can be called in any order without effect.
        /// </summary>
        public virtual void OnDetach(PointQuad points, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// No clamping or range check: any Int16 from -32768 to 32767 comes back as is, for example
        /// 250 gives 250. The other Forward methods behave the same way.
        /// </summary>
        public virtual Int16 ForwardValue(Int16 value, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)value;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual void OnAttach(Point2D point, IGlobalContext GlobalContext)
        {
        }

        public virtual void OnVisualChanged(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Both the argument and the result are deep copies, so neither object is shared with the
        /// caller.
        /// </summary>
        public virtual ChildSlots CopySlots(ChildSlots slots, IGlobalContext GlobalContext)
        {
            // A ChildSlots deep copy constructs a new four-point array and moves the items into
            // it, so the returned slots never share an array with the caller's.
            slots = (ChildSlots)slots.__getDeepCopy(GlobalContext);
            ChildSlots __STATEMENT_RETURN_VAR = new ChildSlots(GlobalContext);
            __STATEMENT_RETURN_VAR = (ChildSlots)slots.__getDeepCopy(GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Int16 ForwardIndex(Int16 value, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)value;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Int16 ForwardCode(Int16 value, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)value;
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Always returns false. The argument is copied, but nothing is done with it.
        /// </summary>
        public virtual Boolean HandleEvent(PointList args, IGlobalContext GlobalContext)
        {
            // The deep copy runs before false is returned, so a null args throws
            // NullReferenceException rather than returning false.
            args = (PointList)args.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            {

            }
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Int16 ForwardLevel(Int16 level, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)level;
            return __STATEMENT_RETURN_VAR;
        }

        public virtual Int16 ForwardCount(Int16 value, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)value;
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Always returns false, like HandleEvent.
        /// </summary>
        public virtual Boolean HandleCommand(PolygonShape args, IGlobalContext GlobalContext)
        {
            args = (PolygonShape)args.__getDeepCopy(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            {

            }
            return __STATEMENT_RETURN_VAR;
        }

        /// <summary>
        /// Same steps as CopyVisual: the result is a deep copy of a deep copy and is never the
        /// caller's point.
        /// </summary>
        public virtual cmpvisuhandler.VisuPoint CloneVisual(cmpvisuhandler.VisuPoint point, IGlobalContext GlobalContext)
        {
            point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            cmpvisuhandler.VisuPoint __STATEMENT_RETURN_VAR = new cmpvisuhandler.VisuPoint(GlobalContext);
            __STATEMENT_RETURN_VAR = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
            return __STATEMENT_RETURN_VAR;
        }

        public virtual void Invalidate(IGlobalContext GlobalContext)
        {
        }

        public virtual void OnSlotsChanged(ChildSlots slots, IGlobalContext GlobalContext)
        {
        }

        public virtual Int16 ForwardLimit(Int16 value, IGlobalContext GlobalContext)
        {
            Int16 __STATEMENT_RETURN_VAR = 0;
            __STATEMENT_RETURN_VAR = (Int16)value;
            return __STATEMENT_RETURN_VAR;
        }
    }
}
