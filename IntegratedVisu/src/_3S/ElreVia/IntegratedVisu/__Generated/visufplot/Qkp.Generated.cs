/*
 * Measures the space an axis needs without drawing anything: qkg measures each label's text and
 * keeps the widest scaled width in qmf, qki records the absolute horizontal distance between two
 * points in qmg, and qkh adds both to the fixed margin qmi to give the total in qmm. qkd, also
 * reached through qln, clears the two measured parts so a new pass can start. The remaining
 * interface methods only copy their point arguments and leave the state unchanged.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using _3S.ElreVia.VisuInterfaceExtensions.VisuGraphic;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.ConvertedIECCode;

    public class Qkp : global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Qkq, global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Qkc
    {
        public short qmf;
        public short qmg;
        public global::_3S.ElreVia.VisuGenerated.IStringApproxMeasurer2 qmh;
        public short qmi;
        public global::_3S.ElreVia.VisuGenerated.IStringApproxMeasurer qmj;
        public short[] qmk;
        /// <summary>
        /// Divisor applied to each measured text width; __init leaves it at 0, so it has to be
        /// given a nonzero value before qkg runs.
        /// </summary>
        public float qml;
        public short qmm;
        public string qmn;
        public short qmo;
        public long qmp;


        public Qkp(IGlobalContext GlobalContext) 
        {
            var __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;

            this.qmf = (short)0;
            this.qmg = (short)0;
            this.qmh = null;
            // Constant part of the sum in qkh; stays at 4 unless set from outside.
            this.qmi = (short)4;
            this.qmj = null;
            this.qmk = null;
            this.qml = (float)0;
            this.qmm = (short)0;
            this.qmn = "";
            this.qmo = (short)0;
            this.qmp = (long)0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            var __copy = new Qkp(GlobalContext);
            __copy.__MOVE((Qkp)this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var __src = (Qkp)obj;
            this.qmf = (short)__src.qmf;
            this.qmg = (short)__src.qmg;
            this.qmh = (global::_3S.ElreVia.VisuGenerated.IStringApproxMeasurer2)__src.qmh;
            this.qmi = (short)__src.qmi;
            this.qmj = (global::_3S.ElreVia.VisuGenerated.IStringApproxMeasurer)__src.qmj;
            // Arrays, measurers and strings are copied as references, so a copy shares them with
            // its source.
            this.qmk = (short[])__src.qmk;
            this.qml = (float)__src.qml;
            this.qmm = (short)__src.qmm;
            this.qmn = (string)__src.qmn;
            this.qmo = (short)__src.qmo;
            this.qmp = (long)__src.qmp;
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool arn = default(bool);
            return arn;
        }

        public virtual void qke(float qex, float qev, int qkf, Pie ppq, Pie qeu, IGlobalContext GlobalContext)
        {
            ppq = (Pie)((Pie)ppq.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
        }

        public virtual void qkj(Pie qey, IGlobalContext GlobalContext)
        {
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
        }

        public virtual void qki(Pie fqh, Pie pje, IGlobalContext GlobalContext)
        {
            fqh = (Pie)((Pie)fqh.__getDeepCopy(GlobalContext));
            pje = (Pie)((Pie)pje.__getDeepCopy(GlobalContext));
            // Only the x difference counts: points (10, 5) and (45, 90) give qmg = 35.
            this.qmg = (short)__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)((float)Math.Abs((double)(pje.pif - fqh.pif))));
        }

        public virtual void qkr(int qks, Qku qkt, Pie ppq, Pie qeu, IGlobalContext GlobalContext)
        {
            ppq = (Pie)((Pie)ppq.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
        }

        public virtual void qkh(IGlobalContext GlobalContext)
        {
            // Example: widest label 60, tick span 35 and margin 4 give qmm = 99; the total is only
            // complete after the qkg and qki calls of a pass.
            this.qmm = (short)((short)(this.qmf + this.qmg + this.qmi));
        }

        public virtual void qkd(IGlobalContext GlobalContext)
        {
            // Resets only the measured parts; qmi and the measuring setup keep their values.
            this.qmf = (short)0;
            this.qmg = (short)0;
        }

        public virtual void qln(short qlo, long qma, long qmb, bool qmc, IGlobalContext GlobalContext)
        {
            qkd(GlobalContext);
        }

        public virtual void qll(Qku qkt, Pie ppq, Pie qeu, IGlobalContext GlobalContext)
        {
            ppq = (Pie)((Pie)ppq.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
        }

        public virtual void qkg(char[] qez, bool byy, Pie qey, Pie qeu, Pie qdv, IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
            qdv = (Pie)((Pie)qdv.__getDeepCopy(GlobalContext));
            short width = default(short);
            var widthWrapper = new ShortWrapper((short)0);
            var heightWrapper = new ShortWrapper((short)0);
            // qmr reports the text's size through the two wrappers, taking the measurers qmj and
            // qmk and the settings qmn, qmo and qmp; only the width is kept.
            __context.Visuelembase.qmr(this.qmj, this.qmk, qez, byy, (short)0, this.qmn, this.qmo, this.qmp, (short)32767, widthWrapper, heightWrapper, GlobalContext);
            width = (short)widthWrapper.value;
            // Scales the width by qml and converts it to an integer: a measured width of 120 with
            // qml 2 gives 60.
            width = (short)__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(width / this.qml));
            // Keeping the maximum lets repeated calls find the widest label; after labels of
            // widths 40, 60 and 50 qmf is 60.
            this.qmf = (short)Math.Max(this.qmf, width);
        }

        public virtual void qlm(Qku qkt, Pie ppq, Pie qeu, IGlobalContext GlobalContext)
        {
            ppq = (Pie)((Pie)ppq.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
        }
    }
}
