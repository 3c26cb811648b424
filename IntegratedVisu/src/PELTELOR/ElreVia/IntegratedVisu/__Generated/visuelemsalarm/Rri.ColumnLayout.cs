/*
 * Part of the alarm-table element Rri. It scrolls rows to fit the element's height, hit-tests
 * mouse-down events against rows and column headers, compacts and lays out columns, and draws the
 * sort marker and selection frame. It also invalidates cells or the content area and folds
 * selection state into a checksum. Most methods share state through hvc: rwi/rwj hold the chosen
 * column and its direction, rwn the clicked row, rwy/rwz the selection, and rws the scroll
 * extents. rvb supplies the row range, and ldl holds the number of kept columns, which soj sets
 * and sox, soe and ljj read.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;
using System;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public partial class Rri : PositionedVisualElement , IVisualElementIEC , IVisualElementIEC2 , Cqb , IElementLayoutHandler , Rvp , Ix , IClientManagerListener , IElementHost , Hqh
    {
        /// <summary>
        /// Scrolls so the rows before svm fill any gap left below the rows shown from the first
        /// visible row. It runs only when multitouch is enabled, msg holds and svl is set. srq is
        /// called in every case.
        /// </summary>
        public virtual void sob(bool svl , int svm , IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            int i = 0;
            int j = 0;
            short k = 0;
            short l = 0;
            short m = 0;
            short n = 0;
            short o = 0;
            short p = 0;
            if ( f.Visuelembase.IsMultiTouchEnabled ( GlobalContext ) & msg ( GlobalContext ) & svl )
            {
                // m is the element's inner height, measured from the top-left corner down to the
                // bottom-left corner of Bounds.
                m = (short) ( Bounds.Items[f.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[f.Visuelembase.Constants2.CornerTopLeft].Y );
                if ( liq ( GlobalContext ) )
                {
                    m -= sho ( GlobalContext );
                }
                n = m;
                // n is the height left for rows after hvc.ryl.kyv.vg is taken off. The loop below
                // uses it up one row at a time.
                n -= hvc.ryl.kyv.vg;
                i = rvb.__getFirstVisibleRow2 ( GlobalContext );
                // Walks forward from the first visible row. For example, with n = 80 and rows 30
                // high, rows 0 and 1 leave n = 20. Row 2 (o = 30) overflows, so p = 10 and n = 0,
                // which ends the loop.
                while ( n > 0 & i <= rvb.mwh ( GlobalContext ) )
                {
                    o = rvx ( __ConversionFunctions.DINT_TO_INT ( i ) , 0 , GlobalContext );
                    if ( ! ( o > n ) )
                    {
                        n -= o;
                        i ++;
                        continue;
                    }
                    p = (short) ( o - n );
                    n = 0;
                }
                // j is the scroll extent (kyu − kys) less the overflow p. When it is smaller than
                // the inner height m, k = m − j pixels are left empty and must be filled from
                // earlier rows.
                j = (int) ( hvc.rws.kyu - hvc.rws.kys ) - __ConversionFunctions.INT_TO_DINT ( p );
                if ( j < __ConversionFunctions.INT_TO_DINT ( m ) )
                {
                    k = __ConversionFunctions.DINT_TO_INT ( __ConversionFunctions.INT_TO_DINT ( m ) - j );
                    i = svm;
                    // Walks backward from svm. Each whole row that fits adds its height to l and
                    // calls rwe(0). A row taller than what is left calls rwe with k − o, which is
                    // negative here because o exceeds k, and then ends the loop.
                    while ( i > 0 & k > 0 )
                    {
                        i --;
                        o = rvx ( __ConversionFunctions.DINT_TO_INT ( i ) , 0 , GlobalContext );
                        if ( ! ( o > k ) )
                        {
                            k -= o;
                            l += o;
                            rwe ( 0 , GlobalContext );
                            continue;
                        }
                        rwe ( (short) ( k - o ) , GlobalContext );
                        k = 0;
                    }
                    // The row where the backward walk stopped becomes the first visible row. kys
                    // and kyu both move up by the summed heights l, so their difference stays the
                    // same.
                    rvb.__setFirstVisibleRow2 ( i , GlobalContext );
                    hvc.rws.kys = hvc.rws.kys - __ConversionFunctions.INT_TO_DINT ( l );
                    hvc.rws.kyu = hvc.rws.kyu - __ConversionFunctions.INT_TO_DINT ( l );
                }
            }
            srq ( GlobalContext );
        }
        /// <summary>
        /// On mouse-down, finds the clicked row and records it through son and svt when a matching
        /// column is hit and the data block has alarms. Every other event kind falls through. The
        /// method returns false in every case.
        /// </summary>
        public virtual bool soe ( long gwc , cmpvisuhandler.VisuPoint lnc , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            lnc = (cmpvisuhandler.VisuPoint) lnc.__getDeepCopy ( GlobalContext );
            bool i = false;
            short j = 0;
            short k = 0;
            short l = 0;
            int m = 0;
            Sgs n = null;
            if ( gwc == f.Cmpvisuhandler.EventKind.MouseDown )
            {
                n = sjr ( GlobalContext );
                // Converts the click to a y offset inside the rows: it subtracts the top edge and
                // rvv, and also rvy when liq holds.
                j = (short) ( lnc.Y - Bounds.Items[f.Visuelembase.Constants2.CornerTopLeft].Y - rvv ( GlobalContext ) );
                if ( liq ( GlobalContext ) )
                {
                    j -= rvy ( GlobalContext );
                }
                // k is the row index that ssy derives from the offset and the row height rvy.
                // Clicks at or beyond the visible-row count are ignored.
                k = ssy ( j , rvy ( GlobalContext ) , GlobalContext );
                if ( k < rvb.__getCountVisibleRowsForChecksum ( GlobalContext ) )
                {
                    l = rvb.sbj ( GlobalContext );

                    // The loop does not stop at the first match. Each column from rvb.sbj up to
                    // ldl − 1 that passes lmp and lph at the click's x repeats the son and svt
                    // calls.
                    while ( l <= ldl - 1 )
                    {
                        if ( ! ( lmp ( l , GlobalContext ) & lph ( l , lnc.X , GlobalContext ) ) )
                        {
                            l ++;
                            continue;
                        }
                        if ( ! ( (object) n == f.Visuelembase.Constants2.NullObject ) )
                        {
                            if ( ( (VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2) n ).HasAlarms ( GlobalContext ) )
                            {
                                son ( k , GlobalContext );
                                // The value passed to svt is an absolute row: the first visible
                                // row plus sqb.
                                m = rvb.__getFirstVisibleRow2 ( GlobalContext ) + sqb ( GlobalContext );
                                svt ( m , GlobalContext );
                            }
                        }
                        l ++;
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// Handles a mouse-down on the column header. When the click lands on a column whose ssn id
        /// passes sos, it updates the sort state in hvc. The return value is true whenever any
        /// column was hit at that x, even if sos rejected it.
        /// </summary>
        public virtual bool ljj ( long gwc , cmpvisuhandler.VisuPoint lnc , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            lnc = (cmpvisuhandler.VisuPoint) lnc.__getDeepCopy ( GlobalContext );
            bool i = false;
            bool j = false;
            short k = 0;
            visuelembase.ChildSlots l = new visuelembase.ChildSlots ( GlobalContext );
            short m = 0;
            short n = 0;
            short o = 0;
            if ( ( liq ( GlobalContext ) & gwc == f.Cmpvisuhandler.EventKind.MouseDown ) & smi ( GlobalContext ) )
            {
                // The y range of the header slot of the first shown column (rvb.sbj) bounds the
                // click, and both edges count as inside.
                l = ssj ( rvb.sbj ( GlobalContext ) , GlobalContext );
                m = l.Items[f.Visuelembase.Constants2.CornerTopLeft].Y;
                n = l.Items[f.Visuelembase.Constants2.CornerBottomLeft].Y;
                if ( ( m <= lnc.Y & lnc.Y <= n ) )
                {
                    if ( sor ( GlobalContext ) )
                    {
                        return i;
                    }
                    k = rvb.sbj ( GlobalContext );

                    // Setting j on a hit makes the continue leave the loop, so only the first
                    // column that matches the x position is acted on.
                    while ( ! j & k < ldl )
                    {
                        if ( lph ( k , lnc.X , GlobalContext ) )
                        {
                            j = true;
                            o = ssn ( k , GlobalContext );
                            if ( sos ( o , GlobalContext ) )
                            {
                                hvc.rwk = true;
                                // Clicking the same column again flips rwj. Clicking a different
                                // column selects it with rwj = true. For example, rwi = 5 and rwj
                                // = true, then a click on id 5 gives rwj = false, and a click on
                                // id 7 gives rwi = 7 and rwj = true.
                                hvc.rwl = hvc.rwi == o;
                                if ( hvc.rwl )
                                {
                                    hvc.rwj = ! hvc.rwj;
                                }
                                else
                                {
                                    hvc.rwi = o;
                                    hvc.rwj = true;
                                }
                            }
                            continue;
                        }
                        k ++;
                    }
                }
            }
            i = j;
            return i;
        }
        public virtual bool soh ( IGlobalContext GlobalContext )
        {
            bool f = false;
            bool i = false;
            f = i;
            return f;
        }
        /// <summary>
        /// Compacts the columns that pass lgt to the front, keeping their order. f is the write
        /// index and i the read index.
        /// </summary>
        public virtual void soj ( IGlobalContext GlobalContext )
        {
            short f = 0;
            short i = 0;
            bool j = false;
            short k = 0;
            if ( ltb ( GlobalContext ) )
            {
                // Example with ler = 4 where only 0 and 2 pass: column 0 stays in place and 2 is
                // moved to 1 by lks(1, 2). This gives ldl = 2, then llc(2, false) and llc(3,
                // false), then lpo(0) and lpo(1).
                while ( i < ler ( GlobalContext ) )
                {
                    j = false;
                    while ( i < ler ( GlobalContext ) & ! j )
                    {
                        if ( lgt ( i , GlobalContext ) )
                        {
                            j = true;
                            continue;
                        }
                        i ++;
                    }
                    if ( j )
                    {
                        // lks is skipped when a column is already at its target slot.
                        if ( ! ( f == i ) )
                        {
                            lks ( f , i , GlobalContext );
                        }
                        f ++;
                        i ++;
                    }
                }
                // ldl becomes the number of kept columns. The slots after it are passed to llc
                // with false, and each kept one is passed to lpo.
                ldl = f;
                while ( f < ler ( GlobalContext ) )
                {
                    llc ( f , false , GlobalContext );
                    f ++;
                }
                k = 0;
                while ( k <= ldl - 1 )
                {
                    lpo ( k , GlobalContext );
                    k ++;
                }
            }
        }
        public virtual void hqi ( visuelembase.Hos hqj , IGlobalContext GlobalContext )
        {
            short f = 0;
            hqj.hot ( seu , 1 , GlobalContext );
        }
        public virtual IVisualElementIEC[] bng ( ShortWrapper Count , IGlobalContext GlobalContext )
        {
            IVisualElementIEC[] f = null;
            f = rvb.sbg ( Count , GlobalContext );
            return f;
        }
        public override bool GetTextProperties ( IVisuStructFont rg , LongWrapper adw , LongWrapper nb , IGlobalContext GlobalContext )
        {
            bool f = false;
            ( (visuelembase.FontSettings) rg ).__MOVE ( hfl.Font , GlobalContext );
            // Packs Style and Size into adw by bitwise OR. The mask keeps the result in the
            // unsigned 32-bit range that this wrapper uses throughout. The method returns false.
            adw.value = (long) ( ( hfl.Style | hfl.Size ) & 4294967295 );
            return f;
        }
        /// <summary>
        /// Draws the three-point sort marker inside slot ssz, sized from rvy and pointing one way
        /// or the other by hvc.rwj. It is drawn with the hxq colours through DrawPolygonEdges.
        /// </summary>
        public virtual void som ( visuelembase.ChildSlots ssz , short sta , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            visuelembase.ArrayElement i = new visuelembase.ArrayElement ( GlobalContext );
            cmpvisuhandler.VisuPoint[] j;
            short k;
            short l;
            bool m;
            j = __ArrayCopy.__CREATE_0 ( new int[] {
                3 } , GlobalContext );
            j[0] = new cmpvisuhandler.VisuPoint ( GlobalContext );
            j[1] = new cmpvisuhandler.VisuPoint ( GlobalContext );
            j[2] = new cmpvisuhandler.VisuPoint ( GlobalContext );
            k = 0;
            l = 0;
            m = false;
            i.Index = 3;
            i.Items = j;
            // k is a third of rvy. For rvy = 18: k = 6, the base runs from x = 6 to x = 12, the
            // half-width l is 3, and the tip is at x = 9.
            k = (short) ( rvy ( GlobalContext ) / 3 );
            j[1].X = k;
            j[2].X = (short) ( 2 * k );
            if ( j[2].X - j[1].X % 2 == 1 )
            {
                j[2].X = (short) ( j[2].X + 1 );
            }
            l = (short) ( ( j[2].X - j[1].X ) / 2 );
            j[0].X = (short) ( j[1].X + l );
            // With rwj set, the base sits at y = 2k and the tip at 2k − l, which is 12 and 9 in
            // the example. Without rwj, the tip is at 2k and the base at k + l, which flips the
            // marker.
            j[0].Y = (short) ( 2 * k );
            j[1].Y = (short) ( 2 * k );
            j[2].Y = (short) ( 2 * k );
            j[0].Y = (short) ( j[0].Y - l );
            if ( ! hvc.rwj )
            {
                j[0].Y = (short) ( 2 * k );
                j[1].Y = (short) ( k + l );
                j[2].Y = (short) ( k + l );
            }
            // Unless sta is 2, the marker is moved right by the slot width less rvy, so it ends at
            // the slot's right edge. With sta = 2 it stays at the left.
            if ( sta != 2 )
            {
                l = (short) ( ssz.Items[f.Visuelembase.Constants2.CornerTopRight].X - ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].X - rvy ( GlobalContext ) );
                j[0].X = (short) ( j[0].X + l );
                j[1].X = (short) ( j[1].X + l );
                j[2].X = (short) ( j[2].X + l );
            }
            // The points were built relative to the slot, so the slot's top-left corner is added
            // last.
            j[0].X = (short) ( j[0].X + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].X );
            j[1].X = (short) ( j[1].X + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].X );
            j[2].X = (short) ( j[2].X + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].X );
            j[0].Y = (short) ( j[0].Y + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].Y );
            j[1].Y = (short) ( j[1].Y + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].Y );
            j[2].Y = (short) ( j[2].Y + ssz.Items[f.Visuelembase.Constants2.CornerTopLeft].Y );
            Data.GlobalData.ChartMath.DrawPolygonEdges ( i , 0 , hxq.sae ( GlobalContext ) , hxq.rzz ( GlobalContext ) , m , false , Data , Data.PaintBuffer , GlobalContext );
        }
        public virtual bool son ( short sft , IGlobalContext GlobalContext )
        {
            bool f = false;
            // Stores the clicked row for later use and returns false.
            hvc.rwn = sft;
            return f;
        }
        /// <summary>
        /// Draws the selection frame around the cell that lmo reports for the slot at
        /// SecondarySlots[adc + 1]. n receives the column and o the row.
        /// </summary>
        public virtual bool ProcessText ( visuelembase.VisualElementState ux , visuelembase.FilledColorScheme @add , visuelembase.ElementLook ade , short adf , short adc , long wa , IGlobalContext GlobalContext )
        {
            @add = (visuelembase.FilledColorScheme) @add.__getDeepCopy ( GlobalContext );
            ade = (visuelembase.ElementLook) ade.__getDeepCopy ( GlobalContext );
            bool f = false;
            short i = 0;
            short j = 0;
            short k = 0;
            visuelembase.ChildSlots l = null;
            int m = 0;
            i = ux.SecondarySlots[adc + 1];
            ShortWrapper n = new ShortWrapper ( (short)0 );
            ShortWrapper o = new ShortWrapper ( (short)0 );
            lmo ( i , n , o , GlobalContext );
            k = n.value;
            j = o.value;
            // A row beyond the last row mwh is clamped. If sih reports 0, the selection in rwy/rwz
            // is cleared to −1 and nothing is drawn. Otherwise rwz and the row are set to mwh.
            if ( j > rvb.mwh ( GlobalContext ) )
            {
                m = sih ( GlobalContext );
                if ( m == 0 )
                {
                    hvc.rwy = -1;
                    hvc.rwz = -1;
                    j = -1;
                }
                else
                {
                    hvc.rwz = rvb.mwh ( GlobalContext );
                    j = __ConversionFunctions.DINT_TO_INT ( rvb.mwh ( GlobalContext ) );
                }
            }
            if ( j >= 0 & k >= 0 )
            {
                // The column is offset by rvb.sbj before suc builds the cell region, because k
                // counts from the first shown column.
                l = suc ( j , (short) ( rvb.sbj ( GlobalContext ) + k ) , 0 , GlobalContext );
                Data.GlobalData.ChartMath.DrawRegionEdges ( l , 0 , ade , @add , true , Data , Data.PaintBuffer , GlobalContext );
            }
            return f;
        }
        public virtual void SetPosition ( short baw , short bax , IGlobalContext GlobalContext )
        {
            // A position of (0, 0) changes nothing. Any other position is forwarded and marks lbt,
            // lbu and lbv as not initialized.
            if ( ! ( baw == 0 ) | ! ( bax == 0 ) )
            {
                lja ( baw , GlobalContext );
                lgx ( bax , GlobalContext );
                lrv ( GlobalContext );
                lbt.__setInitialized ( false , GlobalContext );
                lbu.__setInitialized ( false , GlobalContext );
                lbv.__setInitialized ( false , GlobalContext );
            }
        }
        public virtual short lko ( short ldy , short kwk , IGlobalContext GlobalContext )
        {
            short f = 0;
            short i = 0;
            i = ler ( GlobalContext );
            // Gives a row-major cell index. With ler = 5 columns, first visible row 10, kwk = 2,
            // ldy = 1 and sbj = 0, the result is 12 × 5 + 1 = 61.
            f = (short) ( ( kwk + rvb.__getFirstVisibleRow ( GlobalContext ) ) * i + ldy + rvb.sbj ( GlobalContext ) );
            return f;
        }
        public virtual bool soq ( short ldy , IGlobalContext GlobalContext )
        {
            bool f = false;
            return f;
        }
        public virtual bool sor ( IGlobalContext GlobalContext )
        {
            bool f = false;
            return f;
        }
        public override char[] GetTooltip ( IGlobalContext GlobalContext )
        {
            char[] f = null;
            return f;
        }
        public virtual short lse ( short ldy , IGlobalContext GlobalContext )
        {
            short f = 0;
            return f;
        }
        public virtual bool sos ( short tfx , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            bool i = false;
            // Ids in the closed range rtw..rtx are accepted outright. Ids from 201 to 210 that are
            // outside that range are rejected. Any other id is accepted only when its sbt entry is
            // not the null object.
            if ( f.Visuelemsalarm.Qfk.rtw <= tfx & tfx <= f.Visuelemsalarm.Qfk.rtx )
            {
                i = true;
            }
            else if ( ! ( 201 <= tfx & tfx <= 210 ) )
            {
                i = ! ( (object) sbt[tfx] == f.Visuelembase.Constants2.NullObject );
            }
            return i;
        }
        public virtual bool rb ( visuelembase.ChildSlots rd , long nb , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            rd = (visuelembase.ChildSlots) rd.__getDeepCopy ( GlobalContext );
            bool i = false;
            visuelembase.ChildSlots j = new visuelembase.ChildSlots ( GlobalContext );
            // The region is grown by 1 before being drawn, and the result of DrawRegion is
            // returned.
            f.Visuelembase.InflateRegion ( rd , 1 , GlobalContext );
            i = Data.GlobalData.ChartMath.DrawRegion ( rd , Data , GlobalContext );
            return i;
        }
        public virtual void lks ( short lwe , short lwf , IGlobalContext GlobalContext )
        {}
        public virtual short[] qcf ( IGlobalContext GlobalContext )
        {
            short[] f = null;
            return f;
        }
        public virtual long sou ( short ldy , long kfl , IGlobalContext GlobalContext )
        {
            long f = 0;
            return f;
        }
        /// <summary>
        /// Lays out the columns from rvb.sbj across the element's width. Columns before sbj and any
        /// left after the layout stops are passed to llt with false.
        /// </summary>
        public virtual void sox ( IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            short i = 0;
            short j = 0;
            short k = 0;
            bool l = false;
            short m = 0;
            if ( ltb ( GlobalContext ) )
            {
                // Columns below sbj, capped at ldl, are hidden first. When sbj is 0, j is −1 and
                // this step is skipped.
                j = (short) ( Math.Min ( rvb.sbj ( GlobalContext ) , ldl ) - 1 );
                if ( ! ( j < 0 ) )
                {
                    i = 0;
                    while ( i <= j )
                    {
                        llt ( i , false , GlobalContext );
                        i ++;
                    }
                }
                if ( lkt ( GlobalContext ) )
                {
                    k = ljh ( GlobalContext );
                }
                // m is the width available to columns. It is the element width, less rwa when both
                // sbd and lpu hold.
                m = (short) ( Bounds.Items[f.Visuelembase.Constants2.CornerTopRight].X - Bounds.Items[f.Visuelembase.Constants2.CornerTopLeft].X );
                if ( rvb.sbd ( GlobalContext ) && lpu ( GlobalContext ) )
                {
                    m -= rwa ( GlobalContext );
                }
                i = rvb.sbj ( GlobalContext );
                l = false;
                while ( i < ldl & ! l )
                {
                    llt ( i , true , GlobalContext );
                    sqn ( i , GlobalContext );
                    BoolWrapper n = new BoolWrapper ( l );
                    // lsd places column i starting at x = k and returns the next x. Through n it
                    // reports whether to stop. When hvc.rws.rwu is set, that stop flag is ignored
                    // and every remaining column is laid out.
                    short o = lsd ( i , Bounds , k , rvy ( GlobalContext ) , m , n , GlobalContext );
                    l = n.value;
                    k = o;
                    i ++;
                    if ( hvc.rws.rwu )
                    {
                        l = false;
                    }
                }
                if ( l )
                {
                    while ( i < ldl )
                    {
                        llt ( i , false , GlobalContext );
                        i ++;
                    }
                }
            }
        }
        public virtual bool soy ( visuelembase.ChildSlots sfs , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            sfs = (visuelembase.ChildSlots) sfs.__getDeepCopy ( GlobalContext );
            bool i = false;
            // With hvc present and hvc.ryl.rxd set, the slots are stored in hvc.ryl.kzf. Otherwise
            // they go to kwe. The method returns false.
            if ( ! ( (object) hvc == f.Visuelembase.Constants2.NullObject ) && hvc.ryl.rxd )
            {
                hvc.ryl.kzf = (visuelembase.ChildSlots) sfs.__getDeepCopy ( GlobalContext );
            }
            else
            {
                kwe = (visuelembase.ChildSlots) sfs.__getDeepCopy ( GlobalContext );
            }
            return i;
        }
        public override long GetUpdateCounter ( IGlobalContext GlobalContext )
        {
            long f = 0;
            // The counter from smg is masked to 32 bits.
            f = (long) ( smg ( GlobalContext ) & 4294967295 );
            return f;
        }
        /// <summary>
        /// Always returns false. Representative characters are measured only when bit 4 of nb is
        /// set, and setting qbg makes later paints skip the measurement. When hvc.ryl.rxd holds,
        /// base.Paint runs between BeginFullPaint and EndFullPaint with bit 16 added to nb, and ryo is cleared
        /// afterwards.
        /// </summary>
        public override bool Paint ( long nb , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            bool i = false;
            if ( ! ( 0 == ( nb & 4 ) ) & ! ( (object) bff.StringApproxMeasurer == f.Visuelembase.Constants2.NullObject ) )
            {
                // qbf or an earlier measurement blocks a new one, so the measurement from qcf runs
                // at most once until qbg is cleared.
                if ( ! hvc.rye.qbf & ! hvc.rye.qbg )
                {
                    bff.StringApproxMeasurer.MeasureRepresentativeCharacters ( qcf ( GlobalContext ) , (IVisuStructClientData) Data , GlobalContext );
                    hvc.rye.qbg = true;
                }
            }
            if ( ! ( (object) hvc == f.Visuelembase.Constants2.NullObject ) && hvc.ryl.rxd )
            {
                spd ( GlobalContext ).BeginFullPaint ( GlobalContext );
                nb = (long) ( ( nb | 16 ) & 4294967295 );
            }
            base.Paint ( nb , GlobalContext );
            // The same test as before base.Paint is repeated. Bit 16 is removed and EndFullPaint
            // is called only if rxd is still set after painting.
            if ( ! ( (object) hvc == f.Visuelembase.Constants2.NullObject ) && hvc.ryl.rxd )
            {
                nb = (long) ( ( nb & ~16 ) & 4294967295 );
                spd ( GlobalContext ).EndFullPaint ( GlobalContext );
                hvc.ryl.ryo = false;
            }
            return i;
        }
        public virtual void ClientCreated ( IVisuStructClientData qo , IGlobalContext GlobalContext )
        {}
        public virtual bool llc ( short ldy , bool lwg , IGlobalContext GlobalContext )
        {
            bool f = false;
            return f;
        }
        /// <summary>
        /// Invalidates one cell, column swf and row swg, on the canvas. Negative indexes do
        /// nothing. The column is offset by rvb.sbj, and the rectangle is grown by 4 to cover the
        /// cell's frame.
        /// </summary>
        public virtual void spa ( short swf , int swg , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            short i = 0;
            visuelembase.ChildSlots j = null;
            cmpvisuhandler.VisuRectangle k = new cmpvisuhandler.VisuRectangle ( GlobalContext );
            if ( swf >= 0 & swg >= 0 )
            {
                i = (short) ( swf + rvb.sbj ( GlobalContext ) );
                j = suc ( __ConversionFunctions.DINT_TO_INT ( swg ) , i , 0 , GlobalContext );
                k = f.Visuelembase.RegionToRect ( Data.GlobalData.ChartMath.GetRegionOffset ( j , GlobalContext ) , GlobalContext );
                f.Visuelembase.InflateRect ( k , 4 , GlobalContext );
                spd ( GlobalContext ).Invalidate ( k , GlobalContext );
            }
        }
        public virtual void spc ( IGlobalContext GlobalContext )
        {
            short f = 0;
            cmpvisuhandler.VisuPoint i = new cmpvisuhandler.VisuPoint ( GlobalContext );
            short j = 0;
            short k = 0;
            short l = 0;
            short m = 0;
            // For each column whose ssn id is accepted by spq, it stores in ryg, at the index spq
            // returned, the distance between where OnVisualChanged maps x = 0 and where it maps x
            // = lmw(f).
            k = (short) ( ler ( GlobalContext ) - 1 );
            f = 0;
            while ( f <= k )
            {
                l = ssn ( f , GlobalContext );
                ShortWrapper n = new ShortWrapper ( (short)0 );
                bool o = spq ( l , n , GlobalContext );
                m = n.value;
                if ( o )
                {
                    i.X = 0;
                    Data.GlobalData.ChartMath.OnVisualChanged ( i , GlobalContext );
                    // The point is mapped in place and read back. Taking the difference means a
                    // constant offset added by the mapping cancels out.
                    j = i.X;
                    i.X = lmw ( f , GlobalContext );
                    Data.GlobalData.ChartMath.OnVisualChanged ( i , GlobalContext );
                    hvc.rye.ryg[m] = (short) ( i.X - j );
                }
                f ++;
            }
        }
        public virtual visuelembase.IElementView GetView ( IGlobalContext GlobalContext )
        {
            visuelembase.IElementView f = null;
            f = idy;
            return f;
        }
        public virtual bool msg ( IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            bool i = false;
            bool j = false;
            // && keeps ami.GlobalData from being read when ami is E.yd.
            j = ( (object) Data != f.Visuelembase.Constants2.NullObject && Data.GlobalData.dwe );
            i = j;
            return i;
        }
        public virtual visuelembase.ElementText spd ( IGlobalContext GlobalContext )
        {
            visuelembase.ElementText f = null;
            visuelembase.ElementText i = null;
            i = Data.GlobalData.Canvas;
            f = i;
            return f;
        }
        public virtual short sph ( char[] swx , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            short i = 0;
            // Counts CR LF pairs in swx, so text containing two line breaks gives 2.
            __Predefined.__IecString j = new __Predefined.__IecString ( "\r\n" );
            __Predefined.__IecString k = new __Predefined.__IecString ( "\r\n" );
            short l = -1;
            // FindInChars returning 0 ends the loop. Each nonzero result counts one pair, and the
            // next search starts one position after it.
            while ( l != 0 )
            {
                l = f.Stringutils.FindInChars ( swx , k.value , __ConversionFunctions.INT_TO_UINT ( (short) ( l + 1 ) ) , GlobalContext );
                if ( l != 0 )
                {
                    i ++;
                }
            }
            return i;
        }
        public virtual void spi ( IGlobalContext GlobalContext )
        {
            Sht f = null;
            // sie runs only when the data block from sjr is an Sht. Otherwise nothing happens.
            if ( ( f = (object) sjr ( GlobalContext ) as Sht ) != null )
            {
                f.sie ( GlobalContext );
            }
        }
        public virtual void spj ( visuelembase.RenderTarget qp , short swh , IGlobalContext GlobalContext )
        {}
        public virtual bool spk ( bool sfd , IGlobalContext GlobalContext )
        {
            bool f = false;
            return f;
        }
        public virtual bool spl ( short ldy , IGlobalContext GlobalContext )
        {
            bool f = false;
            return f;
        }
        public virtual long spm ( IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            long i = 0;
            i = 0;
            if ( ! ( (object) hvc == f.Visuelembase.Constants2.NullObject ) )
            {
                // rwy and then rwz are folded into the checksum, so changing either selection
                // bound changes the result. Without hvc the checksum is 0.
                i = (long) ( ( f.Visuelembase.VisuFctAddChecksum ( i , __ConversionFunctions.INT_TO_UDINT ( hvc.rwy ) , GlobalContext ) & 4294967295 ) );
                i = (long) ( ( f.Visuelembase.VisuFctAddChecksum ( i , __ConversionFunctions.DINT_TO_UDINT ( hvc.rwz ) , GlobalContext ) & 4294967295 ) );
            }
            return i;
        }
        public override void Deactivate ( IGlobalContext GlobalContext )
        {}
        public virtual void spn ( IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            visuelembase.ChildSlots i = new visuelembase.ChildSlots ( GlobalContext );
            cmpvisuhandler.VisuRectangle j = new cmpvisuhandler.VisuRectangle ( GlobalContext );
            // Starts from a copy of Bounds, so the narrowing below leaves the element's own bounds
            // unchanged.
            i = (visuelembase.ChildSlots) Bounds.__getDeepCopy ( GlobalContext );
            if ( rvb.sbd ( GlobalContext ) )
            {
                // Shrinks the right edge by rwa when sbd holds, and moves the left edge right by
                // ljh when lkt holds. The area invalidated is then only the part between them, and
                // skk runs afterwards.
                i.Items[f.Visuelembase.Constants2.CornerTopRight].X = (short) ( i.Items[f.Visuelembase.Constants2.CornerTopRight].X - rwa ( GlobalContext ) );
                i.Items[f.Visuelembase.Constants2.CornerBottomRight].X = i.Items[f.Visuelembase.Constants2.CornerTopRight].X;
            }
            if ( lkt ( GlobalContext ) )
            {
                i.Items[f.Visuelembase.Constants2.CornerTopLeft].X = (short) ( i.Items[f.Visuelembase.Constants2.CornerTopLeft].X + ljh ( GlobalContext ) );
                i.Items[f.Visuelembase.Constants2.CornerBottomLeft].X = i.Items[f.Visuelembase.Constants2.CornerTopLeft].X;
            }
            j = f.Visuelembase.RegionToRect ( Data.GlobalData.ChartMath.GetRegionOffset ( i , GlobalContext ) , GlobalContext );
            spd ( GlobalContext ).Invalidate ( j , GlobalContext );
            skk ( GlobalContext );
        }
        public virtual void llt ( short ldy , bool baq , IGlobalContext GlobalContext )
        {}
        public virtual void spo ( IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            Sgs i = null;
            i = sjr ( GlobalContext );
            if ( ! ( (object) i == f.Visuelembase.Constants2.NullObject ) )
            {
                // Updates rvb from sgu for the current data block.
                rvb.sbf ( i.sgu ( rvb , hvc.ryd , GlobalContext ) , GlobalContext );
                // When saj holds and mwh is exactly sgt − 2, the value is raised by one. For
                // example, with sgt = 10 and mwh = 8, sbf(9) is called.
                if ( rvb.saj ( GlobalContext ) & rvb.mwh ( GlobalContext ) == i.sgt ( GlobalContext ) - 2 )
                {
                    rvb.sbf ( (int) ( rvb.mwh ( GlobalContext ) + 1 ) , GlobalContext );
                }
            }
        }
        public virtual bool spp ( short slk , ShortWrapper rrn , IGlobalContext GlobalContext )
        {
            __GlobalContext f = (__GlobalContext) GlobalContext;
            bool i = false;
            // Defaults to rtr with a false result. slk = 7 maps to rtt, and ids in rtw..rtx map to
            // themselves; both of those return true.
            rrn.value = f.Visuelemsalarm.Qfk.rtr;
            if ( 7 == slk )
            {
                rrn.value = f.Visuelemsalarm.Qfk.rtt;
                i = true;
            }
            else if ( f.Visuelemsalarm.Qfk.rtw <= slk & slk <= f.Visuelemsalarm.Qfk.rtx )
            {
                rrn.value = slk;
                i = true;
            }
            return i;
        }
    }
}
