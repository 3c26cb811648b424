using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using VisuInterfaceExtensions;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Holds exactly four points. The checksum reads all four indices, so the array must keep its
    /// length of 4.
    /// </summary>
    public class ChildSlots
    {
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            // Creates a four-element array and fills every slot, so Items never holds null entries
            // after init.
            this.Items = (VisuPoint[])__ArrayCopy.__CREATE_0(new int[1] { 4 }, GlobalContext);
            this.Items[0] = new VisuPoint(GlobalContext);
            this.Items[1] = new VisuPoint(GlobalContext);
            this.Items[2] = new VisuPoint(GlobalContext);
            this.Items[3] = new VisuPoint(GlobalContext);
        }

        public ChildSlots(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            this.Setup(false, false, GlobalContext);
        }

        public VisuPoint[] Items;

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globals = (__GlobalContext)GlobalContext;
            ChildSlots retVal = new ChildSlots(GlobalContext);
            retVal.__MOVE(this, GlobalContext);
            return retVal;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ChildSlots typedObj = (ChildSlots)obj;
            // Copies the array contents into this instance's own array instead of sharing the
            // source array.
            __ArrayCopy.__MOVE(typedObj.Items, this.Items, GlobalContext);
        }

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
