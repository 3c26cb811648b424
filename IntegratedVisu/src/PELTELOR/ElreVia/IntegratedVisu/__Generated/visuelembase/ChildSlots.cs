/*
 * Holds a fixed block of four VisuPoint values and supports construction, deep copy and checksums.
 * The constructor runs Setup, which calls __init to allocate the four-slot array and fill every
 * slot with a new VisuPoint. __getDeepCopy builds such a fresh instance and then moves this
 * instance's items into it.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ChildSlots
    {
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            // The array length is fixed at 4 here, and the four assignments below fill every
            // index, so later code can read Items[0] to Items[3] without null checks.
            this.Items = (cmpvisuhandler.VisuPoint[])__ArrayCopy.__CREATE_0(new int[1] { 4 }, GlobalContext);
            this.Items[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.Items[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.Items[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.Items[3] = new cmpvisuhandler.VisuPoint(GlobalContext);
        }

        public ChildSlots(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            this.Setup(false, false, GlobalContext);
        }

        public cmpvisuhandler.VisuPoint[] Items;

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            // The constructor has already given retVal its own filled array, so __MOVE writes into
            // that array rather than sharing this one.
            ChildSlots retVal = new ChildSlots(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ChildSlots typedObj = (ChildSlots)obj;
            __ArrayCopy.__MOVE(typedObj.Items, this.Items, GlobalContext);
        }

        /// <summary>
        /// Each item's checksum goes through __Rotate.ror with shift 2 and is added, then the
        /// running total goes through ror with shift 3, so swapping two items changes the result.
        /// </summary>
        public virtual System.Int64 __checksum()
        {
            System.Int64 result = 0;
            result += __Rotate.ror((long)this.Items[0].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[1].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[2].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);
            result += __Rotate.ror((long)this.Items[3].__checksum(), 2, 32);
            result = __Rotate.ror(result, 3, 32);

            return result;
        }

        /// <summary>
        /// Both flags are ignored and the result is always false; calling this again replaces Items
        /// with four new points.
        /// </summary>
        public virtual Boolean Setup(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean __STATEMENT_RETURN_VAR = false;
            {

            }
            return __STATEMENT_RETURN_VAR;
        }
    }
}
