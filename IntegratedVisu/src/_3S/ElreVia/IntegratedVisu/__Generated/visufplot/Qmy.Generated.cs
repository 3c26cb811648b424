/*
 * Draws one plot axis's decorations onto the draw context qnd: minor and major tick marks, grid
 * lines through every diagram of qne, tick labels, and optional alternating color bands behind a
 * type-1 axis. Incoming points are copied first, so callers' Pie objects are not altered. Band
 * drawing depends on call order: qkd sets the band start from the diagrams, each qfd call fills
 * from the previous edge to the new tick and advances that edge, and qkh fills the last band up to
 * qnc. qke, qkj and qfd add grid lines and bands only while qng is true.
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

    public class Qmy : global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Qkc, global::_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Qfc
    {
        /// <summary>
        /// Number of bands filled since qkd; even counts pick color qdu and odd counts qdt.
        /// </summary>
        public short qna;
        /// <summary>
        /// Edge where the next band starts; qkd sets it to the diagram's far edge and qfd moves it
        /// to each new tick.
        /// </summary>
        public float qnb;
        /// <summary>
        /// Near edge of the diagram (its minimum y), where qkh ends the last band.
        /// </summary>
        public float qnc;
        public IDrawContext qnd;
        public IPlotAxis2 qaa;
        public IPlotDiagramEnumerable qne;
        /// <summary>
        /// Passed unchanged to DrawText3 when the draw context supports it.
        /// </summary>
        public short qnf;
        /// <summary>
        /// Grid switch: when false, qkj, qfd and qke draw no grid lines or bands.
        /// </summary>
        public bool qng;
        /// <summary>
        /// Band switch, effective only together with qng.
        /// </summary>
        public bool qds;
        public long qdt;
        public long qdu;


        public Qmy(IGlobalContext GlobalContext) 
        {
            var __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;

            this.qna = (short)0;
            this.qnb = (float)0;
            this.qnc = (float)0;
            this.qnd = null;
            this.qaa = null;
            this.qne = null;
            this.qnf = (short)1;
            this.qng = false;
            this.qds = false;
            this.qdt = (long)0;
            this.qdu = (long)0;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            var __copy = new Qmy(GlobalContext);
            __copy.__MOVE((Qmy)this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var __src = (Qmy)obj;
            this.qna = (short)__src.qna;
            this.qnb = (float)__src.qnb;
            this.qnc = (float)__src.qnc;
            this.qnd = (IDrawContext)__src.qnd;
            this.qaa = (IPlotAxis2)__src.qaa;
            this.qne = (IPlotDiagramEnumerable)__src.qne;
            this.qnf = (short)__src.qnf;
            this.qng = (bool)__src.qng;
            this.qds = (bool)__src.qds;
            this.qdt = (long)__src.qdt;
            this.qdu = (long)__src.qdu;
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool arn = default(bool);
            return arn;
        }

        public virtual void qke(float qex, float qev, int qkf, Pie ppq, Pie qeu, IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            ppq = (Pie)((Pie)ppq.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
            int index = default(int);
            float tickValue = default(float);
            Pie tickPos = default(Pie);
            Pza config = default(Pza);
            // Skips all minor ticks when qkf is 0 or less, or when the step qev scaled by pob for
            // direction ppq is under 6; the | evaluates both sides regardless.
            if ((float)Math.Abs((double)qev) * __context.Visufplot.pob(ppq, GlobalContext) < 6 | qkf <= 0)
            {
            }
            else
            {
                index = 0;
                for (; !(index > qkf - 1); index++)
                {
                    // Ticks start one step past qex: qex 10, qev 2.5 and qkf 3 give values 12.5,
                    // 15 and 17.5.
                    tickValue = (float)(float)(qex + (index + 1) * qev);
                    // The position is built from the axis position and the value's distance above
                    // the axis minimum, measured along ppq.
                    tickPos = __context.Visufplot.pmi((Pie)((IPlotAxis)this.qaa).GetPos(GlobalContext), __context.Visufplot.qkk((float)((float)(tickValue - ((IPlotAxis)this.qaa).GetMinVal(GlobalContext))), ppq, GlobalContext), GlobalContext);
                    config = (Pza)((Pza)((IPlotAxis)this.qaa).GetConfig(GlobalContext));
                    // Minor grid lines need both the axis configuration's flag and qng.
                    if (config.pzh.pzf & this.qng)
                    {
                        qnl(qaa.GetMinorTickMarkGridPen(GlobalContext), tickPos, this.qne, GlobalContext);
                    }

                    // The tick mark runs from the tick position by config.pzh.pze along qeu.
                    qnd.DrawLine(qaa.GetMinorTickMarkPen(GlobalContext), tickPos, __context.Visufplot.pmi(tickPos, __context.Visufplot.qkk((float)config.pzh.pze, qeu, GlobalContext), GlobalContext), GlobalContext);
                }
            }
        }

        public virtual void qkj(Pie qey, IGlobalContext GlobalContext)
        {
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
            if (this.qng)
            {
                qnl(qaa.GetMajorTickMarkGridPen(GlobalContext), qey, this.qne, GlobalContext);
            }
        }

        public virtual void qnl(IPen piw, Pie qey, IPlotDiagramEnumerable pve, IGlobalContext GlobalContext)
        {
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
            IPlotDiagramEnumerator enumerator = default(IPlotDiagramEnumerator);
            IPlotDiagram diagram = default(IPlotDiagram);
            Pie minCorner = default(Pie);
            Pie size = default(Pie);
            // Both endpoints are reused for every diagram; DrawLine receives the same two objects
            // each time.
            Pie lineStart = new Pie(GlobalContext);
            Pie lineEnd = new Pie(GlobalContext);
            enumerator = pve.GetEnumerator(GlobalContext);
            while (enumerator.MoveNext(GlobalContext))
            {
                diagram = enumerator.GetCurrent(GlobalContext);
                minCorner = (Pie)((Pie)diagram.GetMinCorner(GlobalContext));
                size = (Pie)((Pie)diagram.GetSize(GlobalContext));
                // Axis type 0 gets vertical lines through qey's x, any other type horizontal lines
                // through qey's y, each spanning the diagram: minCorner (50, 20) and size (200,
                // 100) with qey.x 80 give a line from (80, 20) to (80, 119).
                if (0 == ((IPlotAxis)this.qaa).GetAxisType(GlobalContext))
                {
                    lineStart.pif = (float)qey.pif;
                    lineStart.pig = (float)minCorner.pig;
                    lineEnd.pif = (float)qey.pif;
                    lineEnd.pig = (float)(minCorner.pig + size.pig - 1);
                }
                else
                {
                    lineStart.pif = (float)minCorner.pif;
                    lineStart.pig = (float)qey.pig;
                    lineEnd.pif = (float)(minCorner.pif + size.pif - 1);
                    lineEnd.pig = (float)qey.pig;
                }

                qnd.DrawLine(piw, lineStart, lineEnd, GlobalContext);
            }
        }

        public virtual void qki(Pie fqh, Pie pje, IGlobalContext GlobalContext)
        {
            fqh = (Pie)((Pie)fqh.__getDeepCopy(GlobalContext));
            pje = (Pie)((Pie)pje.__getDeepCopy(GlobalContext));
            qnd.DrawLine(qaa.GetMajorTickMarkPen(GlobalContext), fqh, pje, GlobalContext);
        }

        public virtual void qfd(Pie qey, IGlobalContext GlobalContext)
        {
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
            long color = default(long);
            if (this.qds & this.qng)
            {
                // Bands are only laid behind an axis of type 1, where ticks advance in y.
                if (1 == ((IPlotAxis)this.qaa).GetAxisType(GlobalContext))
                {
                    // Masked to 32 bits; with qna 0 the band gets qdu, with qna 1 qdt, then
                    // alternating.
                    color = (long)((this.qna % 2 == 0 ? this.qdu : this.qdt) & 4294967295L);
                    qnn(color, (float)this.qnb, (float)qey.pig, this.qne, GlobalContext);
                    // The tick just reached becomes the start of the next band, so consecutive
                    // calls tile the diagram without overlap.
                    this.qnb = (float)qey.pig;
                    this.qna = (short)((short)(this.qna + 1));
                }
            }
        }

        public virtual void qkd(IGlobalContext GlobalContext)
        {
            IPlotDiagramEnumerator enumerator = default(IPlotDiagramEnumerator);
            IPlotDiagram diagram = default(IPlotDiagram);
            Pie minCorner = default(Pie);
            Pie size = default(Pie);
            // Restarts the color alternation for a new drawing pass.
            this.qna = (short)0;
            enumerator = this.qne.GetEnumerator(GlobalContext);
            while (enumerator.MoveNext(GlobalContext))
            {
                diagram = enumerator.GetCurrent(GlobalContext);
                minCorner = (Pie)((Pie)diagram.GetMinCorner(GlobalContext));
                size = (Pie)((Pie)diagram.GetSize(GlobalContext));
                // With several diagrams each iteration overwrites qnc and qnb, so the last diagram
                // enumerated sets the band range; minCorner.y 20 and size.y 100 give qnc 20 and
                // qnb 120.
                this.qnc = (float)minCorner.pig;
                this.qnb = (float)(this.qnc + size.pig);
            }
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
        }

        public virtual void qnn(long ane, float qnq, float qnr, IPlotDiagramEnumerable pve, IGlobalContext GlobalContext)
        {
            IPlotDiagramEnumerator enumerator = default(IPlotDiagramEnumerator);
            IPlotDiagram diagram = default(IPlotDiagram);
            Pie minCorner = default(Pie);
            Pie size = default(Pie);
            Pie[] corners;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            corners = __Predefined.__ArrayCopy.__CREATE_39(dimensions, GlobalContext);
            corners[0] = new Pie(GlobalContext);
            corners[1] = new Pie(GlobalContext);
            corners[2] = new Pie(GlobalContext);
            corners[3] = new Pie(GlobalContext);
            Plz brush = default(Plz);
            brush = new Plz(GlobalContext);
            enumerator = pve.GetEnumerator(GlobalContext);
            while (enumerator.MoveNext(GlobalContext))
            {
                diagram = enumerator.GetCurrent(GlobalContext);
                minCorner = (Pie)((Pie)diagram.GetMinCorner(GlobalContext));
                size = (Pie)((Pie)diagram.GetSize(GlobalContext));
                // The rectangle spans the diagram's width inset by one unit on each side and runs
                // from qnq to qnr in y; minCorner.x 50 and size.x 200 give x from 51 to 249.
                corners[0].pif = (float)(float)(minCorner.pif + 1);
                corners[0].pig = (float)qnq;
                corners[1].pif = (float)(float)(minCorner.pif + size.pif - 1);
                corners[1].pig = (float)qnq;
                corners[2].pif = (float)(float)(minCorner.pif + size.pif - 1);
                corners[2].pig = (float)qnr;
                corners[3].pif = (float)(float)(minCorner.pif + 1);
                corners[3].pig = (float)qnr;
                ((Plz)brush).SetColor(ane, GlobalContext);
                qnd.FillPolygon(brush, corners, (short)4, GlobalContext);
            }
        }

        public virtual void qkg(char[] qez, bool byy, Pie qey, Pie qeu, Pie qdv, IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            qey = (Pie)((Pie)qey.__getDeepCopy(GlobalContext));
            qeu = (Pie)((Pie)qeu.__getDeepCopy(GlobalContext));
            qdv = (Pie)((Pie)qdv.__getDeepCopy(GlobalContext));
            short horizontalAlign = default(short);
            short verticalAlign = default(short);
            Pie textPos = default(Pie);
            IDrawContext2 drawContext2 = default(IDrawContext2);
            IDrawContext3 drawContext3 = default(IDrawContext3);
            __Predefined.__IecString text = default(__Predefined.__IecString);
            Pza config = default(Pza);
            // Alignment codes are chosen per axis type; other axis types keep both codes at 0.
            if (((IPlotAxis)this.qaa).GetAxisType(GlobalContext) == 0)
            {
                horizontalAlign = (short)1;
                verticalAlign = (short)0;
            }
            else if (((IPlotAxis)this.qaa).GetAxisType(GlobalContext) == 1)
            {
                horizontalAlign = (short)2;
                verticalAlign = (short)4;
            }
            else
            {
            }

            config = (Pza)((Pza)((IPlotAxis)this.qaa).GetConfig(GlobalContext));
            // The label sits away from the tick point qey by the configuration's pzc.pze along
            // qeu.
            textPos = __context.Visufplot.pmi(qey, __context.Visufplot.qkk((float)config.pzc.pze, qeu, GlobalContext), GlobalContext);
            // Uses the richest text call the draw context offers: DrawText3 with qnf, else
            // DrawText2, else plain DrawText.
            if ((object)(drawContext3 = this.qnd as IDrawContext3) != null)
            {
                drawContext3.DrawText3(qez, byy, textPos, ((IPlotAxis)this.qaa).GetFont(GlobalContext), qaa.GetLabelBrush(GlobalContext), horizontalAlign, verticalAlign, this.qnf, GlobalContext);
            }
            else
            {
                if ((object)(drawContext2 = this.qnd as IDrawContext2) != null)
                {
                    drawContext2.DrawText2(qez, byy, textPos, ((IPlotAxis)this.qaa).GetFont(GlobalContext), qaa.GetLabelBrush(GlobalContext), horizontalAlign, verticalAlign, GlobalContext);
                }
                else
                {
                    // The plain fallback draws only when byy is false; with byy true and neither
                    // richer interface present, no label appears.
                    if (!byy)
                    {
                        text = new __Predefined.__IecString(qez);
                        qnd.DrawText(text.GetString(), textPos, ((IPlotAxis)this.qaa).GetFont(GlobalContext), qaa.GetLabelBrush(GlobalContext), horizontalAlign, verticalAlign, GlobalContext);
                    }
                }
            }
        }

        public virtual void qkh(IGlobalContext GlobalContext)
        {
            long color = default(long);
            // Example: with qnc 20 and qnb 120, qfd ticks at 90 and 60 fill 120..90 with qdu and
            // 90..60 with qdt, leaving qna 2 and qnb 60, so this final fill covers 60..20 with
            // qdu. When qna is 0 no band was started and nothing is filled.
            if (0 < this.qna)
            {
                color = (long)((this.qna % 2 == 0 ? this.qdu : this.qdt) & 4294967295L);
                qnn(color, (float)this.qnb, (float)this.qnc, this.qne, GlobalContext);
            }
        }
    }
}
