/*
 * Tracks a high-water mark of element counts. Each NotifyVisualisationsChanged call asks
 * visuelembase GetLargestElementCount for a figure over the passed visualisations and raises
 * MaxCount when that figure is larger. Construction runs Reset, whose __init sets MaxCount to 0,
 * and Commit does nothing, so the mark persists between notifications.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Keeps the largest value ever reported by GetLargestElementCount over all visualisation change notifications.
    /// </summary>
    public class ElementCountTracker : IVisualisationArrayNotifier
    {
        public int MaxCount;

        public ElementCountTracker(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            Reset(false, false, GlobalContext);
        }

        // initialize data
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            this.MaxCount = 0;
        }

        // Deep copy of struct instance
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;
            // The new instance starts at 0 from its constructor, then __MOVE copies MaxCount, so
            // the copy holds the same mark as this one.
            ElementCountTracker tmp = new ElementCountTracker(GlobalContext);
            tmp.__MOVE(this, GlobalContext);
            return tmp;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ElementCountTracker f = (ElementCountTracker)obj;
            this.MaxCount = f.MaxCount;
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

        public virtual void NotifyVisualisationsChanged(IVisualisationIEC[] visualisations, short Count, IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContextImpl = (__GlobalContext)GlobalContext;

            int i = 0;

            // GetLargestElementCount takes the array and Count. MaxCount only ever grows until the next Reset, e.g.
            // reports of 5, 3 and 8 leave 8.
            i = GlobalContextImpl.Visuelembase.GetLargestElementCount(visualisations, Count, GlobalContext);
            // The comparison is strict, so an equal figure leaves MaxCount as it is. Because the
            // mark starts at 0, a negative figure is never stored.
            if (i > this.MaxCount)
            {
                this.MaxCount = i;
            }
        }
    }
}
