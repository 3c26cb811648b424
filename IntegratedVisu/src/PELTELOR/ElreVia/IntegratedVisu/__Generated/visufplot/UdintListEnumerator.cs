/*
 * Enumerates unsigned 32-bit values in two stages: first a private reversed copy of a UdintList,
 * then whatever a second enumerable yields. Initialize fills Values from the source list back to
 * front, takes an enumerator from the following enumerable and resets. MoveNext walks Position
 * through Values and then hands off to that inner enumerator, and GetCurrent reads from whichever
 * stage Position points into. The object is its own enumerator, so GetEnumerator returns this same
 * instance rewound rather than an independent cursor.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class UdintListEnumerator : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintList Values;
        /// <summary>
        /// This is -1 before the first MoveNext, runs 0 to count-1 over Values, and then stays at
        /// count while the inner enumerator supplies the elements.
        /// </summary>
        public int Position;
        /// <summary>
        /// Null until Initialize runs, yet Reset, GetEnumerator and any MoveNext or GetCurrent past
        /// the end of Values call into it, so Initialize must be called first.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator InnerEnumerator;
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator SelfEnumerator;

        public UdintListEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.Prepare(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.Values = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintList(GlobalContext);
            // Position starts at 0 here, not -1; only Reset, reached through Initialize or
            // GetEnumerator, sets the before-first value.
            this.Position = 0;
            this.InnerEnumerator = null;
            this.SelfEnumerator = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintListEnumerator) this;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintListEnumerator copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintListEnumerator(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintListEnumerator source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintListEnumerator) obj;
            // Values comes from the source's __getDeepCopy, while InnerEnumerator is the same
            // object the source holds, so advancing the inner stage through either instance also
            // moves it for the other.
            this.Values = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintList) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintList) source.Values.__getDeepCopy(GlobalContext);
            this.Position = source.Position;
            this.InnerEnumerator = source.InnerEnumerator;
            // Points at the copy itself, not at source, so the copy's GetEnumerator returns the
            // copy.
            this.SelfEnumerator = this;
        }

        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.UdintList source, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable following, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            int count = default;
            int index = default;
            int target = default;
            long value = default;
            // Reads count once, then reads the source from index count-1 down to 0 while target
            // climbs from 0, so a source of [10, 20, 30] becomes Values [30, 20, 10]; an empty
            // source leaves Values cleared.
            count = (int) source.GetCount(GlobalContext);
            this.Values.Clear(GlobalContext);
            target = 0;
            for (index = count - 1; !(index < 0); index--)
            {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper read = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                long fetched = source.GetUDINT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(index), read, GlobalContext);
                // Masking keeps the low 32 bits, which is the UDINT range 0 to 4294967295.
                value = (long) (fetched & 4294967295L);
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper written = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
                written.value = value;
                this.Values.SetValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(target), written, GlobalContext);
                value = written.value;
                target = (int) (target + 1);
            }

            // The inner enumerator is taken only after Values is filled, and Reset then rewinds
            // both stages, so enumeration starts before the first reversed value.
            this.InnerEnumerator = following.GetEnumerator(GlobalContext);
            this.Reset(GlobalContext);
        }

        public virtual long GetCurrent(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long result = default;
            long current = default;
            // Before the first MoveNext there is no current element, so 0 is returned without
            // reading the list or the inner enumerator.
            if (this.Position < 0)
            {
                current = (long) (0);
            }
            else if ((int) 0 <= (int) this.Position & (int) this.Position < this.Values.GetCount(GlobalContext))
            {
                PELTELOR.ElreVia.ConvertedIECCode.LongWrapper read = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(0L);
                long fetched = this.Values.GetUDINT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(this.Position), read, GlobalContext);
                current = (long) (fetched & 4294967295L);
            }
            else
            {
                current = (long) (this.InnerEnumerator.GetCurrent(GlobalContext) & 4294967295L);
            }

            result = (long) (current & 4294967295L);
            return result;
        }

        public virtual bool MoveNext(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool result = default;
            bool moved = default;
            moved = false;
            // Trace with Values [30, 20, 10] and an inner stage yielding 5: after Reset,
            // successive calls move Position to 0, 1 and 2 (giving 30, 20, 10), then to 3, where
            // the inner MoveNext decides the result and GetCurrent gives 5; later calls go
            // straight to the inner enumerator. With an empty Values, the first call moves
            // Position from -1 to 0 and hands off at once.
            if (this.Position < this.Values.GetCount(GlobalContext))
            {
                this.Position = this.Position + 1;
                moved = true;
                // The step that leaves Values is also the inner enumerator's first MoveNext, and
                // that call's result, not true, is what gets returned.
                if (this.Position == this.Values.GetCount(GlobalContext))
                {
                    moved = this.InnerEnumerator.MoveNext(GlobalContext);
                }
            }
            else
            {
                moved = this.InnerEnumerator.MoveNext(GlobalContext);
            }

            result = moved;
            return result;
        }

        public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Sets -1, the before-first position that makes GetCurrent return 0, and also rewinds
            // the inner enumerator.
            this.Position = (short) (0 - 1);
            this.InnerEnumerator.Reset(GlobalContext);
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        public virtual bool IsSeekable(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Always false, whatever the value of inCopyCode.
            bool result = false;
            return result;
        }

        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator GetEnumerator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator result = default;
            result = this.SelfEnumerator;
            // Rewinds on every call, so a second GetEnumerator call restarts any enumeration
            // already under way on this shared instance.
            this.Reset(GlobalContext);
            return result;
        }
    }

}
