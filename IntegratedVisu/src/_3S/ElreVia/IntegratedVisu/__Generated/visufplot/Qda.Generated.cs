/*
 * Presents a UDINT sequence that first yields the values of a Daq in reverse order and then
 * continues with the items of a second enumerable. Initialize fills the buffer qdd by reading the
 * source from its last index down to 0, keeps the second sequence's enumerator in qdf and resets.
 * MoveNext and GetCurrent then share the short cursor qde, which walks qdd and hands over to qdf
 * once it passes the buffer's end. The object is its own enumerator, so GetEnumerator resets that
 * shared cursor for every caller.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using _3S.ElreVia.VisuInterfaceExtensions.VisuGraphic;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.ConvertedIECCode;

    public class Qda : global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerator, global::_3S.ElreVia.VisuInterfaceExtensions.FPlot.IUDINTEnumerable
    {
        /// <summary>
        /// Reversed copy of the Daq given to Initialize; __MOVE deep-copies it, while qdf and qdg
        /// are copied as shared references.
        /// </summary>
        public Daq qdd;
        /// <summary>
        /// Cursor into qdd: -1 after Reset, 0..count-1 while reading qdd, and count once iteration
        /// has moved on to qdf.
        /// </summary>
        public short qde;
        /// <summary>
        /// Enumerator of the second sequence, used once qdd is exhausted; Reset resets it as well.
        /// </summary>
        public IUDINTEnumerator qdf;
        public IUDINTEnumerator qdg;


        public Qda(IGlobalContext GlobalContext) 
        {
            var __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;

            this.qdd = new Daq(GlobalContext);
            this.qde = (short)0;
            this.qdf = null;
            // GetEnumerator returns qdg, so handing out an enumerator hands out this same object.
            this.qdg = this;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            var __copy = new Qda(GlobalContext);
            __copy.__MOVE((Qda)this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var __src = (Qda)obj;
            this.qdd = (Daq)((Daq)__src.qdd).__getDeepCopy(GlobalContext);
            this.qde = (short)__src.qde;
            this.qdf = (IUDINTEnumerator)__src.qdf;
            this.qdg = (IUDINTEnumerator)__src.qdg;
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool arn = default(bool);
            return arn;
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
        }

        public virtual void Initialize(Daq qdn, IUDINTEnumerable qdo, IGlobalContext GlobalContext)
        {
            int count = default(int);
            int sourceIndex = default(int);
            int targetIndex = default(int);
            long value = default(long);
            count = qdn.dab(GlobalContext);
            this.qdd.Clear(GlobalContext);
            targetIndex = 0;
            // Reads from the last source index down to 0 while writing from 0 up: a source of [10,
            // 20, 30] (count 3) ends up in qdd as [30, 20, 10].
            sourceIndex = count - 1;
            for (; !(sourceIndex < 0); sourceIndex--)
            {
                var sourceWrapper = new LongWrapper((long)0);
                long raw = qdn.GetUDINT(__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(sourceIndex), sourceWrapper, GlobalContext);
                // Masks to the low 32 bits so the value stays in the UDINT range 0..4294967295
                // while carried in a long.
                value = (long)(raw & 4294967295L);
                var targetWrapper = new LongWrapper((long)0);
                targetWrapper.value = (long)value;
                this.qdd.das(__Generated.__Predefined.__ConversionFunctions.DINT_TO_UDINT(targetIndex), targetWrapper, GlobalContext);
                value = (long)targetWrapper.value;
                targetIndex++;
            }

            this.qdf = qdo.GetEnumerator(GlobalContext);
            // Reset needs qdf, so it runs only after qdf is assigned; __init leaves qdf null, so
            // Initialize has to run before Reset, MoveNext or GetEnumerator are used.
            Reset(GlobalContext);
        }

        public virtual bool MoveNext(IGlobalContext GlobalContext)
        {
            bool MoveNext = default(bool);
            bool result = default(bool);
            result = false;
            // With qdd [30, 20, 10]: after Reset qde is -1, three calls move it to 0, 1, 2 and
            // return true; the fourth sets it to 3, equal to the count, and returns qdf's first
            // MoveNext, so the sequences join without a gap. Later calls go straight to qdf.
            if (this.qde < this.qdd.dab(GlobalContext))
            {
                this.qde = (short)((short)(this.qde + 1));
                result = true;
                if (this.qde == this.qdd.dab(GlobalContext))
                {
                    result = this.qdf.MoveNext(GlobalContext);
                }
            }
            else
            {
                result = this.qdf.MoveNext(GlobalContext);
            }

            MoveNext = result;
            return MoveNext;
        }

        public virtual void Reset(IGlobalContext GlobalContext)
        {
            this.qde = (short)-1;
            this.qdf.Reset(GlobalContext);
        }

        public virtual bool arn(bool baj, IGlobalContext GlobalContext)
        {
            bool arn = default(bool);
            return arn;
        }

        public virtual long GetCurrent(IGlobalContext GlobalContext)
        {
            long GetCurrent = default(long);
            long value = default(long);
            // Before the first MoveNext (qde -1) the value is 0; within qdd it is the buffered
            // element; past the end it comes from qdf.
            if (this.qde < 0)
            {
                value = (long)0;
            }
            else
            {
                if ((0 <= this.qde & this.qde < this.qdd.dab(GlobalContext)))
                {
                    var wrapper = new LongWrapper((long)0);
                    long raw = this.qdd.GetUDINT(__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(this.qde), wrapper, GlobalContext);
                    value = (long)(raw & 4294967295L);
                }
                else
                {
                    value = (long)(this.qdf.GetCurrent(GlobalContext) & 4294967295L);
                }
            }

            GetCurrent = (long)(value & 4294967295L);
            return GetCurrent;
        }

        public virtual IUDINTEnumerator GetEnumerator(IGlobalContext GlobalContext)
        {
            IUDINTEnumerator GetEnumerator = default(IUDINTEnumerator);
            GetEnumerator = this.qdg;
            Reset(GlobalContext);
            return GetEnumerator;
        }
    }
}
