/*
 * Sums element slot counts over the dialogs handed to NotifyDialogsChanged. Each dialog is treated
 * as a visualisation and asked for its element array and count. Each element's visuelembase
 * GetElementSlotCount is then added to TotalCount. Construction runs Reset, whose __init zeroes
 * the total, and Commit does nothing.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Adds up GetElementSlotCount over every element of every dialog passed to it. The total builds up across
    /// calls until Reset.
    /// </summary>
    public class DialogElementCounter : IDialogArrayNotifier
    {
        public int TotalCount;

        public DialogElementCounter(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.TotalCount = 0;
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            // The constructor zeroes the copy, then __MOVE sets TotalCount from this instance.
            DialogElementCounter tmp = new DialogElementCounter(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            DialogElementCounter f = (DialogElementCounter)obj;
            this.TotalCount = f.TotalCount;
        }

        public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool rtval = default(bool);
            return rtval;
        }

        public virtual void Commit(IGlobalContext GlobalContext)
        {
        }

        public virtual void NotifyDialogsChanged(IVisualisationDialogIEC[] dialogs, short Count, IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            short i = 0;
            short j = 0;
            IVisualElementIEC[] ele = null;
            short cnt = 0;

            // Count, not dialogs.Length, bounds the loop, so a Count of 0 or less adds nothing.
            for (i = (short)(0); i <= Count - 1; i++)
            {
                // The wrapper starts at 0 for each dialog. A dialog whose GetElementArray leaves
                // it unset, as the base VisualisationElement does while returning null, adds
                // nothing, and its array is never indexed.
                ShortWrapper __cnt = new ShortWrapper((short)0);

                IVisualElementIEC[] __ele = ((IVisualisationIEC)dialogs[i]).GetElementArray((ShortWrapper)__cnt, (IGlobalContext)GlobalContext);
                cnt = __cnt.value;
                ele = __ele;

                // The count the dialog reported bounds the inner loop. Example: dialogs reporting
                // 2 and 1 elements, with slot counts 3, 1 and 2, raise TotalCount by 6.
                for (j = (short)(0); j <= cnt - 1; j++)
                {
                    this.TotalCount = (int)(this.TotalCount + GlobalContextImpl.Visuelembase.GetElementSlotCount(ele[j], GlobalContext));
                }
            }
        }
    }
}
