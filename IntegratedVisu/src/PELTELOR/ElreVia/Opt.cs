/*
 * Drives a tabular alarm display: rows come from the data block in bff.opw, scrolling and
 * scrollbars from otd, and state that lasts across cycles from fzt, whose ktw member holds the
 * values GetUpdateRects recorded last time. Update runs once per cycle. It exchanges requests with
 * the application through pft().ElementCall on bff, picks a sort column, sorts the rows with pbj
 * and configures the scrollbars. GetUpdateRects compares fzt with ktw to invalidate only what
 * changed, and PaintContent draws the header, row numbers and cells. HandleInput routes clicks to
 * header sorting (izr) or row selection (pkj). Many layout hooks are virtual and return fixed
 * defaults here.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using Alarmtable = PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
namespace PELTELOR.ElreVia
{
    namespace IntegratedVisu
    {
        namespace __Generated
        {
            namespace visuelemsalarm
            {
                /// <summary>
                /// State is kept in public fields so __MOVE can copy them one by one. Most methods
                /// read and write the shared record fzt instead of passing values, so the order of
                /// Update, GetUpdateRects and PaintContent within a cycle decides what each one
                /// sees.
                /// </summary>
                public class Opt : visuelembase.PositionedVisualElement, VisuGenerated.IVisualElementIEC, VisuGenerated.IVisualElementIEC2, visuelembase.IElementLayoutHandler, Otq, visuelembase.Ix, VisuGenerated.IClientManagerListener
                {
                    /// <summary>
                    /// Request block reused for every ElementCall. ioj selects the request, opx and
                    /// opy carry the column code and the alarm, and answers come back in its other
                    /// fields. It also holds the alarm data block opw, the text measurer mem and
                    /// the per-row line counts oqu, which has oqv entries.
                    /// </summary>
                    public Opu bff;
                    /// <summary>
                    /// Scroll helper: first visible row
                    /// (__getFirstVisibleRow/__setFirstVisibleRow), first visible column owz,
                    /// visible row count, and two scrollbar elements. owt tracks rows and owu
                    /// tracks columns. oxb means a strip of otu pixels is taken from the bottom;
                    /// oxf means one is taken from the right.
                    /// </summary>
                    public Ote otd;
                    /// <summary>
                    /// Colour and style source. ly initialises it with fqd and the visu mode isr,
                    /// and the drawing methods take their frame, fill and text colours from its
                    /// accessors.
                    /// </summary>
                    public Ovr gcj;
                    /// <summary>
                    /// Encoding marker passed to CharBufferString and compared with 17 before text
                    /// is drawn. __init sets 16 and Initialize sets 17. At 17, pgo measures header
                    /// text with esg instead of eba, and DrawText receives true.
                    /// </summary>
                    public long oxm;
                    /// <summary>
                    /// Shared view state. It holds the sort column oty and direction otz, the
                    /// selected row oud, the focused cell ouk/oul, iqn (compared with the
                    /// snapshot's first visible row), the column offset iqo, the last visible row
                    /// kaq and the column widths ovm. ktw is the snapshot that GetUpdateRects
                    /// compares against.
                    /// </summary>
                    public Otx fzt;
                    /// <summary>
                    /// -1 means not set. Initialize replaces -1 with 0, and SetClientData calls
                    /// otd.kxq only once it is no longer -1. arn hands a value other than -1 to the
                    /// command pump and resets it to 0.
                    /// </summary>
                    public int gbj;
                    public short nco;
                    /// <summary>
                    /// Same -1 convention as gbj; arn passes it to the command pump when it is not
                    /// -1.
                    /// </summary>
                    public int ncp;
                    /// <summary>
                    /// Sorter table indexed by column id 0..10. ly fills slots 1-4 and 7-10. pco
                    /// and Update treat a NullObject slot as a column that cannot be sorted.
                    /// </summary>
                    public Oxy[] oxn;
                    /// <summary>
                    /// Sorter for column id 7; ly stores it in oxn[7] and tags it with Ngq.orv.
                    /// </summary>
                    public Oxp oxo;
                    /// <summary>
                    /// Nine sorters for column ids Ngq.ory..Ngq.orz, indexed by id minus 102. That
                    /// id range must therefore stay within 102..110 to fit the nine slots.
                    /// </summary>
                    public Oxp[] oza;
                    public Ozc ozb;
                    public Ozf oze;
                    public Ozh ozg;
                    public Ozj ozi;
                    public Ozl ozk;
                    public Ozp ozo;
                    public Ozr ozq;
                    /// <summary>
                    /// Holds ozy, one checksum per visible row, sized by
                    /// GetAdditionalClientDataSize. It also holds obf.neu, the last value of
                    /// bff.nfi.neu seen by GetUpdateRects.
                    /// </summary>
                    public Ozv irl;
                    /// <summary>
                    /// Set by Update when a scrollbar is shown and twice its thickness exceeds the
                    /// element's width or height; PaintContent then draws only a frame.
                    /// </summary>
                    public bool iri;
                    /// <summary>
                    /// Bounds inset by 1 at the top and left and by 2 at the bottom and right,
                    /// computed in ly. PaintContent uses it for the frame in the too-small case and
                    /// as the source of rectangle r.
                    /// </summary>
                    public visuelembase.ChildSlots iog;
                    /// <summary>
                    /// Number of row slots the element's height holds, computed in
                    /// GetAdditionalClientDataSize; pid, pbm and pkm derive their row limits from
                    /// it.
                    /// </summary>
                    public short ozz;
                    public int paa;
                    public bool pab;
                    /// <summary>
                    /// 201-character buffer that pdn wraps when composing header texts; paf (200)
                    /// is the length limit passed with it.
                    /// </summary>
                    public char[] pac;
                    /// <summary>
                    /// Becomes true once bff.mem reports that character measurement has finished.
                    /// From then on HandleInput stops asking and calls pcm on every event.
                    /// </summary>
                    public bool pad;
                    public Otq pae;
                    public VisuGenerated.IClientManagerListener jsg;
                    /// <summary>
                    /// Visu mode from GetVisuMode, set in ly; values 8, 9 and 10 change how idz and
                    /// plh draw.
                    /// </summary>
                    public short isr;
                    public int paf;
                    public __IecString oda;
                    public __IecString nja;
                    public Pau pat;
                    /// <summary>
                    /// Number of columns in use after pel moves the accepted ones to the front; the
                    /// column loops run from otd.owz up to iuh - 1.
                    /// </summary>
                    public short iuh;
                    /// <summary>
                    /// Default text style. Its Font is the starting point in pfv and
                    /// GetTextProperties, and ly hands the style to gcj.
                    /// </summary>
                    public visuelembase.TextStyle fqd;
                       	
                    /// <summary>
                    /// Runs Activate, which calls __init, so every field holds its start value
                    /// before the constructor returns.
                    /// </summary>
                    public Opt(IGlobalContext GlobalContext) : base(GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        Activate(false, false, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Gives every field its start value. Activate calls it again, so reactivating
                    /// discards all state, including the sort, selection and scroll position kept
                    /// in fzt.
                    /// </summary>
                    public override void __init(IGlobalContext GlobalContext)
                    {
                        base.__init(GlobalContext);
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bff = new Opu(GlobalContext);
                        otd = new Ote(GlobalContext);
                        gcj = new Ovr(GlobalContext);
                        // Stays 16 until Initialize switches it to 17.
                        oxm = 16L;
                        fzt = new Otx(GlobalContext);
                        gbj = -1;
                        nco = 0;
                        ncp = -1;
                        Opt l = this;
                        int i;
                        int[] j;
                        // Creates the 11-slot sorter table, one slot per column id 0..10; only
                        // some slots receive sorters later in ly.
                        j = new int[] {11};
                        l.oxn = __ArrayCopy.__CREATE_42(j, GlobalContext);
                        oxo = new Oxp(GlobalContext);
                        Opt m = this;
                        j = new int[] {9};
                        m.oza = __ArrayCopy.__CREATE_43(j, GlobalContext);
                        // 2 + 7 = 9 sorters, one per id in the 102..110 group, which ly addresses
                        // with an offset of 102.
                        for (i = 0; i < 2 + 7; i++)
                        {
                            oza[i] = new Oxp(GlobalContext);
                        }
                        ozb = new Ozc(GlobalContext);
                        oze = new Ozf(GlobalContext);
                        ozg = new Ozh(GlobalContext);
                        ozi = new Ozj(GlobalContext);
                        ozk = new Ozl(GlobalContext);
                        ozo = new Ozp(GlobalContext);
                        ozq = new Ozr(GlobalContext);
                        irl = new Ozv(GlobalContext);
                        iri = false;
                        iog = new visuelembase.ChildSlots(GlobalContext);
                        ozz = 0;
                        paa = 0;
                        pab = false;
                        Opt n = this;
                        // 201 characters: the 200-character limit held in paf plus one.
                        j = new int[] {201};
                        n.pac = __ArrayCopy.__CREATE_24(j, GlobalContext);
                        pad = false;
                        pae = this;
                        jsg = this;
                        isr = 0;
                        paf = 200;
                        oda = new __IecString("");
                        nja = new __IecString();
                        pat = new Pau(GlobalContext);
                        iuh = 0;
                        fqd = f.Visuelembase.Commands.Texts;
                    }
                       	
                    /// <summary>
                    /// Builds a fresh instance, whose constructor has already run __init, then
                    /// overwrites it with __MOVE; nested objects are deep-copied there, while some
                    /// fields end up shared.
                    /// </summary>
                    public override object __getDeepCopy(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        Opt i = new Opt(GlobalContext);
                        i.__MOVE(this, GlobalContext);
                        return i;
                    }
                    
                    /// <summary>
                    /// Copies state from obj, which must be an Opt, into this instance. The arrays
                    /// oxn, oza and pac must already exist here, because __ArrayCopy.__MOVE writes
                    /// into them.
                    /// </summary>
                    public override void __MOVE(object obj, IGlobalContext GlobalContext)
                    {
                        Opt f = (Opt)obj;
                        // Base-class fields are assigned directly, so Data, Owner and
                        // Visualisation are shared with the source.
                        Data = f.Data;
                        StaticStateSet = f.StaticStateSet;
                        IsEnabled = f.IsEnabled;
                        LineWidth = f.LineWidth;
                        Visualisation = f.Visualisation;
                        LastIndex = f.LastIndex;
                        Owner = f.Owner;
                        Position = (visuelembase.ShapePoint)f.Position.__getDeepCopy(GlobalContext);
                        Bounds = (visuelembase.ChildSlots)f.Bounds.__getDeepCopy(GlobalContext);
                        bff = (Opu)f.bff.__getDeepCopy(GlobalContext);
                        otd = (Ote)f.otd.__getDeepCopy(GlobalContext);
                        gcj = (Ovr)f.gcj.__getDeepCopy(GlobalContext);
                        oxm = f.oxm;
                        // fzt is assigned, not deep-copied, so the source and the copy read and
                        // write the same view state record.
                        fzt = f.fzt;
                        gbj = f.gbj;
                        nco = f.nco;
                        ncp = f.ncp;
                        __ArrayCopy.__MOVE(f.oxn, oxn, GlobalContext);
                        oxo = (Oxp)f.oxo.__getDeepCopy(GlobalContext);
                        __ArrayCopy.__MOVE(f.oza, oza, GlobalContext);
                        ozb = (Ozc)f.ozb.__getDeepCopy(GlobalContext);
                        oze = (Ozf)f.oze.__getDeepCopy(GlobalContext);
                        ozg = (Ozh)f.ozg.__getDeepCopy(GlobalContext);
                        ozi = (Ozj)f.ozi.__getDeepCopy(GlobalContext);
                        ozk = (Ozl)f.ozk.__getDeepCopy(GlobalContext);
                        ozo = (Ozp)f.ozo.__getDeepCopy(GlobalContext);
                        ozq = (Ozr)f.ozq.__getDeepCopy(GlobalContext);
                        irl = (Ozv)f.irl.__getDeepCopy(GlobalContext);
                        iri = f.iri;
                        iog = (visuelembase.ChildSlots)f.iog.__getDeepCopy(GlobalContext);
                        ozz = f.ozz;
                        paa = f.paa;
                        pab = f.pab;
                        __ArrayCopy.__MOVE(f.pac, pac, GlobalContext);
                        pad = f.pad;
                        pae = f.pae;
                        jsg = f.jsg;
                        isr = f.isr;
                        paf = f.paf;
                        ((__IecString)oda).__MOVE((__IecString)f.oda);
                        ((__IecString)nja).__MOVE((__IecString)f.nja);
                        pat = (Pau)f.pat.__getDeepCopy(GlobalContext);
                        iuh = f.iuh;
                        fqd = f.fqd;
                    }
                       	
                    /// <summary>
                    /// Re-runs __init and reports false; neither flag is read.
                    /// </summary>
                    public override bool Activate(bool clb, bool baj, IGlobalContext GlobalContext)
                    {
                        __init(GlobalContext);
                        bool arm = false;
                        return arm;
                    }
                    
                    /// <summary>
                    /// Scrollbar thickness; returns 0 in this class. Callers subtract it from the
                    /// width when otd.oxf is set and from the height when otd.oxb is set, and
                    /// Update compares twice its value with the element size.
                    /// </summary>
                    public virtual short otu(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short izp = (short)0;
                        __vo = izp;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Whether column ixb is drawn; returns false in this class. pdx, pgo, pgv, pks
                    /// and pkj skip every column for which it is false.
                    /// </summary>
                    public virtual bool jbo(short ixb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Sorts rows plz..pma of the data block in place with an iterative quicksort.
                    /// Each pass moves a pivot between h and j by swapping, pushes the right-hand
                    /// range onto stack l and continues on the left. pmb compares two alarm stubs,
                    /// and fzt.otz chooses which comparison result triggers a swap. A NullObject
                    /// comparer leaves the rows untouched.
                    /// </summary>
                    public virtual void pbj(short plz, short pma, Oxy pmb, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        float ppd = 10000.0F;
                        short plc = __ConversionFunctions.REAL_TO_INT((float)(5 * (Math.Log10(ppd) / Math.Log10(2)) / 3));
                        short h = (short)0;
                        short j = (short)0;
                        short k = (short)0;
                        bool pe = false;
                        bool o = false;
                        short[][] l;
                        bool q;
                        Alarmtable.IAlarmMetaObjectStub3 r, s, t;
                        int[] u;
                        // Range stack of 23 (start, end) pairs. k is incremented before each
                        // write, so slot 0 is never used and k == 0 means the stack is empty.
                        u = new int[] {23, 2};
                        l = __ArrayCopy.__CREATE_44(u, GlobalContext);
                        q = false;
                        r = null;
                        s = null;
                        t = null;
                        if ((object)pmb == f.Visuelembase.Constants2.NullObject)
                        {
                            return ;
                        }
                        pe = false;
                        o = true;
                        // Outer loop: runs until the left part is finished and no pushed range is
                        // left.
                        do
                        {
                            do
                            {
                                // Partition of plz..pma: h and j walk towards each other, and o
                                // tells which end moves. The pivot sits at h while o is true and
                                // at j after a swap.
                                h = plz;
                                j = pma;
                                o = true;
                                do
                                {
                                    // Stubs are fetched by absolute row index with offset 0, so
                                    // the sort covers the whole block, not only the visible rows.
                                    r = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(h, (short)0, GlobalContext);
                                    s = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(j, (short)0, GlobalContext);
                                    // With fzt.otz true, a swap happens when the stub at h
                                    // compares greater than the one at j. With it false, a swap
                                    // happens when it does not, which reverses the order and also
                                    // swaps equal rows.
                                    q = pmb.oxz(r, s, GlobalContext) > 0;
                                    // Example with otz true on values 3,1,2 (plz 0, pma 2): 3 > 2
                                    // swaps to 2,1,3 and moves h to 1; 1 < 3 moves h to 2, and the
                                    // pass ends with the pivot at 2. The next pass on 0..1 swaps 2
                                    // and 1, giving 1,2,3.
                                    if (q == fzt.otz)
                                    {
                                        bff.opw.Swap(h, j, GlobalContext);
                                        // After a swap the pivot sits at the other index, so the
                                        // moving end flips.
                                        o = !o;
                                    }
                                    if (o)
                                    {
                                        j--;
                                    }
                                    else
                                    {
                                        h++;
                                    }
                                }
                                while (h < j);
                                // When h meets j, h is the pivot's final slot. The part to its
                                // right is pushed only if it has at least two rows, since h + 1 <
                                // pma requires that.
                                if (h + 1 < pma)
                                {
                                    k++;
                                    l[(int)(k)][(int)(0)] = (short)(h + 1);
                                    l[(int)(k)][(int)(1)] = pma;
                                }
                                // Continue with the left part; the loop ends once it has fewer
                                // than two rows.
                                pma = (short)(h - 1);
                            }
                            while (plz < pma);
                            // Left part done: stop when the stack is empty, otherwise pop the most
                            // recently pushed range.
                            if (k == (short)0)
                            {
                                pe = true;
                            }
                            else
                            {
                                plz = l[(int)(k)][(int)(0)];
                                pma = l[(int)(k)][(int)(1)];
                                k--;
                            }
                        }
                        while (!pe);
                    }
                    
                    /// <summary>
                    /// Returns false here. When true, pdx draws a second frame, one pixel smaller
                    /// at top and bottom, around the cells of the row whose counter equals fzt.oud.
                    /// </summary>
                    public virtual bool pbk(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool dm = false;
                        __vo = dm;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Empty hook that Update calls after otd.oxg.
                    /// </summary>
                    public virtual void izm(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Rebuilds irl.ozy, the per-row checksum baseline, for the rows on screen.
                    /// GetUpdateRects calls it after a broad repaint, so that pgv later compares
                    /// against the values just drawn.
                    /// </summary>
                    public virtual void pbm(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short j = 0;
                        short k = 0;
                        Alarmtable.IAlarmMetaObjectStub3 l = null;
                        // Needs both the data block and the checksum array; the non-short-circuit
                        // & evaluates both operands.
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject) & irl.ozy != f.Visuelembase.Constants2.NullObject)
                        {
                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                            {
                                k = 0;
                                j = otd.__getFirstVisibleRow(GlobalContext);
                                // j runs over absolute rows from the first visible row to fzt.kaq,
                                // while k counts the offset from the first visible row. For
                                // example, first row 5 and kaq 8 give k = 0..3.
                                for (; j <= fzt.kaq; j++)
                                {
                                    // Rows that fail IsValidIndex keep their old checksum, but k
                                    // still advances so offsets stay aligned with the screen rows.
                                    if (bff.opw.IsValidIndex(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                    {
                                        l = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                                        // ozy holds ozz entries, so offsets beyond that are not
                                        // stored.
                                        if (k < ozz)
                                        {
                                            // pdz combines the alarm's own checksum with a hash of
                                            // its style answer.
                                            irl.ozy[(int)(k)] = (long)((uint)(pdz(l, GlobalContext)));
                                        }
                                    }
                                    k++;
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Handles a mouse-down on the header row. It finds the column under the point
                    /// and, if that column can be sorted, either reverses the direction (same
                    /// column as before) or makes it the new sort column with fzt.otz = true. It
                    /// returns true whenever a column was hit, even one that cannot be sorted, and
                    /// HandleInput then skips row selection.
                    /// </summary>
                    public virtual bool izr(long fck, cmpvisuhandler.VisuPoint jfj, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        // The point is deep-copied, so the caller's point is not changed.
                        jfj = (cmpvisuhandler.VisuPoint)jfj.__getDeepCopy(GlobalContext);
                        bool __vo = false;
                        bool pee = false;
                        short j = (short)0;
                        visuelembase.ChildSlots k = new visuelembase.ChildSlots(GlobalContext);
                        short l = (short)0;
                        short m = (short)0;
                        short n = (short)0;
                        // Requires a header (iza), a mouse-down event and phy, which is true only
                        // while pik is false.
                        if (iza(GlobalContext) & (fck == f.Cmpvisuhandler.EventKind.MouseDown) & phy(GlobalContext))
                        {
                            // When pfu returns true the click is dropped.
                            if (pfu(GlobalContext))
                            {
                                return __vo;
                            }
                            // The header region of the first visible column supplies the vertical
                            // band of the header; the X test is left to jds for each column.
                            k = pip(otd.owz(GlobalContext), GlobalContext);
                            l = k.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y;
                            m = k.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y;
                            if ((l <= jfj.Y) && (jfj.Y <= m))
                            {
                                j = otd.owz(GlobalContext);
                                // Scans columns from the first visible one to iuh - 1 and stops at
                                // the first whose jds accepts the X position.
                                while (!pee && j < iuh)
                                {
                                    if (jds(j, jfj.X, GlobalContext))
                                    {
                                        pee = true;
                                        n = pku(j, GlobalContext);
                                        if (pco(n, GlobalContext))
                                        {
                                            // oua marks that a header click happened; oub records
                                            // whether it landed on the column that was already
                                            // sorted.
                                            fzt.oua = true;
                                            fzt.oub = fzt.oty == n;
                                            if (fzt.oub)
                                            {
                                                // Same column: only the direction flips.
                                                fzt.otz = !fzt.otz;
                                            }
                                            else
                                            {
                                                // New column: sort by it with otz = true.
                                                fzt.oty = n;
                                                fzt.otz = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        j++;
                                    }
                                }
                            }
                        }
                        __vo = pee;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns the value of pct as an unsigned 32-bit number; pct returns 0 in this
                    /// class. GetUpdateRects compares the result with the Flags stored for this
                    /// element to detect outside changes.
                    /// </summary>
                    public override long GetUpdateCounter(IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        __vo = (long)((uint)(pct(GlobalContext)));
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Total number of columns; returns 0 in this class. jbn and jaf divide and
                    /// multiply flat cell indices by it.
                    /// </summary>
                    public virtual short ivn(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short xr = (short)0;
                        __vo = xr;
                        return __vo;
                    }
                    
                    public virtual Pbp pch(IGlobalContext GlobalContext)
                    {
                        Pbp __vo = default(Pbp);
                        Pbp udf = default(Pbp);
                        __vo = udf;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Empty hook that Initialize calls last.
                    /// </summary>
                    public virtual void pci(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Stores each text column's width, in converted units, into fzt.ovm at the
                    /// slot phx gives (0 for id 7, 1..9 for ids 102..110). pdg and pjr use these
                    /// widths to wrap cell text.
                    /// </summary>
                    public virtual void pcm(IGlobalContext GlobalContext)
                    {
                        short h = (short)0;
                        cmpvisuhandler.VisuPoint i = new cmpvisuhandler.VisuPoint(GlobalContext);
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        // k is the last column index; when ivn returns 0 the loop runs zero times.
                        k = (short)(ivn(GlobalContext) - 1);
                        h = (short)0;
                        for (; h <= k; h++)
                        {
                            l = pku(h, GlobalContext);
                            ShortWrapper pde = new ShortWrapper((short)0);
                            bool pad = phx(l, pde, GlobalContext);
                            m = pde.value;
                            if (pad)
                            {
                                i.X = (short)0;
                                cmpvisuhandler.VisuPoint pcg = i;
                                Data.GlobalData.ChartMath.OnVisualChanged(pcg, GlobalContext);
                                j = i.X;
                                i.X = jbx(h, GlobalContext);
                                cmpvisuhandler.VisuPoint pch = i;
                                Data.GlobalData.ChartMath.OnVisualChanged(pch, GlobalContext);
                                fzt.ovm[(int)(m)] = (short)(i.X - j);
                            }
                        }
                    }
                    
                    public virtual void ClientDestroyed(VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Invalidates the table body after the first visible row changed
                    /// (GetUpdateRects case 1). The area is Bounds without the bottom scrollbar
                    /// strip and without the header height at the top; the row scrollbar's area
                    /// follows via pie.
                    /// </summary>
                    public virtual void pcn(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots h = new visuelembase.ChildSlots(GlobalContext);
                        cmpvisuhandler.VisuRectangle i = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        h = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        // With otd.oxb set, the bottom edge moves up by otu so the bottom
                        // scrollbar strip is left out.
                        if (otd.oxb(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - otu(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y = h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y;
                        }
                        // With a header, the top edge moves down by ott, leaving the header out.
                        if (iza(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + ott(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y = h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y;
                        }
                        // The region is offset into canvas coordinates and turned into a rectangle
                        // before it is invalidated.
                        i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                        pie(GlobalContext);
                    }
                    
                    /// <summary>
                    /// Decides whether column id pmc can be sorted. Ids in the ory..orz group
                    /// always can, ids 201..210 never can, and any other id can when oxn holds a
                    /// sorter for it. Ids reaching that last branch must be 0..10, since oxn has 11
                    /// slots. Update picks its sorter with the same three-way split.
                    /// </summary>
                    public virtual bool pco(short pmc, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        if ((f.Visuelemsalarm.Ngq.ory <= pmc) && (pmc <= f.Visuelemsalarm.Ngq.orz))
                        {
                            __vo = true;
                        }
                        else
                        {
                            if ((201 <= pmc) && (pmc <= 210))
                            {
                            }
                            else
                            {
                                __vo = !(((object)oxn[(int)(pmc)]) == f.Visuelembase.Constants2.NullObject);
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Empty hook that pht calls after the acknowledge step.
                    /// </summary>
                    public virtual void pcp(IGlobalContext GlobalContext)
                    {
                    }
                    
                    public override bool Destruct(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns false here. When true, izp() pixels at the left are taken out of the
                    /// width available to columns, and pks and pla treat that strip separately.
                    /// </summary>
                    public virtual bool jal(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool pcq = false;
                        __vo = pcq;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Whether a header row is shown; false here. When true, ott() pixels at the
                    /// top belong to the header, and row hit tests and row capacity start below it.
                    /// </summary>
                    public virtual bool iza(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool pcq = false;
                        __vo = pcq;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates one cell, given its column offset from the first visible column
                    /// (pmd) and its visible row (pme); negative values such as -1 do nothing. The
                    /// rectangle is inflated by 4 before invalidating. GetUpdateRects calls this
                    /// for the old and the new focused cell.
                    /// </summary>
                    public virtual void pcr(short pmd, short pme, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short pcf = (short)0;
                        visuelembase.ChildSlots pby = null;
                        cmpvisuhandler.VisuRectangle h = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        if ((pmd >= 0) && (pme >= 0))
                        {
                            // pkx expects an absolute column, so the first visible column owz is
                            // added.
                            pcf = (short)(pmd + otd.owz(GlobalContext));
                            pby = pkx(pme, pcf, GlobalContext);
                            h = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(pby, GlobalContext), GlobalContext);
                            f.Visuelembase.InflateRect(h, 4, GlobalContext);
                            Data.GlobalData.Canvas.Invalidate(h, GlobalContext);
                        }
                    }
                    
                    /// <summary>
                    /// Empty hook that pht calls.
                    /// </summary>
                    public virtual void pcs(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Width of column ixb in pixels; 0 in this class. ixo and ixk add these widths
                    /// up, and pcm converts them.
                    /// </summary>
                    public virtual short jbx(short ixb, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates the whole element, Bounds inflated by 1. With amu true the
                    /// rectangle is intersected with jhd, which DrawElementHandle filled in
                    /// GetUpdateRects.
                    /// </summary>
                    public virtual void jen(bool amu, cmpvisuhandler.VisuRectangle jhd, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        cmpvisuhandler.VisuRectangle h = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        h = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext), GlobalContext);
                        f.Visuelembase.InflateRect(h, 1, GlobalContext);
                        if (amu)
                        {
                            h = f.Visuelembase.IntersectRects(h, jhd, GlobalContext);
                        }
                        Data.GlobalData.Canvas.Invalidate(h, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Source of the update counter; returns 0 here.
                    /// </summary>
                    public virtual long pct(IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Binds the element, the scroll helper and irl to client data qo, which must
                    /// be a ClientData2. On the first binding after registration it clears the
                    /// selection (oud, ouf) in both fzt and its snapshot, then lets each column
                    /// react through jau.
                    /// </summary>
                    public override bool SetClientData(VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        short j = (short)0;
                        Data = (visuelembase.ClientData2)((visuelembase.ClientData2)qo);
                        otd.SetClientData((visuelembase.ClientData2)((visuelembase.ClientData2)qo), GlobalContext);
                        irl.SetClientData((visuelembase.ClientData2)((visuelembase.ClientData2)qo), GlobalContext);
                        // gbj of -1 means not registered yet, so otd.kxq is skipped until
                        // Initialize sets it.
                        if (gbj != -1)
                        {
                            otd.kxq(fzt, GlobalContext);
                            // oue records that this reset has run. Setting the snapshot to -1 as
                            // well keeps GetUpdateRects from seeing a selection change against
                            // stale values.
                            if (!fzt.oue)
                            {
                                fzt.oue = true;
                                fzt.oud = -1;
                                fzt.ouf = -1;
                                fzt.ktw.oud = -1;
                                fzt.ktw.ouf = -1;
                            }
                        }
                        j = (short)0;
                        // One jau call per column in use, 0..iuh-1.
                        for (; j <= iuh - 1; j++)
                        {
                            jau(j, (visuelembase.ClientData2)((visuelembase.ClientData2)qo), GlobalContext);
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns null in this class; its result is passed to every bff.mem call.
                    /// </summary>
                    public virtual short[] ndj(IGlobalContext GlobalContext)
                    {
                        short[] __vo = null;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Lets the base helper AnswerElementInfo handle the element-info request, then handles two
                    /// cases: zd re-runs the layout (ly), and yy forwards a focus-type change to
                    /// the handler with iey = true unless aff is 1 or 3.
                    /// </summary>
                    public override short ElementInfo(VisuGenerated.IVisu_StructElementInfo nd, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short ElementInfo = (short)0;
                        visuelembase.ElementFlags2 pcy = new visuelembase.ElementFlags2(GlobalContext);
                        bool pcw = false;
                        IntWrapper l = new IntWrapper(LastIndex);
                        visuelembase.ShapePoint m = Position;
                        short n = f.Visuelembase.AnswerElementInfo((visuelembase.ElementInfo)(Object)nd, pcy.IsEnabled, pcy.IsFocused, false, l, m, GlobalContext);
                        // AnswerElementInfo may update amn through the wrapper, so it is copied back.
                        LastIndex = l.value;
                        ElementInfo = n;
                        if (f.Visuelembase.InfoCodeSet.zd == ((visuelembase.ElementInfo)(Object)nd).RequestedInfo)
                        {
                            ly(GlobalContext);
                        }
                        else
                        {
                            if (f.Visuelembase.InfoCodeSet.yy == ((visuelembase.ElementInfo)(Object)nd).RequestedInfo)
                            {
                                pcw = (((visuelembase.ElementInfo)(Object)nd).Param1 == 1) | (((visuelembase.ElementInfo)(Object)nd).Param1 == 3);
                                bff.ioj = f.Visuelemsalarm.Ngq.ipb;
                                bff.iey = (!pcw);
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                            }
                        }
                        return ElementInfo;
                    }
                    
                    public virtual bool pcv(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool unr = false;
                        __vo = unr;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Handles focus entering the table (StatusNine from ComputeHitMask). When this
                    /// element is the one named at level adc and it has rows, it resets scrolling,
                    /// decodes the target cell from ach[adc + 1], scrolls the cell into view and
                    /// focuses it at level adc + 1, returning LevelZero. If the cell lies outside
                    /// the data, q keeps its start value 0; other cases return LevelOne.
                    /// </summary>
                    public virtual long adq(visuelembase.ClientData2 qo, visuelembase.VisualElementState ux, visuelembase.VisualElementState uy, short[] ach, short ada, short adb, short adc, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long __vo = (long)0;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        visuelembase.ChildSlots m = null;
                        cmpvisuhandler.VisuRectangle n = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        short o = (short)0;
                        short p = (short)0;
                        long q = (long)0;
                        short qw = (short)0;
                        // ach[adc] holds the element index at this focus level; the request
                        // concerns this table only if it equals adb.
                        if (ach[(int)(adc)] == adb)
                        {
                            if (ShouldRedraw(GlobalContext))
                            {
                                // Flat cell index, row times ivn plus column, as built by jaf.
                                j = ach[adc + 1];
                                // The first visible row and fzt.iqo are reset to 0 before
                                // decoding. With otd.owz also 0, index 12 with 5 columns decodes
                                // to column 2, row 2.
                                piv(0, GlobalContext);
                                fzt.iqo = (short)0;
                                ShortWrapper r = new ShortWrapper((short)0);
                                ShortWrapper s = new ShortWrapper((short)0);
                                jbn(j, r, s, GlobalContext);
                                l = r.value;
                                k = s.value;
                                o = ivn(GlobalContext);
                                if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                                {
                                    p = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetCountRows(GlobalContext);
                                }
                                // Only cells inside the data are focused: the row must be below
                                // the row count and the column below the column count.
                                if ((k < p) && (l < o))
                                {
                                    uy.Element = this;
                                    // The element as a whole gets the focus at level adc first;
                                    // the cell follows at adc + 1.
                                    q = (long)(uint)(f.Visuelembase.SetFocusedItem(Data, uy, (cmpvisuhandler.VisuRectangle)(Object)GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext));
                                    // A row past the visible range scrolls so that it becomes the
                                    // last visible row; for example, row 14 with 10 visible rows
                                    // sets the first row to 5. The row is then turned back into an
                                    // offset from fzt.iqn.
                                    if (!(k < otd.__getCountVisibleRows(GlobalContext)))
                                    {
                                        piv((short)(k - otd.__getCountVisibleRows(GlobalContext) + 1), GlobalContext);
                                        k = (short)(k - fzt.iqn);
                                    }
                                    o = ivn(GlobalContext);
                                    qw = ixo(GlobalContext);
                                    // ixo counts the columns that fit starting at fzt.iqo, so it
                                    // is recomputed after each shift. Example: if ixo keeps
                                    // returning 3 and l is 4, then iqo becomes 1 and l 3, then iqo
                                    // 2 and l 2, and the loop stops.
                                    for (; l >= qw && l < o; qw = ixo(GlobalContext))
                                    {
                                        fzt.iqo = (short)(fzt.iqo + 1);
                                        l = (short)(l - 1);
                                    }
                                    // The cell region uses the shifted column iqo + l, so the
                                    // focus rectangle matches the drawn cell.
                                    m = pkx(k, (short)(fzt.iqo + l), GlobalContext);
                                    n.TopLeft = (cmpvisuhandler.VisuPoint)m.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].__getDeepCopy(GlobalContext);
                                    n.BottomRight = (cmpvisuhandler.VisuPoint)m.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].__getDeepCopy(GlobalContext);
                                    // The cell index j is passed as both item values at the next
                                    // level.
                                    f.Visuelembase.SetFocusedItem(Data, uy, n, j, j, (short)(adc + 1), GlobalContext);
                                    q = (long)(uint)(f.Visuelembase.Constants.LevelZero);
                                }
                            }
                            else
                            {
                                q = (long)(uint)(f.Visuelembase.Constants.LevelOne);
                            }
                        }
                        else
                        {
                            q = (long)(uint)(f.Visuelembase.Constants.LevelOne);
                        }
                        return q;
                    }
                    
                    /// <summary>
                    /// Row and header height in pixels; 0 in this class.
                    /// GetAdditionalClientDataSize, pid and pjf divide by it or by parts of it.
                    /// </summary>
                    public virtual short ott(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short u = (short)0;
                        __vo = u;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Reports how the pik state changed since the last GetUpdateRects by comparing
                    /// with fzt.ktw.ovb: 0 still off, 1 still on, 2 just switched on, 3 just
                    /// switched off. Update resets scrolling and selection on 2 and 3.
                    /// </summary>
                    public virtual short pcz(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short qx = (short)0;
                        if (pik(GlobalContext))
                        {
                            if (fzt.ktw.ovb)
                            {
                                __vo = (short)1;
                            }
                            else
                            {
                                __vo = (short)2;
                                // Switching on: unless ovo is set, the current sort column and
                                // direction are saved in ovg/ovh, and the sort becomes column id 1
                                // with otz false.
                                if (fzt.ovo)
                                {
                                }
                                else
                                {
                                    fzt.ovg = fzt.oty;
                                    fzt.ovh = fzt.otz;
                                    fzt.oty = (short)1;
                                    fzt.otz = false;
                                }
                                // Scrolls back to the first row.
                                piv((short)0, GlobalContext);
                            }
                        }
                        else
                        {
                            if (fzt.ktw.ovb)
                            {
                                __vo = (short)3;
                                // Switching off: unless ovo is set, the sort saved at switch-on is
                                // restored.
                                if (fzt.ovo)
                                {
                                }
                                else
                                {
                                    fzt.oty = fzt.ovg;
                                    fzt.otz = fzt.ovh;
                                }
                                fzt.ovf = false;
                            }
                            else
                            {
                                __vo = (short)0;
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Number of text lines that alarm pfw needs. For each text column it asks the
                    /// application for the cell text, counts its lines, keeps the largest count and
                    /// returns it plus one. With wrapping (pli) and a column width above 0, the
                    /// count is MeasureStringApproximately's line count minus one. A width of 0 or
                    /// less counts as 0. Without wrapping or a measurer, the count is the number of
                    /// CR-LF pairs. Example: one cell with two CR-LF pairs gives 3.
                    /// </summary>
                    public virtual short pdg(Alarmtable.IAlarmMetaObjectStub3 pfw, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short ixb = (short)0;
                        char[] mem;
                        short pf = (short)0;
                        visuelembase.FontSettings rg = new visuelembase.FontSettings(GlobalContext);
                        long pdb = (long)0;
                        short pdc = (short)0;
                        short pg = (short)0;
                        short pdd = (short)0;
                        short pde = (short)0;
                        short pdf = (short)0;
                        short pdg = (short)0;
                        short ph = (short)0;
                        pg = (short)(ivn(GlobalContext) - 1);
                        pdd = (short)0;
                        for (; pdd <= pg; pdd++)
                        {
                            pde = pku(pdd, GlobalContext);
                            ShortWrapper opx = new ShortWrapper((short)0);
                            // piu accepts only id 7 and the ory..orz group, and yields the request
                            // code for bff.opx.
                            bool pdi = piu(pde, opx, GlobalContext);
                            pdf = opx.value;
                            if (pdi)
                            {
                                bff.opx = pdf;
                                ShortWrapper pdj = new ShortWrapper((short)0);
                                // pis turns bff.opx back into a slot of fzt.ovm.
                                pis(pdj, GlobalContext);
                                pdg = pdj.value;
                                bff.ioj = f.Visuelemsalarm.Ngq.orh;
                                bff.opy = pfw;
                                // Cleared first, so mem stays null unless the call sets bff.vh.
                                bff.vh = null;
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                                mem = bff.vh;
                                pf = (short)0;
                                if (!((mem == f.Visuelembase.Constants2.NullObject)))
                                {
                                    if ((((object)bff.mem != f.Visuelembase.Constants2.NullObject)) & (pli(GlobalContext)))
                                    {
                                        if (fzt.ovm[(int)(pdg)] > 0)
                                        {
                                            visuelembase.FontSettings pdk = new visuelembase.FontSettings(GlobalContext);
                                            // After this assignment pdk and rg are the same
                                            // object, so pfv's font settings land in rg, which
                                            // MeasureStringApproximately then reads.
                                            pdk = rg;
                                            LongWrapper px = new LongWrapper((long)0);
                                            pfv(pfw, pdk, px, GlobalContext);
                                            pdb = px.value;
                                            ShortWrapper py = new ShortWrapper((short)0);
                                            ShortWrapper pz = new ShortWrapper((short)0);
                                            bff.mem.MeasureStringApproximately(ndj(GlobalContext), mem, (short)0, rg.FaceName.GetString(), rg.Height, rg.Style, fzt.ovm[(int)(pdg)], py, pz, GlobalContext);
                                            pdc = py.value;
                                            pf = pz.value;
                                            pf = (short)(pf - 1);
                                        }
                                    }
                                    else
                                    {
                                        pf = pij(mem, GlobalContext);
                                    }
                                }
                                // Keeps the largest count over all text columns.
                                ph = System.Math.Max(ph, pf);
                            }
                        }
                        // Returns at least 1, even when no column produced text.
                        ixb = (short)(ph + 1);
                        return ixb;
                    }
                    
                    /// <summary>
                    /// Returns false here. When true during a run, pgo lets pkn adjust the header
                    /// frame colour of column ixb.
                    /// </summary>
                    public virtual bool pdh(short ixb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Default header text for column id pck, looked up in text list pmu by key.
                    /// Single ids map to their own key. Ids 102..110 share one key and get " n"
                    /// appended with n = id - 100. Ids 201..210 share another key with n = id -
                    /// 200. Any other id, for example 5, returns null.
                    /// </summary>
                    public virtual char[] pdn(short pck, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        char[] sq = null;
                        stringutils.CharBufferString mpr;
                        short pco;
                        short cp;
                        __IecString pdm;
                        __IecString fw;
                        char[] qh;
                        mpr = new stringutils.CharBufferString(0, 29, GlobalContext);
                        pco = (short)0;
                        cp = (short)0;
                        pdm = new __IecString(10);
                        fw = new __IecString();
                        // The builder is backed by the field pac, with limit paf and encoding oxm.
                        mpr.SetBuffer(pac, paf, oxm, GlobalContext);
                        if (pck == 0)
                        {
                            fw.__MOVE(__GlobalContext.__lit70);
                        }
                        else if (pck == 1)
                        {
                            fw.__MOVE(__GlobalContext.__lit71);
                        }
                        else if (pck == 2)
                        {
                            fw.__MOVE(__GlobalContext.__lit72);
                        }
                        else if (pck == 3)
                        {
                            fw.__MOVE(__GlobalContext.__lit73);
                        }
                        else if (pck == 4)
                        {
                            fw.__MOVE(__GlobalContext.__lit74);
                        }
                        else if (pck == 6)
                        {
                            fw.__MOVE(__GlobalContext.__lit75);
                        }
                        else if (pck == 7)
                        {
                            fw.__MOVE(__GlobalContext.__lit76);
                        }
                        else if (pck == 8)
                        {
                            fw.__MOVE(__GlobalContext.__lit77);
                        }
                        else if (pck == 9)
                        {
                            fw.__MOVE(__GlobalContext.__lit78);
                        }
                        else if (pck == 10)
                        {
                            fw.__MOVE(__GlobalContext.__lit79);
                        }
                        else if ((102 <= pck) && (pck <= 110))
                        {
                            fw.__MOVE(__GlobalContext.__lit76);
                        }
                        else if ((201 <= pck) && (pck <= 210))
                        {
                            fw.__MOVE(__GlobalContext.__lit80);
                        }
                        else
                        {
                            return sq;
                        }
                        qh = f.Visuelembase.GetTextListText(f.Visuelemsalarm.Pmr.pmu, fw, GlobalContext);
                        if ((102 <= pck) && (pck <= 110))
                        {
                            // Example: id 105 gives the key's text followed by " 5".
                            pco = (short)(pck - 100);
                            pdm.__MOVE(__IecString.__CONCAT(" ", __ConversionFunctions.INT_TO_STRING(pco)));
                            pgg(mpr, new __IecString(qh), pdm, GlobalContext);
                            sq = mpr.GetChars(GlobalContext);
                        }
                        else if ((201 <= pck) && (pck <= 210))
                        {
                            cp = (short)(pck - 200);
                            pdm.__MOVE(__IecString.__CONCAT(" ", __ConversionFunctions.INT_TO_STRING(cp)));
                            pgg(mpr, new __IecString(qh), pdm, GlobalContext);
                            sq = mpr.GetChars(GlobalContext);
                        }
                        else
                        {
                            // Single-id columns return the text-list text unchanged.
                            sq = qh;
                        }
                        return sq;
                    }
                    
                    /// <summary>
                    /// Passes the active state baj to irl. On deactivation it hands each registered
                    /// item (gbj, ncp) to the command pump and sets that field to 0. It then lets
                    /// every column in use react through pgi.
                    /// </summary>
                    public virtual bool arn(bool baj, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        short j = (short)0;
                        irl.isl(baj, GlobalContext);
                        if (!baj)
                        {
                            if (gbj != -1)
                            {
                                f.Visuelembase.Commands.Pump.SetItem(gbj, (((0) < (f.Visuelembase.Czv.eyr))), GlobalContext);
                                gbj = (int)0;
                            }
                            if (ncp != -1)
                            {
                                f.Visuelembase.Commands.Pump.SetItem(ncp, (((0) < (f.Visuelembase.Czv.eyr))), GlobalContext);
                                ncp = (int)0;
                            }
                        }
                        j = (short)0;
                        for (; j <= iuh - 1; j++)
                        {
                            pgi(j, baj, GlobalContext);
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Draws the cells of each valid visible row. Per row it takes the font and
                    /// background from the alarm's style (pfv), builds the fill scheme and may
                    /// apply selection colours. Then, for each shown column, it draws the frame,
                    /// the text and the image. If no row pass ran, the selection is cleared with
                    /// pgh(-1).
                    /// </summary>
                    public virtual void pdx(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        char[] i;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        visuelembase.ChildSlots m = null;
                        visuelembase.ChildSlots n = new visuelembase.ChildSlots(GlobalContext);
                        stringutils.CharBufferString o = new stringutils.CharBufferString(0, oxm, GlobalContext);
                        char[] p;
                        visuelembase.FontSettings q;
                        long r;
                        visuelembase.FilledColorScheme s;
                        bool t;
                        short u;
                        bool v;
                        long w, tj;
                        short y;
                        visuelembase.FontSettings z;
                        LongWrapper aa;
                        int[] ab;
                        // 161-character text buffer; y = 160 is the character limit, passed to
                        // SetBuffer as y + 1.
                        ab = new int[] {161};
                        p = __ArrayCopy.__CREATE_24(ab, GlobalContext);
                        q = new visuelembase.FontSettings(GlobalContext);
                        r = (long)0;
                        s = new visuelembase.FilledColorScheme(GlobalContext);
                        t = false;
                        u = (short)0;
                        v = false;
                        w = (long)0;
                        tj = (long)0;
                        y = (short)160;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            t = false;
                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                            {
                                o.SetBuffer(p, __ConversionFunctions.INT_TO_UINT((short)(y + 1)), oxm, GlobalContext);
                                // Selected row as an offset from fzt.iqn, compared with the row
                                // counter k below.
                                u = (short)(fzt.oud - fzt.iqn);
                                k = (short)0;
                                l = otd.__getFirstVisibleRow(GlobalContext);
                                for (; l <= fzt.kaq; l++)
                                {
                                    // Set on every row pass, valid or not, so the selection is
                                    // cleared only when no visible row exists.
                                    t = true;
                                    if (bff.opw.IsValidIndex(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                    {
                                        z = new visuelembase.FontSettings(GlobalContext);
                                        // After this z and q are the same object, so pfv writes
                                        // the row font into q.
                                        z = q;
                                        aa = new LongWrapper((long)0);
                                        pfv(((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext), z, aa, GlobalContext);
                                        r = aa.value;
                                        // Fill scheme from the row's background colour and its
                                        // absolute row, k plus the first visible row; the last
                                        // argument tells gcj whether bff.opz is set.
                                        s = gcj.owo(r, (short)(k + otd.__getFirstVisibleRow(GlobalContext)), (((object)bff.opz != f.Visuelembase.Constants2.NullObject)), GlobalContext);
                                        v = true;
                                        // When pgw allows it, the selected row uses the colours
                                        // from jem and iyj; v = false then also skips the
                                        // per-column colour hooks.
                                        if ((k == u) & pgw(GlobalContext))
                                        {
                                            s.SecondaryColor = (long)((uint)(jem(GlobalContext)));
                                            q.Color = (long)((uint)(iyj(GlobalContext)));
                                            v = false;
                                        }
                                        // The row colours are saved so each column starts from
                                        // them, since pkn and pge may change them per column.
                                        w = (long)((uint)(s.SecondaryColor));
                                        tj = (long)((uint)(q.Color));
                                        j = otd.owz(GlobalContext);
                                        for (; j <= iuh - 1; j++)
                                        {
                                            if (jbo(j, GlobalContext))
                                            {
                                                m = pkx(k, j, GlobalContext);
                                                s.SecondaryColor = (long)((uint)(w));
                                                q.Color = (long)((uint)(tj));
                                                if (v)
                                                {
                                                    s.SecondaryColor = (long)((uint)(pkn(j, s.SecondaryColor, GlobalContext)));
                                                    q.Color = (long)((uint)(pge(j, q.Color, GlobalContext)));
                                                }
                                                if (Data.GlobalData.ChartMath.DrawRegion(m, Data, GlobalContext))
                                                {
                                                    Data.GlobalData.ChartMath.DrawElementFrame(m, (short)0, gcj.owg(GlobalContext), s, Data, Data.PaintBuffer, GlobalContext);
                                                    // The row whose counter equals fzt.oud gets a second
                                                    // frame, one pixel smaller at top and bottom, when
                                                    // pbk is true.
                                                    if (((fzt.oud == k) & pbk(GlobalContext)))
                                                    {
                                                        n = (visuelembase.ChildSlots)m.__getDeepCopy(GlobalContext);
                                                        n.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(n.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + 1);
                                                        n.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y = (short)(n.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y + 1);
                                                        n.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(n.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - 1);
                                                        n.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(n.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y - 1);
                                                        Data.GlobalData.ChartMath.DrawElementFrame(n, (short)0, gcj.owg(GlobalContext), s, Data, Data.PaintBuffer, GlobalContext);
                                                    }
                                                    i = pjr(k, j, o, q, GlobalContext);
                                                    // pjr returns null for columns without text; those
                                                    // cells get only the frame and image.
                                                    if (!(i == f.Visuelembase.Constants2.NullObject))
                                                    {
                                                        // The alignment flags are 4 combined with the
                                                        // column's jfo value; the result of oxm == 17 is
                                                        // passed as DrawText's flag.
                                                        Data.GlobalData.ChartMath.DrawText(m, q, i, (oxm == 17), (4 | jfo(j, GlobalContext)), Data, Data.PaintBuffer, GlobalContext);
                                                    }
                                                    // pkz draws the image for column id 0 on top of the
                                                    // text.
                                                    pkz(j, m, GlobalContext);
                                                }
                                            }
                                        }
                                        // k advances only for valid rows, so it stays the offset
                                        // that IsValidIndex and pkx expect.
                                        k++;
                                    }
                                }
                            }
                            if (!t)
                            {
                                pgh((short)-1, GlobalContext);
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Splits flat cell index adb into a visible column (ixb) and a visible row
                    /// (iom). The column is adb mod ivn minus the first visible column, and the row
                    /// is adb div ivn minus the first visible row. Example: ivn 5, owz 1, first row
                    /// 3 and adb 22 give column 1, row 1, and jaf rebuilds (1 + 3) * 5 + 1 + 1 =
                    /// 22.
                    /// </summary>
                    public virtual void jbn(short adb, ShortWrapper ixb, ShortWrapper iom, IGlobalContext GlobalContext)
                    {
                        short xr = (short)0;
                        xr = ivn(GlobalContext);
                        ixb.value = (short)(adb % xr - otd.owz(GlobalContext));
                        iom.value = (short)(adb / xr - otd.__getFirstVisibleRow(GlobalContext));
                    }
                    
                    /// <summary>
                    /// Change-detection checksum for one alarm row. It asks the application for the
                    /// row's style (request orh with column code oru), hashes the answer with pir
                    /// and merges it into the stub's own checksum, so a change to either the alarm
                    /// or its style changes the value.
                    /// </summary>
                    public virtual long pdz(Alarmtable.IAlarmMetaObjectStub3 opy, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long __vo = (long)0;
                        long fck = (long)0;
                        // The request leaves its answer in bff.opz, which pir then reads.
                        bff.opy = opy;
                        bff.ioj = f.Visuelemsalarm.Ngq.orh;
                        bff.opx = f.Visuelemsalarm.Ngq.oru;
                        pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                        fck = (long)((uint)(pir(bff.opz, GlobalContext)));
                        __vo = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(opy.GetChecksum(GlobalContext), fck, GlobalContext)));
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Total row count: a Peb block reports it through pec, any other block through
                    /// GetCountRows, and the result is 0 without a block. ShouldRedraw, ads and
                    /// ProcessText rely on it.
                    /// </summary>
                    public virtual short pef(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short __vo = (short)0;
                        Peb j = null;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            if ((j = (bff.opw as Peb)) != null)
                            {
                                __vo = j.pec(GlobalContext);
                            }
                            else
                            {
                                __vo = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetCountRows(GlobalContext);
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns false here. When true, PaintContent switches bim on while drawing
                    /// and HandleInput ignores input.
                    /// </summary>
                    public virtual bool peg(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Recomputes fzt.kaq, the last visible row. A Peb block computes it with ped
                    /// from fzt.kur, and other blocks use GetLastVisibleRow. Without a block, kaq
                    /// keeps its value.
                    /// </summary>
                    public virtual void peh(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        Peb j = null;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            if ((j = (bff.opw as Peb)) != null)
                            {
                                fzt.kaq = j.ped(otd, fzt.kur, GlobalContext);
                            }
                            else
                            {
                                fzt.kaq = bff.opw.GetLastVisibleRow((Alarmtable.IAlarmScrollingHelper)otd, GlobalContext);
                            }
                            // When the bottom scrollbar strip is in use, a Peb whose last visible
                            // row is pec - 2 gets kaq raised by one; for example, pec 10 and kaq 8
                            // give 9.
                            if (otd.oxb(GlobalContext) & (j != null) && (fzt.kaq == j.pec(GlobalContext) - 2))
                            {
                                fzt.kaq = (short)(fzt.kaq + 1);
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Draws the focus outline for the cell in ux.SecondarySlots[adc + 1]. A row
                    /// below the last visible one is clamped to fzt.kaq; when the table has no
                    /// rows, the focus cell is cleared to -1 and nothing is drawn. add and ade are
                    /// deep-copied so the caller's objects stay unchanged, and the method returns
                    /// false.
                    /// </summary>
                    public virtual bool ProcessText(visuelembase.VisualElementState ux, visuelembase.FilledColorScheme add, visuelembase.ElementLook ade, short adf, short adc, long wa, IGlobalContext GlobalContext)
                    {
                        add = (visuelembase.FilledColorScheme)add.__getDeepCopy(GlobalContext);
                        ade = (visuelembase.ElementLook)ade.__getDeepCopy(GlobalContext);
                        bool __vo = false;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        visuelembase.ChildSlots m = null;
                        short qe = (short)0;
                        j = ux.SecondarySlots[adc + 1];
                        ShortWrapper r = new ShortWrapper((short)0);
                        ShortWrapper s = new ShortWrapper((short)0);
                        jbn(j, r, s, GlobalContext);
                        l = r.value;
                        k = s.value;
                        if (k > fzt.kaq)
                        {
                            // Row past the visible range: with no rows the focus is cleared,
                            // otherwise it moves to the last visible row.
                            qe = pef(GlobalContext);
                            if (qe == (short)0)
                            {
                                fzt.ouk = (short)(-1);
                                fzt.oul = (short)(-1);
                                k = (short)(-1);
                            }
                            else
                            {
                                fzt.oul = fzt.kaq;
                                k = fzt.kaq;
                            }
                        }
                        // Column offsets become absolute columns by adding owz before pkx is
                        // called.
                        if ((k >= 0) & (l >= 0))
                        {
                            m = pkx(k, (short)(otd.owz(GlobalContext) + l), GlobalContext);
                            Data.GlobalData.ChartMath.DrawRegionEdges(m, (short)0, ade, add, true, Data, Data.PaintBuffer, GlobalContext);
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns false here. Update reads it when the alarm counter oqk changes:
                    /// while it is false, the view jumps back to row 0.
                    /// </summary>
                    public virtual bool pej(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool dm = false;
                        __vo = dm;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Counts how many columns, starting at fzt.iqo, fit fully into the usable
                    /// width. That width is Bounds width minus izp (when jal) minus otu (when oxf).
                    /// Columns rejected by jao add no width. Example: width 100 and three 40-pixel
                    /// columns give edges 40 and 80 (counted) and 120 (not counted), so the result
                    /// is 2. Returns 0 when jfx is false.
                    /// </summary>
                    public virtual short ixo(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short __vo = (short)0;
                        short ixb = (short)0;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        k = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                        if (jal(GlobalContext))
                        {
                            k = (short)(k - izp(GlobalContext));
                        }
                        if (otd.oxf(GlobalContext))
                        {
                            k = (short)(k - otu(GlobalContext));
                        }
                        if (jfx(GlobalContext))
                        {
                            l = ivn(GlobalContext);
                            m = fzt.iqo;
                            // ixb is the running right edge; a column is counted only while that
                            // edge is still within k.
                            while ((ixb <= k) && (m < l))
                            {
                                if (jao(m, GlobalContext))
                                {
                                    ixb = (short)(ixb + jbx(m, GlobalContext));
                                }
                                m++;
                                if (ixb <= k)
                                {
                                    j++;
                                }
                            }
                            __vo = j;
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Compacts the column list. Each column that jao accepts is moved down with
                    /// jak(destination, source) to the next free position, iuh becomes their count,
                    /// the remaining positions are switched off with ivl, and every kept column
                    /// gets jaq. Example: with 5 columns of which only 1 and 3 are accepted, it
                    /// calls jak(0,1) and jak(1,3), sets iuh to 2, then calls ivl for 2, 3 and 4.
                    /// </summary>
                    public virtual void pel(IGlobalContext GlobalContext)
                    {
                        short fuh = (short)0;
                        short fuf = (short)0;
                        bool sp = false;
                        short qb = (short)0;
                        if (jfx(GlobalContext))
                        {
                            while (fuf < ivn(GlobalContext))
                            {
                                sp = false;
                                while (fuf < ivn(GlobalContext) && !sp)
                                {
                                    if (jao(fuf, GlobalContext))
                                    {
                                        sp = true;
                                    }
                                    else
                                    {
                                        fuf++;
                                    }
                                }
                                if (sp)
                                {
                                    // No move when the column is already at its position.
                                    if (fuh != fuf)
                                    {
                                        jak(fuh, fuf, GlobalContext);
                                    }
                                    fuh++;
                                    fuf++;
                                }
                            }
                            iuh = fuh;
                            while (fuh < ivn(GlobalContext))
                            {
                                ivl(fuh, false, GlobalContext);
                                fuh++;
                            }
                            qb = (short)0;
                            for (; qb <= iuh - 1; qb++)
                            {
                                jaq(qb, GlobalContext);
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Whether the cell of column id pmy must be repainted for alarm pgp. Id 7 asks
                    /// pgp.pfk. Ids 102..110 ask pfr with id - 100 when pgp is a Pen (105 gives
                    /// pfr(5)) and return true otherwise. Every other id returns false.
                    /// </summary>
                    public virtual bool pfs(short pmy, alarmmanagerinternalinterfaces.Peo pgp, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        alarmmanagerinternalinterfaces.Pen pft = null;
                        short pdq = (short)0;
                        if (7 == pmy)
                        {
                            __vo = pgp.pfk(GlobalContext);
                        }
                        else
                        {
                            if ((102 <= pmy) && (pmy <= 110))
                            {
                                if ((pft = (pgp as alarmmanagerinternalinterfaces.Pen)) != null)
                                {
                                    pdq = (short)(pmy - 100);
                                    __vo = pft.pfr(pdq, GlobalContext);
                                }
                                else
                                {
                                    __vo = true;
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Dispatches a focus request by acf: StatusNine goes to adq, StatusSixteen
                    /// returns LevelOne, and every other status goes to ads for keyboard
                    /// navigation.
                    /// </summary>
                    public virtual long ComputeHitMask(visuelembase.ClientData2 qo, visuelembase.VisualElementState ux, visuelembase.VisualElementState uy, long acf, long acg, short[] ach, VisuGenerated.IVisualElementIEC aci, short ada, short adb, short adc, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long __vo = (long)0;
                        __vo = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                        if (acf == f.Visuelembase.Constants.StatusNine)
                        {
                            __vo = (long)((uint)(adq(qo, ux, uy, ach, ada, adb, adc, GlobalContext)));
                        }
                        else
                        {
                            if (acf == f.Visuelembase.Constants.StatusSixteen)
                            {
                            }
                            else
                            {
                                __vo = (long)((uint)(ads(qo, ux, uy, acf, acg, ada, adb, adc, GlobalContext)));
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Target of the application callbacks (ElementCall); returns null in this
                    /// class. Update, Initialize, pht and GetUpdateRects check it against
                    /// NullObject before using it.
                    /// </summary>
                    public virtual VisuGenerated.IComplexElementCall pft(IGlobalContext GlobalContext)
                    {
                        VisuGenerated.IComplexElementCall __vo = (VisuGenerated.IComplexElementCall)null;
                        VisuGenerated.IComplexElementCall ude = (VisuGenerated.IComplexElementCall)null;
                        __vo = ude;
                        return __vo;
                    }
                    
                    public virtual void jau(short ixb, visuelembase.ClientData2 qo, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Returns false here; when true, izr ignores header clicks.
                    /// </summary>
                    public virtual bool pfu(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Lays out the element. It derives Bounds from Position, using Extra1/Extra2
                    /// as width and height, and builds the inset iog. It wires otd to gcj, the
                    /// visualisation and this element, and initialises the sorters and their id
                    /// table oxn. Example: Position (10,20) with extents (100,50) gives corners
                    /// (10,20)-(110,70) and iog (11,21)-(108,68).
                    /// </summary>
                    public virtual void ly(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        cmpvisuhandler.VisuPoint h = new cmpvisuhandler.VisuPoint(GlobalContext);
                        cmpvisuhandler.VisuPoint i = new cmpvisuhandler.VisuPoint(GlobalContext);
                        short j = (short)0;
                        // The mode is read first because gcj.Initialize needs it.
                        isr = f.Visuelembase.GetVisuMode(GlobalContext);
                        gcj.Initialize(fqd, isr, GlobalContext);
                        i.X = Position.X;
                        i.Y = Position.Y;
                        h.X = (short)(Position.X + Position.Extra1);
                        h.Y = (short)(Position.Y + Position.Extra2);
                        f.Visuelembase.SetRectangleCorners(i, h, Bounds, GlobalContext);
                        iog = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + 1);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + 1);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - 2);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y + 1);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X - 2);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y - 2);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X + 1);
                        iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(iog.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - 2);
                        otd.ovq = gcj;
                        otd.Initialize(Visualisation, GlobalContext);
                        otd.amm = Visualisation;
                        otd.otp = this;
                        // otd gets its own copy of Bounds; later changes to Bounds reach it only
                        // when ly runs again.
                        otd.otw = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        oxo.oyv = f.Visuelemsalarm.Ngq.orv;
                        j = f.Visuelemsalarm.Ngq.ory;
                        for (; j <= f.Visuelemsalarm.Ngq.orz; j++)
                        {
                            // oza is indexed by id - 102, while oyv records the id itself.
                            oza[j - 102].oyv = j;
                            oza[j - 102].Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        }
                        // oxn slots 1-4 and 7-10 receive sorters; slots 0, 5 and 6 are not
                        // assigned here.
                        oxn[7] = oxo;
                        oxn[1] = ozb;
                        oxn[2] = oze;
                        oxn[3] = ozg;
                        oxn[4] = ozi;
                        oxn[8] = ozk;
                        oxn[9] = ozo;
                        oxn[10] = ozq;
                        // All sorters share this element, the visualisation, pft() and the same
                        // request block bff.
                        oxo.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozb.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        oze.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozg.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozi.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozk.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozo.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                        ozq.Initialize(this, Visualisation, pft(GlobalContext), bff, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Child elements come from otd.ows, which also fills Count.
                    /// </summary>
                    public virtual VisuGenerated.IVisualElementIEC[] bng(ShortWrapper Count, IGlobalContext GlobalContext)
                    {
                        VisuGenerated.IVisualElementIEC[] __vo = (VisuGenerated.IVisualElementIEC[])null;
                        __vo = otd.ows(Count, GlobalContext);
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Fills font pdb and background colour pdc for alarm pfw. It asks the
                    /// application for the row's style and starts from the default font fqd.Font
                    /// and the colour 0xffffffff. When the answer bff.opz is set, it overwrites
                    /// face, height, style, colour and background.
                    /// </summary>
                    public virtual void pfv(Alarmtable.IAlarmMetaObjectStub3 pfw, visuelembase.FontSettings pdb, LongWrapper pdc, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bff.opy = pfw;
                        bff.ioj = f.Visuelemsalarm.Ngq.orh;
                        bff.opx = f.Visuelemsalarm.Ngq.oru;
                        pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                        pdb.__MOVE(fqd.Font, GlobalContext);
                        pdc.value = (long)0xffffffff;
                        if (((object)bff.opz != f.Visuelembase.Constants2.NullObject))
                        {
                            pdb.FaceName.__MOVE(bff.opz.oqb);
                            pdb.Height = bff.opz.oqc;
                            pdb.Style = (long)((uint)(bff.opz.oqd));
                            pdb.Color = (long)((uint)(bff.opz.oqe));
                            pdc.value = (long)((uint)(bff.opz.kni));
                        }
                    }
                    
                    /// <summary>
                    /// Recomputes how many text lines each visible row uses and stores them as
                    /// bytes in bff.oqu (up to oqv entries, zero after the last row). It also sets
                    /// fzt.kur, which pgy passes to otd.oxa and otd.owy. It runs only for Peb
                    /// blocks that have alarms and an oqu array.
                    /// </summary>
                    public virtual void pgd(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        Peb j = null;
                        Alarmtable.IAlarmMetaObjectStub3 py = null;
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        bool hq = false;
                        short n = (short)0;
                        bool o = false;
                        short fff = (short)0;
                        short tk = (short)0;
                        short fh = (short)0;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject) && ((j = (bff.opw as Peb)) != null))
                        {
                            if ((((Alarmtable.IAlarmDataBlockBase2)j).HasAlarms(GlobalContext)) & (!(((object)bff.oqu) == f.Visuelembase.Constants2.NullObject)))
                            {
                                fff = j.pec(GlobalContext);
                                // hq: the view is within pid rows of the end.
                                hq = otd.__getFirstVisibleRow(GlobalContext) >= (fff - pid(GlobalContext));
                                tk = otd.__getFirstVisibleRow(GlobalContext);
                                fh = otd.oxi(GlobalContext);
                                // When every row fits (1..pid rows), the last row is fff - 1
                                // instead of what otd.oxi reports.
                                if ((fff > 0) && (fff <= pid(GlobalContext)))
                                {
                                    fh = (short)(fff - 1);
                                }
                                l = (short)-1;
                                k = tk;
                                for (; k <= fh; k++)
                                {
                                    m = 0;
                                    l++;
                                    if (((Alarmtable.IAlarmDataBlock2)j).IsValidIndex(l, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                    {
                                        py = ((Alarmtable.IAlarmDataBlockBase2)j).GetAlarmMetaObjectStub(l, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                                        // Without wrapping, each valid row counts as one line;
                                        // invalid rows count as 0.
                                        if (pli(GlobalContext))
                                        {
                                            m = pdg(py, GlobalContext);
                                        }
                                        else
                                        {
                                            m = (short)1;
                                        }
                                    }
                                    if (l < bff.oqv)
                                    {
                                        // Stored masked to one byte, so counts above 255 wrap
                                        // around.
                                        bff.oqu[(int)(l)] = (short)((__ConversionFunctions.INT_TO_USINT(m) & 255));
                                    }
                                }
                                l++;
                                while (l < bff.oqv)
                                {
                                    bff.oqu[(int)(l)] = 0;
                                    l++;
                                }
                                // Near the end, kur is the first visible row plus the total lines
                                // of the visible rows; otherwise it is the row count. Example:
                                // first row 8 and rows of 1, 2 and 1 lines give kur 12.
                                if (hq)
                                {
                                    n = (short)0;
                                    l = (short)(0 - 1);
                                    k = tk;
                                    for (; k <= fh; k++)
                                    {
                                        // Rows beyond oqv count as one line.
                                        m = (short)1;
                                        l++;
                                        if (l < bff.oqv)
                                        {
                                            m = __ConversionFunctions.USINT_TO_INT(bff.oqu[(int)(l)]);
                                        }
                                        n = (short)(n + m);
                                    }
                                    fzt.kur = (short)(otd.__getFirstVisibleRow(GlobalContext) + n);
                                }
                                else
                                {
                                    fzt.kur = fff;
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Font colour hook for column ixb; returns 0 here. pdx and pgo apply it only
                    /// under their own conditions.
                    /// </summary>
                    public virtual long pge(short ixb, long hxy, IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Writes pmw followed by pdl, converted to a wide string, into builder pmv,
                    /// with each append limited to paf characters. pdl is deep-copied first so the
                    /// caller's string is not changed.
                    /// </summary>
                    public virtual void pgg(stringutils.CharBufferString pmv, __IecString pmw, __IecString pdl, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        pdl = pdl.__getDeepCopy();
                        __IecString pgc = new __IecString(10);
                        pmv.FromString("", GlobalContext);
                        f.Stringutils.AppendWString(((__IecString)pmw).value, pmv.GetChars(GlobalContext), __ConversionFunctions.UINT_TO_INT(paf), GlobalContext);
                        pgc.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(pdl));
                        f.Stringutils.AppendWString(((__IecString)pgc).value, pmv.GetChars(GlobalContext), __ConversionFunctions.UINT_TO_INT(paf), GlobalContext);
                    }
                    
                    /// <summary>
                    /// Sets the selected row; -1 clears it.
                    /// </summary>
                    public virtual void pgh(short pmx, IGlobalContext GlobalContext)
                    {
                        fzt.oud = pmx;
                    }
                    
                    /// <summary>
                    /// Per-column hook for activation changes; returns false here.
                    /// </summary>
                    public virtual bool pgi(short ixb, bool baj, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Starts the element on visualisation adv. It compacts the columns, sets oxm
                    /// to 17, sends three start-up requests when running and resets scrolling. It
                    /// then marks gbj registered, lays out when the element has a size, and ends
                    /// with the pci hook.
                    /// </summary>
                    public override bool Initialize(VisuGenerated.IVisualisationIEC adv, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        short j = (short)0;
                        short k = (short)0;
                        Visualisation = adv;
                        // pel runs first so that iuh is set before any column loop.
                        pel(GlobalContext);
                        oxm = (long)17;
                        // Start-up sequence ioz, ngw, ors in this order; orf is cleared just
                        // before ors.
                        if ((f.Visuelembase.Commands.IsRunning & (!(((object)pft(GlobalContext)) == f.Visuelembase.Constants2.NullObject))))
                        {
                            bff.ioj = f.Visuelemsalarm.Ngq.ioz;
                            pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                            bff.ioj = f.Visuelemsalarm.Ngq.ngw;
                            pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                            bff.orf = false;
                            bff.ioj = f.Visuelemsalarm.Ngq.ors;
                            pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                        }
                        if (f.Visuelembase.Commands.IsRunning)
                        {
                            irl.Initialize(GlobalContext);
                            // Row 0 and column 0 are the start position.
                            piv((short)0, GlobalContext);
                            otd.oxh((short)0, GlobalContext);
                        }
                        // gbj changes from -1 to 0 here, which enables the otd.kxq call in
                        // SetClientData.
                        if (gbj == -1)
                        {
                            gbj = (int)0;
                            if (gbj == -1)
                            {
                                f.Visuelembase.LogMessage(new __IecString(85, "Visu.VisuFbElemAlarmTabularElement.Initialize: Registering clientspecific data failed"), f.Cmplog.EventFlags.FlagC, GlobalContext);
                            }
                        }
                        if (ncp == -1)
                        {
                            if (j > 0)
                            {
                                ncp = (int)0;
                                if (ncp == -1)
                                {
                                    f.Visuelembase.LogMessage(new __IecString(85, "Visu.VisuFbElemAlarmTabularElement.Initialize: Registering clientspecific data failed"), f.Cmplog.EventFlags.FlagC, GlobalContext);
                                }
                            }
                        }
                        // ly runs only when both extents are non-zero; a zero width or height
                        // leaves Bounds as it was.
                        if (!(((Position.Extra2 == 0) | (Position.Extra1 == 0))))
                        {
                            ly(GlobalContext);
                        }
                        pci(GlobalContext);
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Draws the header. For each shown column from the first visible one, it draws
                    /// a frame and then the header text: piz's text, or pdn's default when that
                    /// text is empty. When pjs is true and the column is the sort column fzt.oty,
                    /// it also draws the sort arrow.
                    /// </summary>
                    public virtual void pgo(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short h = (short)0;
                        visuelembase.ChildSlots i = new visuelembase.ChildSlots(GlobalContext);
                        short j = (short)0;
                        short k = (short)0;
                        char[] sm;
                        int sn;
                        visuelembase.TextStyle pgj = new visuelembase.TextStyle(GlobalContext);
                        visuelembase.FrameColorSet pgk = new visuelembase.FrameColorSet(GlobalContext);
                        // When not running and jal is true, nothing is drawn if the width minus
                        // izp is below 50.
                        if (!f.Visuelembase.Commands.IsRunning)
                        {
                            k = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                            if (jal(GlobalContext))
                            {
                                k = (short)(k - izp(GlobalContext));
                                if (k < 50)
                                {
                                    return ;
                                }
                            }
                        }
                        if (iza(GlobalContext))
                        {
                            h = otd.owz(GlobalContext);
                            for (; h <= iuh - 1; h++)
                            {
                                if (jbo(h, GlobalContext))
                                {
                                    i = pip(h, GlobalContext);
                                    pgk = (visuelembase.FrameColorSet)gcj.owk(GlobalContext).__getDeepCopy(GlobalContext);
                                    if (f.Visuelembase.Commands.IsRunning)
                                    {
                                        if (pdh(h, GlobalContext))
                                        {
                                            pgk.tw = (long)((uint)(pkn(h, pgk.tw, GlobalContext)));
                                        }
                                    }
                                    f.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(i, false, true, false, true, Data, pgk, false, GlobalContext);
                                    // Alignment is jfo's value when jba allows it, otherwise 1.
                                    if (jba(h, GlobalContext))
                                    {
                                        j = jfo(h, GlobalContext);
                                    }
                                    else
                                    {
                                        j = (short)1;
                                    }
                                    sm = piz(h, GlobalContext);
                                    // With oxm 17 the text length comes from esg, otherwise from
                                    // eba; a length of 0 or less falls back to pdn.
                                    if (oxm == 17)
                                    {
                                        sn = f.Stringutils.esg(sm, GlobalContext);
                                    }
                                    else
                                    {
                                        sn = f.Stringutils.eba(sm, GlobalContext);
                                    }
                                    if (!(sn > 0))
                                    {
                                        sm = pdn(pku(h, GlobalContext), GlobalContext);
                                    }
                                    pgj = (visuelembase.TextStyle)gcj.owl(GlobalContext).__getDeepCopy(GlobalContext);
                                    if (f.Visuelembase.Commands.IsRunning)
                                    {
                                        if (pit(h, GlobalContext))
                                        {
                                            pgj.Font.Color = (long)((uint)(pge(h, pgj.Font.Color, GlobalContext)));
                                        }
                                    }
                                    // 4 is combined into the alignment flags, as in pdx.
                                    Data.GlobalData.ChartMath.DrawText(i, pgj.Font, sm, (oxm == 17), (j | 4), Data, Data.PaintBuffer, GlobalContext);
                                    // pjf puts the arrow at the left of the cell when the
                                    // alignment is 2, and at its right edge otherwise.
                                    if (pjs(GlobalContext) & pku(h, GlobalContext) == fzt.oty)
                                    {
                                        pjf(i, j, GlobalContext);
                                    }
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Invalidates only the cells that need it. For each valid visible row it
                    /// recomputes the checksum and compares it with irl.ozy. For each shown column
                    /// it invalidates the cell when the checksum changed, when pfs asks for it, or
                    /// when the column id is 6. The new checksum then replaces the stored one.
                    /// GetUpdateRects calls this when no broad repaint was done.
                    /// </summary>
                    public virtual void pgv(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots i = null;
                        cmpvisuhandler.VisuRectangle j = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        Alarmtable.IAlarmMetaObjectStub3 n = null;
                        alarmmanagerinternalinterfaces.Peo pft = null;
                        bool o = false;
                        bool p = false;
                        short qj = (short)0;
                        long e;
                        bool jm = false;
                        if ((((object)bff.opw != f.Visuelembase.Constants2.NullObject)) && ((irl.ozy != f.Visuelembase.Constants2.NullObject)))
                        {
                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                            {
                                l = (short)0;
                                k = otd.__getFirstVisibleRow(GlobalContext);
                                for (; k <= fzt.kaq; k++)
                                {
                                    if (bff.opw.IsValidIndex(l, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                    {
                                        n = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(l, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                                        e = (long)((uint)(pdz(n, GlobalContext)));
                                        // jm: the row's content or style changed since the stored
                                        // checksum.
                                        jm = irl.ozy[(int)(l)] != e;
                                        pft = (n as alarmmanagerinternalinterfaces.Peo);
                                        o = (pft != null);
                                        m = otd.owz(GlobalContext);
                                        for (; m <= iuh - 1; m++)
                                        {
                                            if (jbo(m, GlobalContext))
                                            {
                                                qj = pku(m, GlobalContext);
                                                // Alarms that are not a Peo repaint every shown
                                                // cell.
                                                if (o)
                                                {
                                                    p = pfs(qj, pft, GlobalContext);
                                                }
                                                else
                                                {
                                                    p = true;
                                                }
                                                if ((jm | p) | (qj == 6))
                                                {
                                                    i = pkx(l, m, GlobalContext);
                                                    j = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(i, GlobalContext), GlobalContext);
                                                    Data.GlobalData.Canvas.Invalidate(j, GlobalContext);
                                                }
                                            }
                                        }
                                        // Stored after the column loop, so the comparison above
                                        // used the previous value.
                                        irl.ozy[(int)(l)] = (long)((uint)(e));
                                    }
                                    l++;
                                }
                            }
                            // While pik is false, with wrapping active and alarms present, the row
                            // scrollbar is invalidated on every call.
                            if ((!pik(GlobalContext)) & ((((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext)) & (pli(GlobalContext))))
                            {
                                pie(GlobalContext);
                            }
                        }
                    }
                    
                    public virtual void ClientCreated(VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
                    {
                    }
                    
                    public override void Deactivate(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Returns false here; when true, pdx draws the selected row with the jem/iyj
                    /// colours.
                    /// </summary>
                    public virtual bool pgw(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool azh = false;
                        __vo = azh;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Whether column ixb is in use; false here. pel, ixo and ixk build on it.
                    /// </summary>
                    public virtual bool jao(short ixb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    public virtual bool otv(short otr, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    public virtual void pgx(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Configures the scrollbars. When oor is at least 0, or at any oor while not
                    /// running, it refreshes the line counts (pgd, only while running) and feeds
                    /// fzt.kur and the page size pkm to otd. With oor exactly 0, both scrollbars
                    /// are then hidden. Update passes -1 when it read no row count, which skips the
                    /// configuration while running.
                    /// </summary>
                    public virtual void pgy(short oor, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        if ((oor >= 0) | !f.Visuelembase.Commands.IsRunning)
                        {
                            if (f.Visuelembase.Commands.IsRunning)
                            {
                                pgd(GlobalContext);
                            }
                            otd.oxd(false, GlobalContext);
                            otd.oxe(false, GlobalContext);
                            otd.oxj(GlobalContext);
                            otd.oxa(fzt.kur, GlobalContext);
                            otd.oxj(GlobalContext);
                            otd.oxa(fzt.kur, GlobalContext);
                            otd.oxk(GlobalContext);
                            otd.owy(fzt.kur, pkm(GlobalContext), GlobalContext);
                            otd.oww(GlobalContext);
                            otd.Update(GlobalContext);
                        }
                        if (oor == 0)
                        {
                            otd.oxj(GlobalContext);
                            otd.oxa(oor, GlobalContext);
                            otd.owu(GlobalContext).SetVisible(false, GlobalContext);
                            otd.owt(GlobalContext).SetVisible(false, GlobalContext);
                        }
                    }
                    
                    public virtual bool jba(short ixb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Whether X position vf lies in column ixb; false here, so izr and pkj find no
                    /// column.
                    /// </summary>
                    public virtual bool jds(short ixb, short vf, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Acknowledge step at the end of Update. Unless pik is set, it may call
                    /// SetAcknowledge(false) on the selected alarm (pcv, a selection and pjt) and
                    /// SetAcknowledge(true) on every valid visible row (plb). If any of those stubs
                    /// is a Pha, one orp request is sent with a fresh Opu, leaving bff untouched.
                    /// pcp and pcs run whenever the element is running and pft is set.
                    /// </summary>
                    public virtual void pht(bool pjt, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short j = (short)0;
                        short k = (short)0;
                        Alarmtable.IAlarmMetaObjectStub3 l = null;
                        short m = (short)0;
                        Pha n = null;
                        bool o = false;
                        Opu p = new Opu(GlobalContext);
                        if (f.Visuelembase.Commands.IsRunning & ((object)pft(GlobalContext) != f.Visuelembase.Constants2.NullObject))
                        {
                            if (!pik(GlobalContext))
                            {
                                if (pcv(GlobalContext))
                                {
                                    // pjt is juv's result from Update: the selected row lies in
                                    // the visible window.
                                    if ((fzt.oud != -1) & pjt)
                                    {
                                        m = (short)(fzt.oud - fzt.iqn);
                                        l = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(m, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                                        l.SetAcknowledge(false, GlobalContext);
                                        // Once o is true, the || skips the cast for later stubs.
                                        o = o || (n = (l as Pha)) != null;
                                    }
                                }
                                if (plb(GlobalContext))
                                {
                                    // Both the first row iqn and the last visible row kaq must be
                                    // known, that is, not -1.
                                    if ((fzt.iqn != -1) & (fzt.kaq != -1))
                                    {
                                        k = (short)0;
                                        j = fzt.iqn;
                                        for (; j <= fzt.kaq; j++)
                                        {
                                            if (bff.opw.IsValidIndex(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                            {
                                                l = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                                                l.SetAcknowledge(true, GlobalContext);
                                                o = o || (n = (l as Pha)) != null;
                                            }
                                            k++;
                                        }
                                    }
                                }
                                if (o)
                                {
                                    p.ioj = f.Visuelemsalarm.Ngq.orp;
                                    pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, p, GlobalContext);
                                }
                            }
                            pcp(GlobalContext);
                            pcs(GlobalContext);
                        }
                    }
                    
                    /// <summary>
                    /// Invalidates full-width strips for the selected row and for the row selected
                    /// at the last GetUpdateRects (case 4). Each strip runs from column 0's cell to
                    /// the right edge of Bounds, less the right scrollbar strip when oxf is set.
                    /// </summary>
                    public virtual void phw(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots i = new visuelembase.ChildSlots(GlobalContext);
                        visuelembase.ChildSlots j = null;
                        cmpvisuhandler.VisuRectangle k = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        short l = (short)0;
                        short m = (short)0;
                        short n = (short)0;
                        short o = (short)0;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                            {
                                n = (short)(fzt.oud - fzt.iqn);
                                o = (short)(fzt.ktw.oud - fzt.ktw.iqn);
                                l = (short)0;
                                m = otd.__getFirstVisibleRow(GlobalContext);
                                for (; m <= fzt.kaq; m++)
                                {
                                    // n and o are offsets from the first row in each state; l
                                    // walks the visible rows.
                                    if ((n == l) | (o == l))
                                    {
                                        j = pkx(l, (short)0, GlobalContext);
                                        i = (visuelembase.ChildSlots)j.__getDeepCopy(GlobalContext);
                                        i.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X;
                                        i.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X;
                                        if (otd.oxf(GlobalContext))
                                        {
                                            i.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = (short)(i.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - otu(GlobalContext));
                                            i.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = i.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X;
                                        }
                                        k = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(i, GlobalContext), GlobalContext);
                                        Data.GlobalData.Canvas.Invalidate(k, GlobalContext);
                                    }
                                    l++;
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Maps column id pck to a slot of fzt.ovm: 7 gives 0, and 102..110 give 1..9
                    /// (104 gives 3). Any other id yields -1 and false.
                    /// </summary>
                    public virtual bool phx(short pck, ShortWrapper pde, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        pde.value = (short)-1;
                        if (7 == pck)
                        {
                            pde.value = (short)0;
                            __vo = true;
                        }
                        else
                        {
                            if ((102 <= pck) && (pck <= 110))
                            {
                                pde.value = (short)(1 + pck - 102);
                                __vo = true;
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Header clicks are allowed only while pik is false.
                    /// </summary>
                    public virtual bool phy(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        __vo = !pik(GlobalContext);
                        return __vo;
                    }
                    
                    public virtual void jak(short fuh, short fuf, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Hook that receives the absolute selected row, or -1 when the selection is
                    /// cleared.
                    /// </summary>
                    public virtual void phz(short pki, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Draws the element's border lines with gdi (one X and two Y values) and gdj
                    /// (one Y and two X values). With fda false (before the content) it fills the
                    /// edges with knu, then draws the outer top and left lines in knv. With fda
                    /// true (after the content) it draws the outer right and bottom lines in koc
                    /// and the next inner pair in koa. Both paths end with inner top and left lines
                    /// in kof. Modes 8, 9 and 10 return early and draw none of these lines.
                    /// </summary>
                    public virtual void idz(bool fda, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.VisualElement bg = null;
                        visuelembase.bnn qd = new visuelembase.bnn(GlobalContext);
                        visuelembase.ElementLook line = new visuelembase.ElementLook(GlobalContext);
                        long wa = (long)0;
                        bg = Data.GlobalData.ChartMath;
                        if (fda)
                        {
                            if (((isr == 8) | (isr == 9)) | (isr == 10))
                            {
                                return ;
                            }
                            wa = (long)((uint)(gcj.koc(GlobalContext)));
                            qd.gdi(bg, Data, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y, wa, GlobalContext);
                            qd.gdj(bg, Data, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X, wa, GlobalContext);
                            wa = (long)((uint)(gcj.koa(GlobalContext)));
                            qd.gdi(bg, Data, (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y + 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y - 1), wa, GlobalContext);
                            qd.gdj(bg, Data, (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X + 1), Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X, wa, GlobalContext);
                        }
                        else
                        {
                            bg.DrawRegionEdges(Bounds, (short)0, line, gcj.knu(GlobalContext), true, Data, Data.PaintBuffer, GlobalContext);
                            if (((isr == 8) | (isr == 9)) | (isr == 10))
                            {
                                return ;
                            }
                            wa = (long)((uint)(gcj.knv(GlobalContext)));
                            qd.gdj(bg, Data, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X, wa, GlobalContext);
                            qd.gdi(bg, Data, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y, Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y, wa, GlobalContext);
                        }
                        wa = (long)((uint)(gcj.kof(GlobalContext)));
                        qd.gdj(bg, Data, (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - 1), wa, GlobalContext);
                        qd.gdi(bg, Data, (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + 1), (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - 1), wa, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Whether the selected row lies in the visible window fzt.iqn..fzt.iqn +
                    /// visible rows, both ends included. It is false when the block is missing or
                    /// empty. Example: iqn 10 with 5 visible rows accepts 10..15.
                    /// </summary>
                    public virtual bool juv(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        short j = (short)0;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            j = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetCountRows(GlobalContext);
                            if (j > 0)
                            {
                                __vo = (fzt.iqn <= fzt.oud) && (fzt.oud <= fzt.iqn + otd.__getCountVisibleRows(GlobalContext));
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Computes ozz, the number of row slots: the element height divided by ott and
                    /// rounded up, minus one for the header when iza is true. It then allocates
                    /// irl.ozy with that many checksums and returns 0. Example: height 95 and ott
                    /// 20 give 4 remainder 15, so 5, or 4 with a header.
                    /// </summary>
                    public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        int __vo = (int)0;
                        short wj = (short)0;
                        wj = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                        ozz = (short)(wj / ott(GlobalContext));
                        if (wj % ott(GlobalContext) != 0)
                        {
                            ozz++;
                        }
                        if (iza(GlobalContext))
                        {
                            ozz--;
                        }
                        irl.ozy = new long[ozz];
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Width of the left strip reserved when jal is true; 0 here.
                    /// </summary>
                    public virtual short izp(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short ixb = (short)0;
                        __vo = ixb;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Keyboard navigation inside the table. If the focus state is unchanged
                    /// (StatesEqual), it decodes the focused cell from ux.SecondarySlots[adc + 1]
                    /// and moves it according to acf, scrolling rows with piv and columns with
                    /// otd.oxh. Otherwise it reuses the cell saved at the last GetUpdateRects.
                    /// LevelOne means the move is not possible here. LevelZero and LevelFive lead
                    /// to the new focus being set and saved in fzt.ouk/oul.
                    /// </summary>
                    public virtual long ads(visuelembase.ClientData2 qo, visuelembase.VisualElementState ux, visuelembase.VisualElementState uy, long acf, long acg, short ada, short adb, short adc, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long __vo = (long)0;
                        short l = (short)0;
                        short j = (short)0;
                        short k = (short)0;
                        visuelembase.ChildSlots m = null;
                        cmpvisuhandler.VisuRectangle n = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        short o = (short)0;
                        short p = (short)0;
                        long q = (long)0;
                        short qw = (short)0;
                        q = (long)((uint)(f.Visuelembase.Constants.LevelZero));
                        qw = (short)0;
                        if (ShouldRedraw(GlobalContext))
                        {
                            if (f.Visuelembase.StatesEqual(ux, uy, ada, adb, adc, GlobalContext))
                            {
                                l = ux.SecondarySlots[adc + 1];
                                ShortWrapper r = new ShortWrapper((short)0);
                                ShortWrapper s = new ShortWrapper((short)0);
                                jbn(l, r, s, GlobalContext);
                                k = r.value;
                                j = s.value;
                                // p is the column count, o the row count (pef), and qw the number
                                // of columns that fit from fzt.iqo.
                                p = ivn(GlobalContext);
                                o = pef(GlobalContext);
                                qw = ixo(GlobalContext);
                                // StatusOne: next cell, wrapping to the first column of the next
                                // row. Example: 5 columns, owz 0, k 4 and row 3 of 10 visible rows
                                // give row 4, column 0.
                                if ((acf == f.Visuelembase.Constants.StatusOne))
                                {
                                    if (otd.owz(GlobalContext) + k == p - 1)
                                    {
                                        // Last cell of the last row: there is nothing to move to.
                                        if (otd.__getFirstVisibleRow(GlobalContext) + j == o - 1)
                                        {
                                            q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                        }
                                        else if (j == (otd.__getCountVisibleRows(GlobalContext) - 1))
                                        {
                                            piv((short)(otd.__getFirstVisibleRow(GlobalContext) + 1), GlobalContext);
                                            otd.oxh((short)0, GlobalContext);
                                            k = (short)0;
                                        }
                                        else
                                        {
                                            j = (short)(j + 1);
                                            otd.oxh((short)0, GlobalContext);
                                            k = (short)0;
                                        }
                                    }
                                    else if (k >= (qw - 1))
                                    {
                                        otd.oxh((short)(otd.owz(GlobalContext) + 1), GlobalContext);
                                        k = (short)(qw - 1);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else if (k < qw)
                                    {
                                        k = (short)(k + 1);
                                    }
                                }
                                else if (acf == f.Visuelembase.Constants.StatusTwo)
                                {
                                    if ((k == 0) & (otd.owz(GlobalContext) == 0))
                                    {
                                        if ((j == 0) & (otd.__getFirstVisibleRow(GlobalContext) == 0))
                                        {
                                            q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                        }
                                        else if ((j == 0) & (otd.__getFirstVisibleRow(GlobalContext) > 0))
                                        {
                                            piv((short)(otd.__getFirstVisibleRow(GlobalContext) - 1), GlobalContext);
                                            k = ixk(GlobalContext);
                                        }
                                        else if (j > 0)
                                        {
                                            j = (short)(j - 1);
                                            k = ixk(GlobalContext);
                                        }
                                    }
                                    else if ((k == 0) & (otd.owz(GlobalContext) > 0))
                                    {
                                        otd.oxh((short)(otd.owz(GlobalContext) - 1), GlobalContext);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else if (k > 0)
                                    {
                                        k = (short)(k - 1);
                                    }
                                }
                                else if (acf == f.Visuelembase.Constants.StatusThree)
                                {
                                    otd.oxh((short)0, GlobalContext);
                                    piv((short)0, GlobalContext);
                                    j = (short)0;
                                    k = (short)0;
                                }
                                else if (acf == f.Visuelembase.Constants.StatusFour)
                                {
                                }
                                else if (acf == f.Visuelembase.Constants.StatusFive)
                                {
                                    if ((k == 0) & (otd.owz(GlobalContext) == 0))
                                    {
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                    }
                                    else if ((k == 0) & (otd.owz(GlobalContext) > 0))
                                    {
                                        otd.oxh((short)(otd.owz(GlobalContext) - 1), GlobalContext);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else if (k > 0)
                                    {
                                        k = (short)(k - 1);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                }
                                else if (acf == f.Visuelembase.Constants.StatusSeven)
                                {
                                    if ((otd.owz(GlobalContext) + k == p - 1))
                                    {
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                    }
                                    else if (k >= (qw - 1))
                                    {
                                        otd.oxh((short)(otd.owz(GlobalContext) + 1), GlobalContext);
                                        k = (short)(qw - 1);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else if (k < qw)
                                    {
                                        k = (short)(k + 1);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                }
                                else if (acf == f.Visuelembase.Constants.StatusSix)
                                {
                                    if ((j == 0) & (otd.__getFirstVisibleRow(GlobalContext) == 0))
                                    {
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                    }
                                    else if ((j == 0) & (otd.__getFirstVisibleRow(GlobalContext) > 0))
                                    {
                                        piv((short)(otd.__getFirstVisibleRow(GlobalContext) - 1), GlobalContext);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else if (j > 0)
                                    {
                                        j = (short)(j - 1);
                                    }
                                }
                                else if (acf == f.Visuelembase.Constants.StatusEight)
                                {
                                    if ((otd.__getFirstVisibleRow(GlobalContext) + j == o - 1))
                                    {
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                                    }
                                    else if (j == (otd.__getCountVisibleRows(GlobalContext) - 1))
                                    {
                                        piv((short)(otd.__getFirstVisibleRow(GlobalContext) + 1), GlobalContext);
                                        q = (long)((uint)(f.Visuelembase.Constants.LevelFive));
                                    }
                                    else
                                    {
                                        j = (short)(j + 1);
                                    }
                                }
                                else
                                {
                                }
                            }
                            else
                            {
                                // The focus came from elsewhere: restore the cell focused at the
                                // last GetUpdateRects.
                                j = fzt.ktw.oul;
                                k = fzt.ktw.ouk;
                            }
                        }
                        else
                        {
                            q = (long)((uint)(f.Visuelembase.Constants.LevelOne));
                        }
                        if ((q == f.Visuelembase.Constants.LevelZero) | (q == f.Visuelembase.Constants.LevelFive))
                        {
                            // The element-level focus is set first, then the cell at level adc +
                            // 1.
                            f.Visuelembase.SetFocusedItem(Data, uy, (cmpvisuhandler.VisuRectangle)(Object)GetSurroundingRect(GlobalContext), ada, adb, adc, GlobalContext);
                            // With a negative row or column, such as -1 restored from the
                            // snapshot, n stays an empty rectangle and l keeps the value it held
                            // before.
                            if ((j >= 0) & (k >= 0))
                            {
                                l = jaf(k, j, GlobalContext);
                                m = pkx(j, (short)(fzt.iqo + k), GlobalContext);
                                n.TopLeft = (cmpvisuhandler.VisuPoint)m.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].__getDeepCopy(GlobalContext);
                                n.BottomRight = (cmpvisuhandler.VisuPoint)m.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].__getDeepCopy(GlobalContext);
                            }
                            uy.Element = this;
                            f.Visuelembase.SetFocusedItem(Data, uy, n, l, l, (short)(adc + 1), GlobalContext);
                            fzt.ouk = k;
                            fzt.oul = j;
                            // oum: the focused absolute row differs from the one in the last
                            // snapshot.
                            fzt.oum = fzt.oul + fzt.iqn != fzt.ktw.oul + fzt.ktw.iqn;
                        }
                        __vo = (long)((uint)(q));
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Scrolls a Peb block so the last rows are in view when the first visible row
                    /// lies past the end. Walking up from the last row, it adds line counts (pdg)
                    /// until pid would be exceeded, then sets the first visible row to pec - (count
                    /// - j), and kaq becomes the last row. Example with 10 rows of 2 lines, pid 5
                    /// and pec 10: rows 9 and 8 fit (total 4), row 7 would make 6, so j stays 7 and
                    /// the first row becomes 7.
                    /// </summary>
                    public virtual void pic(Peb pea, IGlobalContext GlobalContext)
                    {
                        short ixb = (short)0;
                        short j = (short)0;
                        Alarmtable.IAlarmMetaObjectStub3 py = null;
                        short qb = (short)0;
                        j = (short)(((Alarmtable.IAlarmDataBlockBase2)pea).GetCountRows(GlobalContext) - 1);
                        fzt.kaq = j;
                        ixb = (short)0;
                        // Row 0 is never counted, because the loop needs j > 0.
                        while (j > 0 && ixb < pid(GlobalContext))
                        {
                            py = ((Alarmtable.IAlarmDataBlockBase2)pea).GetAlarmMetaObjectStub(j, (short)0, GlobalContext);
                            qb = pdg(py, GlobalContext);
                            if (!(ixb + qb > pid(GlobalContext)))
                            {
                                j = (short)(j - 1);
                            }
                            ixb = (short)(ixb + qb);
                        }
                        piv((short)(pea.pec(GlobalContext) - (((Alarmtable.IAlarmDataBlockBase2)pea).GetCountRows(GlobalContext) - j)), GlobalContext);
                    }
                    
                    /// <summary>
                    /// Rows the view can show: ozz minus the bottom scrollbar strip in whole rows
                    /// (otu / ott, integer division) when that strip is used. Example: ozz 10, otu
                    /// 16 and ott 20 give 16 / 20 = 0, so 10.
                    /// </summary>
                    public virtual short pid(IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        __vo = ozz;
                        if (otd.oxb(GlobalContext))
                        {
                            __vo = (short)(__vo - otu(GlobalContext) / ott(GlobalContext));
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates the row scrollbar's region, otd.owt().amh, inflated by 1.
                    /// </summary>
                    public virtual void pie(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots i = new visuelembase.ChildSlots(GlobalContext);
                        cmpvisuhandler.VisuRectangle j = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        i = (visuelembase.ChildSlots)otd.owt(GlobalContext).amh.__getDeepCopy(GlobalContext);
                        j = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(i, GlobalContext), GlobalContext);
                        f.Visuelembase.InflateRect(j, 1, GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(j, GlobalContext);
                    }
                    
                    public override char[] GetTooltip(IGlobalContext GlobalContext)
                    {
                        char[] __vo = (char[])null;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// True when any visible row uses more than one line according to bff.oqu; rows
                    /// past oqv are not checked.
                    /// </summary>
                    public virtual bool pif(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        short j = (short)0;
                        short k = (short)0;
                        __vo = false;
                        j = (short)-1;
                        k = otd.__getFirstVisibleRow(GlobalContext);
                        for (; k <= otd.oxi(GlobalContext); k++)
                        {
                            j = (short)(j + 1);
                            if (j < bff.oqv)
                            {
                                if (__ConversionFunctions.USINT_TO_INT(bff.oqu[(int)(j)]) > 1)
                                {
                                    __vo = true;
                                    break;
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Counts CR-LF pairs in pmf. Each FindInChars call starts one past the
                    /// previous result, and a result of 0 ends the loop. Example: a text with two
                    /// line breaks returns 2.
                    /// </summary>
                    public virtual short pij(char[] pmf, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short __vo = (short)0;
                        __IecString plb = new __IecString("\r\n");
                        __IecString sk = new __IecString("\r\n");
                        short pib = (short)(-1);
                        while (pib != 0)
                        {
                            pib = f.Stringutils.FindInChars(pmf, ((__IecString)sk).value, __ConversionFunctions.INT_TO_UINT((short)(pib + 1)), GlobalContext);
                            if (pib != 0)
                            {
                                __vo = (short)(__vo + 1);
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Returns false here. When true, phy blocks header clicks, Update skips
                    /// sorting, pht skips acknowledging, and pcz reports the switch.
                    /// </summary>
                    public virtual bool pik(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool fdm = false;
                        __vo = fdm;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Decides what to invalidate this cycle by comparing fzt with its snapshot
                    /// fzt.ktw, then copies the current values into the snapshot. Cases: 1 first
                    /// row changed (pcn), 2 column offset changed (pla), 3 sort changed (pks), 4
                    /// selected row changed (phw), 5 focused cell changed (pcr twice), 6 nothing, 0
                    /// everything (jen). Only the first difference in that order is handled.
                    /// </summary>
                    public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        cmpvisuhandler.VisuRectangle r = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        bool azh = false;
                        long dbb = (long)0;
                        long dbc = (long)0;
                        short tj = (short)0;
                        bool dbl = false;
                        bool bn = false;
                        bool ddw = false;
                        visuelembase.VisuElement2 csj = null;
                        long e;
                        // Nothing to do when the command counter says this element needs no
                        // update.
                        if (f.Visuelembase.IsUpdateRequired(acb, f.Visuelembase.Commands.Counter, GlobalContext) == false)
                        {
                            return __vo;
                        }
                        // azh records whether DrawElementHandle filled r; jen then limits the full
                        // repaint to r.
                        if (Data.GlobalData.ChartMath.DrawElementHandle(r, GlobalContext))
                        {
                            azh = true;
                        }
                        if ((f.Visuelembase.Commands.IsRunning & (!(((object)pft(GlobalContext)) == f.Visuelembase.Constants2.NullObject))))
                        {
                            bn = pik(GlobalContext);
                            e = (long)((uint)(GetUpdateCounter(GlobalContext)));
                            csj = Data.Info.Items[(int)(acb)];
                            // The finer cases are used only if oqj, the pik state, ovc, ovd and
                            // the update counter all match the snapshot. Otherwise case 0 repaints
                            // everything and stores the counter in Flags.
                            if ((fzt.ktw.ouz == bff.oqj) && (bn == fzt.ktw.ovb) && (fzt.ktw.ovc == fzt.ovc) && (fzt.ktw.ovd == fzt.ovd) && (e == csj.Flags))
                            {
                                dbb = (long)((uint)(otd.owu(GlobalContext).cs(GlobalContext)));
                                dbc = (long)((uint)(otd.owt(GlobalContext).cs(GlobalContext)));
                                if ((fzt.iqn != fzt.ktw.iqn))
                                {
                                    tj = (short)1;
                                }
                                else if ((fzt.iqo != fzt.ktw.iqo))
                                {
                                    tj = (short)2;
                                }
                                else if ((fzt.oty != fzt.ktw.oty) || (fzt.otz != fzt.ktw.otz))
                                {
                                    tj = (short)3;
                                }
                                else if ((fzt.oud != fzt.ktw.oud))
                                {
                                    tj = (short)4;
                                }
                                else if ((fzt.ouk != fzt.ktw.ouk) || (fzt.oul != fzt.ktw.oul))
                                {
                                    tj = (short)5;
                                }
                                else
                                {
                                    tj = (short)6;
                                }
                            }
                            else
                            {
                                tj = (short)0;
                                csj.Flags = (long)((uint)(e));
                            }
                            // Wrapping (pli) or a change of bff.nfi.neu forces a full repaint.
                            if (pli(GlobalContext))
                            {
                                tj = (short)0;
                            }
                            if ((irl.obf.neu != bff.nfi.neu))
                            {
                                tj = (short)0;
                            }
                            ddw = false;
                            if (tj == 1)
                            {
                                pcn(GlobalContext);
                                ddw = true;
                            }
                            else if (tj == 2)
                            {
                                pla(GlobalContext);
                                ddw = true;
                            }
                            else if (tj == 3)
                            {
                                pks(GlobalContext);
                                ddw = true;
                            }
                            else if (tj == 4)
                            {
                                phw(GlobalContext);
                            }
                            else if (tj == 5)
                            {
                                pcr(fzt.ktw.ouk, fzt.ktw.oul, GlobalContext);
                                pcr(fzt.ouk, fzt.oul, GlobalContext);
                            }
                            else if (tj == 0)
                            {
                                jen(azh, r, GlobalContext);
                                ddw = true;
                            }
                            else
                            {
                            }
                            // The previous cycle's case 1 or 2 is followed by invalidating its
                            // scrollbar again: pie for rows, pky for columns.
                            if (fzt.ktw.oup == 1)
                            {
                                pie(GlobalContext);
                            }
                            else if (fzt.ktw.oup == 2)
                            {
                                pky(GlobalContext);
                            }
                            else
                            {
                            }
                            // Cases without a broad repaint (4, 5, 6) also run pgv, which repaints
                            // only the cells whose content changed.
                            if (!(ddw))
                            {
                                pgv(GlobalContext);
                            }
                        }
                        // dbb and dbc are filled only in the matching branch; otherwise the
                        // snapshot receives 0.
                        fzt.ktw.ouo = (long)((uint)(dbb));
                        fzt.ktw.kty = (long)((uint)(dbc));
                        fzt.ktw.iqo = otd.owz(GlobalContext);
                        fzt.ktw.iqn = otd.__getFirstVisibleRow(GlobalContext);
                        fzt.ktw.oty = fzt.oty;
                        fzt.ktw.otz = fzt.otz;
                        fzt.ktw.oud = fzt.oud;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            dbl = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext);
                        }
                        // ouf is copied only while oug is false and the block has alarms.
                        if (!fzt.oug & dbl)
                        {
                            fzt.ktw.ouf = fzt.ouf;
                        }
                        fzt.ktw.oul = fzt.oul;
                        fzt.ktw.ouk = fzt.ouk;
                        fzt.ktw.ouz = bff.oqj;
                        fzt.ktw.oup = tj;
                        fzt.ktw.ovb = bn;
                        fzt.ktw.ovc = fzt.ovc;
                        fzt.ktw.ovd = fzt.ovd;
                        irl.obf.neu = (long)((uint)(bff.nfi.neu));
                        // After a broad repaint the checksum baseline is rebuilt, so pgv compares
                        // against what was just drawn.
                        if (ddw)
                        {
                            pbm(GlobalContext);
                        }
                        fzt.oum = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Chooses a column view that shows the last columns. Walking leftwards from
                    /// the last column, it counts how many fit into the usable width, sets fzt.iqo
                    /// to the first of them and returns the offset of the last column within the
                    /// view. Example: 5 columns of 40 pixels and width 100: columns 4 and 3 fit, so
                    /// m is 2, iqo 3, and the result 1. Returns 0 when jfx is false.
                    /// </summary>
                    public virtual short ixk(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short __vo = (short)0;
                        short ixb = (short)0;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        k = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                        if (jal(GlobalContext))
                        {
                            k = (short)(k - izp(GlobalContext));
                        }
                        if (otd.oxf(GlobalContext))
                        {
                            k = (short)(k - otu(GlobalContext));
                        }
                        if (jfx(GlobalContext))
                        {
                            l = ivn(GlobalContext);
                            j = (short)(l - 1);
                            while ((ixb <= k) && (j >= 0))
                            {
                                if (jao(j, GlobalContext))
                                {
                                    ixb = (short)(ixb + jbx(j, GlobalContext));
                                }
                                j--;
                                if (ixb <= k)
                                {
                                    m++;
                                }
                            }
                            __vo = (short)(m - 1);
                            fzt.iqo = (short)(l - m);
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Header region of column ixb; an empty ChildSlots here.
                    /// </summary>
                    public virtual visuelembase.ChildSlots pip(short ixb, IGlobalContext GlobalContext)
                    {
                        visuelembase.ChildSlots __vo = null;
                        visuelembase.ChildSlots def = new visuelembase.ChildSlots(GlobalContext);
                        __vo = def;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Hash of a style answer opz. It folds the face name (up to 81 chars), height,
                    /// style, colour and background as used by pfv, the oqf text, oqg and oqh
                    /// together with VisuFctAddChecksum. A NullObject style hashes to 0.
                    /// </summary>
                    public virtual long pir(Oqa opz, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long __vo = (long)0;
                        long qk = (long)0;
                        long tk = (long)0;
                        if (((object)opz) == f.Visuelembase.Constants2.NullObject)
                        {
                            qk = (long)0;
                        }
                        else
                        {
                            qk = (long)((uint)(f.Visuelembase.fsj(__IecString.__toCharArray(opz.oqb), 81, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.INT_TO_UDINT(opz.oqc), qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(opz.oqd), qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(opz.oqe), qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(opz.oqd), qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(opz.kni), qk, GlobalContext)));
                            tk = (long)((uint)(f.Visuelembase.fsj(__IecString.__toCharArray(opz.oqf), 81, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(tk, qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.BOOL_TO_UDINT(opz.oqg), qk, GlobalContext)));
                            qk = (long)((uint)(f.Visuelembase.VisuFctAddChecksum(__ConversionFunctions.DWORD_TO_UDINT(opz.oqh), qk, GlobalContext)));
                        }
                        __vo = qk;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Maps bff.opx to a slot of fzt.ovm: orv gives 0, and ory..orz give 1 + opx -
                    /// ory. Anything else yields -1 and false. pdg and pjr call it after setting
                    /// opx.
                    /// </summary>
                    public virtual bool pis(ShortWrapper pde, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        pde.value = (short)-1;
                        if (f.Visuelemsalarm.Ngq.orv == bff.opx)
                        {
                            pde.value = (short)0;
                            __vo = true;
                        }
                        else
                        {
                            if ((f.Visuelemsalarm.Ngq.ory <= bff.opx) && (bff.opx <= f.Visuelemsalarm.Ngq.orz))
                            {
                                pde.value = (short)(1 + bff.opx - f.Visuelemsalarm.Ngq.ory);
                                __vo = true;
                            }
                        }
                        return __vo;
                    }
                    
                    public override bool SetStaticState(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    public virtual bool pit(short ixb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Alignment of column ixb; 0 here. In pkz, 1 centres the image and 2 places it
                    /// at the right edge; in pjf, 2 keeps the sort arrow at the left.
                    /// </summary>
                    public virtual short jfo(short ixb, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Request code for a text column id: 7 gives orv, and ory..orz give the id
                    /// itself. Any other id leaves ort and returns false.
                    /// </summary>
                    public virtual bool piu(short pck, ShortWrapper opx, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        opx.value = f.Visuelemsalarm.Ngq.ort;
                        if (7 == pck)
                        {
                            opx.value = f.Visuelemsalarm.Ngq.orv;
                            __vo = true;
                        }
                        else
                        {
                            if ((f.Visuelemsalarm.Ngq.ory <= pck) && (pck <= f.Visuelemsalarm.Ngq.orz))
                            {
                                opx.value = pck;
                                __vo = true;
                            }
                        }
                        return __vo;
                    }
                    
                    public virtual void piv(short jgu, IGlobalContext GlobalContext)
                    {
                        otd.__setFirstVisibleRow(jgu, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Paints the element. When iri is set, only a frame around iog is drawn.
                    /// Otherwise it draws the background and edges (idz false), the header (pgo),
                    /// row numbers (plh), cells (pdx), the scrollbars when piy is true, and the
                    /// closing edges (idz true). While running, rectangle r from iog is passed to
                    /// ml.of before the content and to ml.ps after it.
                    /// </summary>
                    public override bool PaintContent(long nb, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        cmpvisuhandler.VisuRectangle r = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        visuelembase.ChildSlots wn = new visuelembase.ChildSlots(GlobalContext);
                        visuelembase.RenderTarget ml = null;
                        __IecString wo = new __IecString("Some kind of disk I/O error occurred. Check disk space.");
                        bool o = false;
                        ml = Data.PaintBuffer;
                        if (iri)
                        {
                            wn = Data.GlobalData.ChartMath.GetRegionOffset(iog, GlobalContext);
                            Data.GlobalData.ChartMath.DrawRegionEdges(wn, (short)0, gcj.owj(GlobalContext), gcj.own(GlobalContext), true, Data, ml, GlobalContext);
                            return __vo;
                        }
                        idz(false, GlobalContext);
                        if (f.Visuelembase.Commands.IsRunning)
                        {
                            wn = Data.GlobalData.ChartMath.GetRegionOffset(iog, GlobalContext);
                            r.BottomRight = (cmpvisuhandler.VisuPoint)wn.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].__getDeepCopy(GlobalContext);
                            r.TopLeft = (cmpvisuhandler.VisuPoint)wn.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].__getDeepCopy(GlobalContext);
                            r.BottomRight.X = r.BottomRight.X;
                            r.BottomRight.Y = r.BottomRight.Y;
                            ml.of(r, GlobalContext);
                        }
                        if (jfx(GlobalContext))
                        {
                            // bil's current value is saved and restored after drawing, since peg
                            // may switch bim on.
                            o = (bool)Data.GlobalData.ChartMath.bil(GlobalContext);
                            if (peg(GlobalContext))
                            {
                                Data.GlobalData.ChartMath.bim(true, GlobalContext);
                            }
                            pgo(GlobalContext);
                            plh(GlobalContext);
                            pdx(GlobalContext);
                            if (piy(GlobalContext))
                            {
                                otd.oxc(nb, Data, GlobalContext);
                            }
                            // When bff.nfi.neu equals 30440, the fixed message text wo is drawn
                            // through ndi.
                            if ((long)30440 == bff.nfi.neu)
                            {
                                ndi(wo, GlobalContext);
                            }
                            Data.GlobalData.ChartMath.bim(o, GlobalContext);
                        }
                        if (f.Visuelembase.Commands.IsRunning)
                        {
                            ml.ps(r, GlobalContext);
                        }
                        idz(true, GlobalContext);
                        return __vo;
                    }
                    
                    public virtual bool piy(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool ezg = false;
                        __vo = ezg;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Must be true for columns to be laid out, drawn or hit-tested; false here.
                    /// </summary>
                    public virtual bool jfx(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool nel = false;
                        __vo = nel;
                        return __vo;
                    }
                    
                    public virtual char[] piz(short ixb, IGlobalContext GlobalContext)
                    {
                        char[] __vo = null;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Chooses the default sort once, guarded by fzt.ouc. A column with id 1 gets
                    /// otz false; failing that, a column with id 7 gets otz true; otherwise the
                    /// first column's id gets otz true. ouc is set even when no columns exist, so
                    /// later calls do nothing while it stays true.
                    /// </summary>
                    public virtual void pjc(IGlobalContext GlobalContext)
                    {
                        short j = (short)0;
                        short ed = (short)(-1);
                        short jd = (short)(-1);
                        if (!fzt.ouc)
                        {
                            if ((jfx(GlobalContext) & (iuh > 0)))
                            {
                                j = (short)0;
                                for (; j <= iuh - 1; j++)
                                {
                                    if (pku(j, GlobalContext) == 1)
                                    {
                                        ed = j;
                                    }
                                    else if (pku(j, GlobalContext) == 7)
                                    {
                                        jd = j;
                                    }
                                    else
                                    {
                                    }
                                }
                                if (ed >= 0)
                                {
                                    fzt.oty = 1;
                                    fzt.otz = false;
                                }
                                else if (jd >= 0)
                                {
                                    fzt.oty = 7;
                                    fzt.otz = true;
                                }
                                else
                                {
                                    fzt.oty = pku(0, GlobalContext);
                                    fzt.otz = true;
                                }
                            }
                            fzt.ouc = true;
                        }
                    }
                    
                    /// <summary>
                    /// Draws the sort arrow as a triangle in header region pgk, sized from ott.
                    /// With xx = ott / 3, the base spans X xx to 2·xx (widened by one when the gap
                    /// is odd) and the tip is centred between. With otz true the tip points up,
                    /// with it false down. Example, ott 18: base X 6..12 and tip X 9; pointing up
                    /// gives base Y 12 and tip Y 9, pointing down gives tip Y 12 and base Y 9.
                    /// </summary>
                    public virtual void pjf(visuelembase.ChildSlots pgk, short pgl, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ArrayElement ba = new visuelembase.ArrayElement(GlobalContext);
                        cmpvisuhandler.VisuPoint[] xw;
                        short xx;
                        short pjc;
                        int[] fdm;
                        fdm = new int[] {3};
                        xw = __ArrayCopy.__CREATE_1(fdm, GlobalContext);
                        xw[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
                        xw[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
                        xw[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
                        xx = (short)0;
                        pjc = (short)0;
                        ((visuelembase.ArrayElement)ba).Index = (short)3;
                        ((visuelembase.ArrayElement)ba).Items = xw;
                        xx = (short)(ott(GlobalContext) / 3);
                        xw[1].X = xx;
                        xw[2].X = (short)(2 * xx);
                        if ((xw[2].X - xw[1].X) % 2 == 1)
                        {
                            xw[2].X = (short)(xw[2].X + 1);
                        }
                        pjc = (short)((xw[2].X - xw[1].X) / 2);
                        xw[0].X = (short)(xw[1].X + pjc);
                        xw[0].Y = (short)(2 * xx);
                        xw[1].Y = (short)(2 * xx);
                        xw[2].Y = (short)(2 * xx);
                        xw[0].Y = (short)(xw[0].Y - pjc);
                        if (!fzt.otz)
                        {
                            xw[0].Y = (short)(2 * xx);
                            xw[1].Y = (short)(xx + pjc);
                            xw[2].Y = (short)(xx + pjc);
                        }
                        // Unless the alignment is 2, the arrow moves to the right end of the
                        // region, by the region width minus ott.
                        if (pgl != 2)
                        {
                            pjc = (short)(pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X - ott(GlobalContext));
                            xw[0].X = (short)(xw[0].X + pjc);
                            xw[1].X = (short)(xw[1].X + pjc);
                            xw[2].X = (short)(xw[2].X + pjc);
                        }
                        // Up to here the points are relative to the region's top-left corner.
                        xw[0].X = (short)(xw[0].X + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                        xw[1].X = (short)(xw[1].X + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                        xw[2].X = (short)(xw[2].X + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                        xw[0].Y = (short)(xw[0].Y + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                        xw[1].Y = (short)(xw[1].Y + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                        xw[2].Y = (short)(xw[2].Y + pgk.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                        Data.GlobalData.ChartMath.DrawPolygon(ba, (short)0, gcj.owm(GlobalContext), gcj.owh(GlobalContext), Data, Data.PaintBuffer, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Before the base paint, starts the representative-character measurement once,
                    /// when bit 4 is set in nb and a measurer exists. ncn marks it started, and
                    /// HandleInput later finishes it.
                    /// </summary>
                    public override bool Paint(long nb, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        if ((0 != (nb & 4)) && (((object)bff.mem != f.Visuelembase.Constants2.NullObject)))
                        {
                            if (!((fzt.ncm | fzt.ncn)))
                            {
                                bff.mem.MeasureRepresentativeCharacters(ndj(GlobalContext), (VisuGenerated.IVisuStructClientData)((VisuGenerated.IVisuStructClientData)Data), GlobalContext);
                                fzt.ncn = true;
                            }
                        }
                        base.Paint(nb, GlobalContext);
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Inverse of jbn: flat index = (visible row + first row) · ivn + visible
                    /// column + first column.
                    /// </summary>
                    public virtual short jaf(short ixb, short iom, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short gae = (short)0;
                        gae = ivn(GlobalContext);
                        __vo = (short)((iom + otd.__getFirstVisibleRow(GlobalContext)) * gae + ixb + otd.owz(GlobalContext));
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Draws nei in magenta, starting half the element's height down, with
                    /// alignment flag 1.
                    /// </summary>
                    public virtual void ndi(__IecString nei, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.FontSettings nej = new visuelembase.FontSettings(GlobalContext);
                        visuelembase.ChildSlots wn = new visuelembase.ChildSlots(GlobalContext);
                        short ky = (short)0;
                        if (!"".Equals(nei))
                        {
                            nej.Color = (long)((uint)(f.Visuelembase.Constants2.ColorArgbMagenta));
                            wn = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                            ky = (short)(wn.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - wn.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                            wn.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(wn.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + ky / 2);
                            wn.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y = wn.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y;
                            Data.GlobalData.ChartMath.DrawText(wn, nej, ((__IecString)nei).value, false, 1, Data, Data.PaintBuffer, GlobalContext);
                        }
                    }
                    
                    /// <summary>
                    /// Selection background colour used by pdx; 0 here.
                    /// </summary>
                    public virtual long jem(IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        long fds = (long)0;
                        __vo = (long)((uint)(fds));
                        return __vo;
                    }
                    
                    public virtual void jaq(short ixb, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Selection text colour used by pdx; 0 here.
                    /// </summary>
                    public virtual long iyj(IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        long fds = (long)0;
                        __vo = (long)((uint)(fds));
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Text of the cell at visible row iom and column ixb, chosen by column id. Ids
                    /// 1-4 are timestamps formatted into mvr, 6 is the current value, 10 the state
                    /// text, and 201..210 latch values; 0 yields nothing. Any other id is requested
                    /// from the application and may be wrapped by MeasureStringApproximately.
                    /// Returns null when there is no text.
                    /// </summary>
                    public virtual char[] pjr(short iom, short ixb, stringutils.CharBufferString mvr, visuelembase.FontSettings pdb, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        pdb = (visuelembase.FontSettings)pdb.__getDeepCopy(GlobalContext);
                        char[] __vo = null;
                        long py = (long)0;
                        Alarmtable.ITypedValue pz = null;
                        short qa = (short)0;
                        short qb = (short)0;
                        __IecString fw = new __IecString();
                        Alarmtable.IAlarmMetaObjectStub3 ra = null;
                        Alarmtable.IAlarmMetaObjectStub3 rb = null;
                        Alarmtable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables rc = null;
                        bool o = false;
                        short s = (short)0;
                        short t = (short)0;
                        short u = (short)0;
                        short v = (short)0;
                        __vo = null;
                        ra = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetAlarmMetaObjectStub(iom, otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                        // ra is null when the row has no stub, and the method then returns null.
                        if ((rb = ra) != null)
                        {
                            s = pku(ixb, GlobalContext);
                            if (s == 1)
                            {
                                py = rb.GetTimestampLast(GlobalContext);
                                f.Alarmmanager.pnd(py, mvr, GlobalContext);
                                __vo = mvr.chars;
                            }
                            else if (s == 4)
                            {
                                py = rb.GetTimestampAcknowledge(GlobalContext);
                                f.Alarmmanager.pnd(py, mvr, GlobalContext);
                                __vo = mvr.chars;
                            }
                            else if (s == 2)
                            {
                                py = rb.GetTimestampActive(GlobalContext);
                                f.Alarmmanager.pnd(py, mvr, GlobalContext);
                                __vo = mvr.chars;
                            }
                            else if (s == 3)
                            {
                                py = rb.GetTimestampInactive(GlobalContext);
                                f.Alarmmanager.pnd(py, mvr, GlobalContext);
                                __vo = mvr.chars;
                            }
                            else if (s == 6)
                            {
                                pz = rb.GetCurrentValue(GlobalContext);
                                __vo = f.Alarmmanager.pvs(pz, mvr, GlobalContext);
                            }
                            else if (s == 10)
                            {
                                qa = rb.GetState(GlobalContext);
                                qb = __ConversionFunctions.INT_TO_BYTE(qa);
                                __vo = f.Alarmmanager.pvt(qb, oxm, GlobalContext);
                                // An empty state text falls back to puo's text for the same state.
                                o = f.Stringutils.eba(__vo, GlobalContext) <= 0;
                                if (o)
                                {
                                    fw.__MOVE(f.Alarmmanager.puo(qb, GlobalContext));
                                    mvr.FromString(fw.GetString(), GlobalContext);
                                    __vo = mvr.chars;
                                }
                            }
                            else if (s == 0)
                            {
                            }
                            else if ((201 <= s) && (s <= 210))
                            {
                                // Stubs with the latch-variable interface serve every id 201..210,
                                // at index id - 200; other stubs serve only 201 and 202.
                                if ((rc = (rb as Alarmtable.IAlarmMetaObjectStubSupportsAdditionalLatchVariables)) != null)
                                {
                                    u = (short)(s - 200);
                                    pz = rc.GetLatchVarValue(u, GlobalContext);
                                    mvr.FromString("", GlobalContext);
                                    __vo = f.Alarmmanager.pvs(pz, mvr, GlobalContext);
                                }
                                else
                                {
                                    if (s == 201)
                                    {
                                        pz = rb.GetLatchVar1Value(GlobalContext);
                                        __vo = f.Alarmmanager.pvs(pz, mvr, GlobalContext);
                                    }
                                    else if (s == 202)
                                    {
                                        pz = rb.GetLatchVar2Value(GlobalContext);
                                        __vo = f.Alarmmanager.pvs(pz, mvr, GlobalContext);
                                    }
                                    else
                                    {
                                    }
                                }
                            }
                            else
                            {
                                // Other ids: 8 and 9 have fixed request codes, 7 and ory..orz get
                                // theirs from piu, and ort means no request.
                                bff.opx = f.Visuelemsalarm.Ngq.ort;
                                s = pku(ixb, GlobalContext);
                                if (s == 8)
                                {
                                    bff.opx = f.Visuelemsalarm.Ngq.orw;
                                }
                                else if (s == 9)
                                {
                                    bff.opx = f.Visuelemsalarm.Ngq.orx;
                                }
                                else
                                {
                                    ShortWrapper pc = new ShortWrapper((short)0);
                                    bool cn = piu(s, pc, GlobalContext);
                                    t = pc.value;
                                    if (cn)
                                    {
                                        bff.opx = t;
                                    }
                                }
                                if (!(bff.opx == f.Visuelemsalarm.Ngq.ort))
                                {
                                    bff.opy = ra;
                                    bff.ioj = f.Visuelemsalarm.Ngq.orh;
                                    bff.vh = null;
                                    pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                                    __vo = bff.vh;
                                    ShortWrapper df = new ShortWrapper((short)0);
                                    bool pd = pis(df, GlobalContext);
                                    v = df.value;
                                    if (pd)
                                    {
                                        // Wrapping needs a measurer, a column width above 0 and
                                        // pli; the wrapped text then replaces the answer.
                                        if ((((object)bff.mem != f.Visuelembase.Constants2.NullObject)) & (fzt.ovm[(int)(v)] > 0) & (pli(GlobalContext)))
                                        {
                                            ShortWrapper pe = new ShortWrapper((short)0);
                                            ShortWrapper ph = new ShortWrapper((short)0);
                                            char[] cu = bff.mem.MeasureStringApproximately(ndj(GlobalContext), bff.vh, f.Visuelemsalarm.Oyh.oyj, ((__IecString)pdb.FaceName).GetString(), pdb.Height, pdb.Style, fzt.ovm[(int)(v)], pe, ph, GlobalContext);
                                            __vo = cu;
                                        }
                                    }
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// When true, pgo draws the sort arrow on the sort column; false here.
                    /// </summary>
                    public virtual bool pjs(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool eao = false;
                        __vo = eao;
                        return __vo;
                    }
                    
                    public virtual void jcj(short ixb, bool baq, IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Per-cycle logic. It announces the cycle (ori), runs hooks and one-time
                    /// setup, picks the default sort, reacts to pik changes (pcz) and keeps the
                    /// view within the data. It tracks new alarms (orj/oqk), exchanges scroll state
                    /// with the application (ork, iow), sorts the rows, configures the scrollbars
                    /// and runs the acknowledge step. j carries a row count to pgy and stays -1
                    /// when none was read.
                    /// </summary>
                    public override bool Update(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        short j = (short)-1;
                        bool por = false;
                        bool eas = false;
                        short dc = (short)0;
                        bool eu = false;
                        short ev = (short)0;
                        bool ey = false;
                        Peb gq = null;
                        short lq = (short)0;
                        Oxy di = null;
                        visuelembase.ElementBase2 scrollbar = null;
                        int wvr = (int)0;
                        if ((f.Visuelembase.Commands.IsRunning & (!(((object)pft(GlobalContext)) == f.Visuelembase.Constants2.NullObject))))
                        {
                            bff.ioj = f.Visuelemsalarm.Ngq.ori;
                            pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                        }
                        pkk(GlobalContext);
                        otd.oxg(GlobalContext);
                        izm(GlobalContext);
                        // pkr lays out the columns once per state record; after that, only when
                        // the column offset changes.
                        if (!fzt.ouj)
                        {
                            pkr(GlobalContext);
                            fzt.ouj = true;
                        }
                        pjc(GlobalContext);
                        if (f.Visuelembase.Commands.IsRunning)
                        {
                            // dc: 0 off, 1 on, 2 just switched on, 3 just switched off (see pcz).
                            dc = pcz(GlobalContext);
                        }
                        otd.Update(GlobalContext);
                        if ((gq = bff.opw as Peb) != null)
                        {
                            lq = gq.pec(GlobalContext);
                            // Scrolled past the end of a Peb block: pic pulls the view back so the
                            // last rows show.
                            if ((lq > 0) & (otd.__getFirstVisibleRow(GlobalContext) > 0) & (otd.__getFirstVisibleRow(GlobalContext) >= lq))
                            {
                                pic(gq, GlobalContext);
                            }
                        }
                        // ovi: how far the first row moved since the last snapshot; a negative
                        // value means scrolled up.
                        fzt.ovi = (short)(otd.__getFirstVisibleRow(GlobalContext) - fzt.ktw.iqn);
                        // Switching on resets counters, selection and scroll position; switching
                        // off resets scroll position and selection.
                        if (dc == 2)
                        {
                            fzt.ovj = (short)0;
                            fzt.ove = (short)0;
                            pgh((short)-1, GlobalContext);
                            phz((short)-1, GlobalContext);
                            otd.__setFirstVisibleRow((short)0, GlobalContext);
                        }
                        else if (dc == 3)
                        {
                            piv((short)0, GlobalContext);
                            pgh((short)-1, GlobalContext);
                            phz((short)-1, GlobalContext);
                        }
                        else
                        {
                        }
                        // por: while on and with pej set, scrolling back above ovj rows returns
                        // the view to the top.
                        por = (((dc == 1) & (pej(GlobalContext))) & (otd.__getFirstVisibleRow(GlobalContext) < fzt.ovj)) & (fzt.ovi < 0);
                        if (por)
                        {
                            fzt.ovf = false;
                            fzt.ovi = (short)0;
                            piv((short)0, GlobalContext);
                            fzt.ovj = (short)0;
                        }
                        if ((f.Visuelembase.Commands.IsRunning & (!(((object)pft(GlobalContext)) == f.Visuelembase.Constants2.NullObject))))
                        {
                            if (dc == 1)
                            {
                                bff.ioj = f.Visuelemsalarm.Ngq.orj;
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                                // ev is the change of the alarm counter oqk since the last call.
                                // Any change increments ovj and, when pej is false, snaps the view
                                // to the top.
                                ev = (short)(__ConversionFunctions.DINT_TO_INT(bff.oqk - fzt.ktw.ova));
                                eu = !(0 == ev);
                                fzt.ktw.ova = bff.oqk;
                                if (eu)
                                {
                                    fzt.ovj = (short)(fzt.ovj + 1);
                                    if (!pej(GlobalContext))
                                    {
                                        piv((short)0, GlobalContext);
                                        fzt.ovf = false;
                                    }
                                }
                            }
                            // eas: just switched on, or new alarms while on; a fresh value from
                            // pvv is then stored.
                            eas = ((dc == 2) | ((dc == 1) & eu));
                            if (eas)
                            {
                                fzt.ovk = f.Visuelemsalarm.pvv(GlobalContext);
                            }
                            if (eas | fzt.ovc)
                            {
                                bff.oqs = fzt.ovc;
                                bff.oqr = fzt.ovk;
                                bff.ioj = f.Visuelemsalarm.Ngq.ork;
                                wvr = (int)(bff.oql);
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                                fzt.ovc = bff.oqs;
                                if (!fzt.ovc)
                                {
                                    // The row count from the answer goes into j for pgy.
                                    j = __ConversionFunctions.DINT_TO_INT(bff.oql);
                                    // With pej, the view follows inserted rows: the first row, the
                                    // last row and the scrollbar value all move by the change in
                                    // oql. Example: oql going from 40 to 43 moves them by 3.
                                    if (pej(GlobalContext) & eu)
                                    {
                                        ev = __ConversionFunctions.DINT_TO_INT(bff.oql - wvr);
                                        piv((short)(otd.__getFirstVisibleRow(GlobalContext) + ev), GlobalContext);
                                        fzt.kaq = (short)(fzt.kaq + ev);
                                        scrollbar = otd.owt(GlobalContext);
                                        scrollbar.bab = (float)(__ConversionFunctions.REAL_TO_INT((float)scrollbar.bab) + ev);
                                    }
                                    otd.owy(j, pkm(GlobalContext), GlobalContext);
                                }
                            }
                            // Same trigger as above, extended by a scroll move (ovi) or the por
                            // reset.
                            eas = (((dc == 2) | ((dc == 1) & (((fzt.ovi != 0) | eu) | por))));
                            if (eas)
                            {
                                fzt.ovl = f.Visuelemsalarm.pvv(GlobalContext);
                            }
                            // The iow request receives the scroll state and returns updated ove,
                            // ovf and ovd.
                            if ((!(pik(GlobalContext))) | eas | fzt.ovd)
                            {
                                peh(GlobalContext);
                                bff.oqm = pik(GlobalContext);
                                bff.oqn = fzt.ove;
                                bff.oqo = fzt.ovf;
                                bff.oqp = fzt.ovi;
                                bff.oqq = otd.__getCountVisibleRowsForChecksum(GlobalContext);
                                bff.oqt = fzt.ovd;
                                bff.oqr = fzt.ovl;
                                bff.ioj = f.Visuelemsalarm.Ngq.iow;
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                                fzt.ovf = bff.oqo;
                                fzt.ove = bff.oqn;
                                fzt.ovd = bff.oqt;
                            }
                            if (pik(GlobalContext))
                            {
                                bff.ioj = f.Visuelemsalarm.Ngq.orm;
                                pft(GlobalContext).ElementCall((VisuGenerated.IVisualElementIEC)(Object)this, Visualisation, bff, GlobalContext);
                            }
                            if ((((object)bff.opw != f.Visuelembase.Constants2.NullObject) && (!(pik(GlobalContext)))))
                            {
                                j = ((Alarmtable.IAlarmDataBlockBase2)bff.opw).GetCountRows(GlobalContext);
                                if (j > 0)
                                {
                                    // The sorter is chosen as in pco: oza for the ory..orz group
                                    // at index id - 102, none for 201..210, and oxn otherwise.
                                    if (f.Visuelemsalarm.Ngq.ory <= fzt.oty && fzt.oty <= f.Visuelemsalarm.Ngq.orz)
                                    {
                                        di = oza[fzt.oty - 102];
                                    }
                                    else if ((201 <= fzt.oty) && (fzt.oty <= 210))
                                    {
                                    }
                                    else
                                    {
                                        di = oxn[(int)(fzt.oty)];
                                    }
                                    if (!(((object)di) == f.Visuelembase.Constants2.NullObject))
                                    {
                                        // The whole block, rows 0..j-1, is sorted every cycle with
                                        // the current direction fzt.otz.
                                        pbj((short)0, (short)(j - 1), di, GlobalContext);
                                    }
                                }
                            }
                            ey = juv(GlobalContext);
                        }
                        // j is the row count, the oql value, or -1.
                        pgy(j, GlobalContext);
                        if ((fzt.ktw.iqo != otd.owz(GlobalContext)))
                        {
                            pkr(GlobalContext);
                        }
                        // iri example: with a scrollbar 16 pixels thick and an element 30 high, 32
                        // > 30, so PaintContent draws only a frame.
                        iri = (((otd.oxb(GlobalContext)) | (otd.oxf(GlobalContext)))) & ((((2 * otu(GlobalContext)) > Position.Extra2) | ((2 * otu(GlobalContext)) > Position.Extra1)));
                        // kaq is recomputed after the sort and the scrollbar changes.
                        peh(GlobalContext);
                        if ((((object)bff.opw != f.Visuelembase.Constants2.NullObject) && (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))))
                        {
                            if ((gq = bff.opw as Peb) != null)
                            {
                                pgy(gq.pec(GlobalContext), GlobalContext);
                            }
                        }
                        // ey from juv tells pht whether the selected row is on screen.
                        pht(ey, GlobalContext);
                        pgx(GlobalContext);
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Selects a row on a mouse-down. The Y offset below the top (and below the
                    /// header) becomes a visible row via pkw. If that row is below the visible
                    /// count and a shown column accepts the X position, the row is selected and phz
                    /// receives its absolute index. The method returns false.
                    /// </summary>
                    public virtual bool pkj(long fck, cmpvisuhandler.VisuPoint jfj, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        jfj = (cmpvisuhandler.VisuPoint)jfj.__getDeepCopy(GlobalContext);
                        bool __vo = false;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        short m = (short)0;
                        if ((fck == f.Cmpvisuhandler.EventKind.MouseDown))
                        {
                            j = (short)(jfj.Y - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y);
                            if (iza(GlobalContext))
                            {
                                j = (short)(j - ott(GlobalContext));
                            }
                            // pkw uses the line counts in bff.oqu, so multi-line rows take more
                            // height.
                            k = pkw(j, ott(GlobalContext), GlobalContext);
                            if ((k < otd.__getCountVisibleRowsForChecksum(GlobalContext)))
                            {
                                l = otd.owz(GlobalContext);
                                for (; l <= iuh - 1; l++)
                                {
                                    if ((jbo(l, GlobalContext) & (jds(l, jfj.X, GlobalContext))))
                                    {
                                        if (!(((object)bff.opw == f.Visuelembase.Constants2.NullObject)))
                                        {
                                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                                            {
                                                // pgh runs once per matching column; with several
                                                // matches the same row is set again.
                                                pgh(k, GlobalContext);
                                                m = (short)(fzt.iqn + fzt.oud);
                                                phz(m, GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    public virtual void pkk(IGlobalContext GlobalContext)
                    {
                    }
                    
                    /// <summary>
                    /// Page size for the row scrollbar, pid by default. Near the end of a Peb block
                    /// it becomes the number of lines the visible rows use when that is below pid.
                    /// It is one less than that when the bottom row is incomplete, no row is
                    /// multi-line and the rows end exactly at the last row. Example: pid 5, first
                    /// row 95 of 100 and five single-line rows with an incomplete bottom row give
                    /// 4.
                    /// </summary>
                    public virtual short pkm(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short __vo = (short)0;
                        Peb j = null;
                        bool k = false;
                        short l = (short)0;
                        short m = (short)0;
                        short n = (short)0;
                        short o = (short)0;
                        bool p = false;
                        short q = (short)0;
                        short r = (short)0;
                        short s = (short)0;
                        __vo = pid(GlobalContext);
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            if ((j = (bff.opw as Peb)) != null)
                            {
                                if ((!(bff.oqu == f.Visuelembase.Constants2.NullObject)))
                                {
                                    r = otd.__getFirstVisibleRow(GlobalContext);
                                    s = otd.oxi(GlobalContext);
                                    q = j.pec(GlobalContext);
                                    k = r >= q - pid(GlobalContext);
                                    if (k)
                                    {
                                        p = false;
                                        l = (short)0;
                                        m = (short)-1;
                                        n = r;
                                        for (; n <= s; n++)
                                        {
                                            o = (short)1;
                                            m++;
                                            if (m < bff.oqv)
                                            {
                                                o = __ConversionFunctions.USINT_TO_INT(bff.oqu[(int)(m)]);
                                            }
                                            if (o > 1)
                                            {
                                                p = true;
                                            }
                                            l = (short)(l + o);
                                        }
                                        if (((otd.__getHasIncompleteRowAtBottom(GlobalContext)) & (!(p))))
                                        {
                                            if (q > 0 & (r + l == q))
                                            {
                                                __vo = (short)(l - 1);
                                            }
                                        }
                                        if (l < pid(GlobalContext))
                                        {
                                            __vo = l;
                                        }
                                    }
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Colour hook for column ixb given colour hxy; returns 0 here.
                    /// </summary>
                    public virtual long pkn(short ixb, long hxy, IGlobalContext GlobalContext)
                    {
                        long __vo = (long)0;
                        return __vo;
                    }
                    
                    public virtual Otx pko(IGlobalContext GlobalContext)
                    {
                        Otx __vo = null;
                        __vo = fzt;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Lays out the columns. It hides those before the first visible one, then
                    /// places each from owz onwards with iwn. Placement starts at izp when jal is
                    /// true and is limited to the width minus the right scrollbar strip. iwn
                    /// returns the next X position and sets the flag once the width is used up,
                    /// after which the remaining columns are hidden.
                    /// </summary>
                    public virtual void pkr(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        short j = (short)0;
                        short k = (short)0;
                        short l = (short)0;
                        bool m = false;
                        short n = (short)0;
                        if (jfx(GlobalContext))
                        {
                            k = (short)(System.Math.Min(otd.owz(GlobalContext), iuh) - 1);
                            if (k >= 0)
                            {
                                j = (short)0;
                                for (; j <= k; j++)
                                {
                                    jcj(j, false, GlobalContext);
                                }
                            }
                            if (jal(GlobalContext))
                            {
                                l = izp(GlobalContext);
                            }
                            n = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                            if (otd.oxf(GlobalContext))
                            {
                                n = (short)(n - otu(GlobalContext));
                            }
                            j = otd.owz(GlobalContext);
                            m = false;
                            while (j < iuh && !m)
                            {
                                // Each column is switched on before iwn places it, so the one that
                                // overflows stays on.
                                jcj(j, true, GlobalContext);
                                BoolWrapper pkq = new BoolWrapper(m);
                                short pko = iwn(j, Bounds, l, ott(GlobalContext), n, pkq, GlobalContext);
                                m = pkq.value;
                                l = pko;
                                j++;
                            }
                            if (m)
                            {
                                while (j < iuh)
                                {
                                    jcj(j, false, GlobalContext);
                                    j++;
                                }
                            }
                        }
                    }
                    
                    public virtual bool ivl(short ixb, bool jge, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates what a sort change affects (case 3). That is the area below the
                    /// first ott pixels without the scrollbar strips and the left strip, the header
                    /// cells of the new and the old sort column, and the left strip when jal is
                    /// true.
                    /// </summary>
                    public virtual void pks(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots h = new visuelembase.ChildSlots(GlobalContext);
                        cmpvisuhandler.VisuRectangle i = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        short j = (short)0;
                        h = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        if (otd.oxb(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y - otu(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y = h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y;
                        }
                        if (otd.oxf(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - otu(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X;
                        }
                        if (jal(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + izp(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X;
                        }
                        h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y + ott(GlobalContext));
                        h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].Y = h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].Y;
                        i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                        j = otd.owz(GlobalContext);
                        for (; j <= iuh - 1; j++)
                        {
                            if (jbo(j, GlobalContext))
                            {
                                if ((pku(j, GlobalContext) == fzt.oty) | (pku(j, GlobalContext) == fzt.ktw.oty))
                                {
                                    h = pip(j, GlobalContext);
                                    i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                                    Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                                }
                            }
                        }
                        if (jal(GlobalContext))
                        {
                            h = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + izp(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X;
                            i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                            Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                        }
                    }
                    
                    /// <summary>
                    /// HandleInput processes input only when this is true; false here.
                    /// </summary>
                    public virtual bool pkt(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool eao = false;
                        __vo = eao;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Copies the default font into rg and writes style and size of fqd, ORed
                    /// together and cut to 32 bits, into adw; nb is not written.
                    /// </summary>
                    public override bool GetTextProperties(VisuGenerated.IVisuStructFont rg, LongWrapper adw, LongWrapper nb, IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        ((visuelembase.FontSettings)((VisuGenerated.IVisuStructFont)rg)).__MOVE((visuelembase.FontSettings)fqd.Font, GlobalContext);
                        adw.value = (long)((uint)((long)((uint)(fqd.Style)) | (long)((uint)(fqd.Size)))) & (long)0xffffffff;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Column id of column ixb; 0 here. Ids select the content in pjr, the text key
                    /// in pdn and the sorter in Update.
                    /// </summary>
                    public virtual short pku(short ixb, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        return __vo;
                    }
                    
                    public virtual short pkw(short vg, short pvw, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        short j = (short)0;
                        bool k = false;
                        while (j < bff.oqv && !k)
                        {
                            if (vg > 0)
                            {
                                vg = (short)(vg - pvw * bff.oqu[(int)(j)]);
                                j++;
                            }
                            else
                            {
                                k = true;
                                j--;
                            }
                        }
                        if (k)
                        {
                            __vo = (short)(j);
                        }
                        else
                        {
                            __vo = (short)0;
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Region of the cell at visible row iom and absolute column ixb; null here.
                    /// </summary>
                    public virtual visuelembase.ChildSlots pkx(short iom, short ixb, IGlobalContext GlobalContext)
                    {
                        visuelembase.ChildSlots __vo = null;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates the column scrollbar's region, otd.owu().amh.
                    /// </summary>
                    public virtual void pky(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots h = new visuelembase.ChildSlots(GlobalContext);
                        cmpvisuhandler.VisuRectangle i = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        h = (visuelembase.ChildSlots)otd.owu(GlobalContext).amh.__getDeepCopy(GlobalContext);
                        i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                    }
                    
                    /// <summary>
                    /// Finishes the text measurement once and from then on keeps column widths
                    /// current with pcm. It passes the event to the scrollbars first. If they do
                    /// not take it and the point lies in the element, it tries a header click (izr)
                    /// and then a row click (pkj).
                    /// </summary>
                    public override bool HandleInput(VisuGenerated.IVisuStructEvent vk, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        cmpvisuhandler.VisuPoint j = new cmpvisuhandler.VisuPoint(GlobalContext);
                        cmpvisuhandler.VisuPoint k = new cmpvisuhandler.VisuPoint(GlobalContext);
                        visuelembase.ChildSlots h = new visuelembase.ChildSlots(GlobalContext);
                        if (((object)bff.mem != f.Visuelembase.Constants2.NullObject))
                        {
                            if (!(pad))
                            {
                                pad = bff.mem.FinishMeasureRepresentativeCharacters(ndj(GlobalContext), (VisuGenerated.IVisuStructEvent)((cmpvisuhandler.VisuEvent)vk), GlobalContext);
                            }
                            if (pad)
                            {
                                pcm(GlobalContext);
                            }
                        }
                        j = f.Visuelembase.GetEventPoint((cmpvisuhandler.VisuEvent)vk, GlobalContext);
                        if (((pkt(GlobalContext)) && (!(peg(GlobalContext)))))
                        {
                            if ((!(otd.HandleInput((cmpvisuhandler.VisuEvent)vk, Data, h, j, GlobalContext))))
                            {
                                k = Data.GlobalData.ChartMath.ResolveVisuHandle(j, GlobalContext);
                                h = Data.GlobalData.ChartMath.GetRegionOffset(Bounds, GlobalContext);
                                if ((f.Visuelembase.IsPointInRegion(j, h, GlobalContext) & jfx(GlobalContext)))
                                {
                                    k = Data.GlobalData.ChartMath.ResolveVisuHandle(j, GlobalContext);
                                    if (izr(((cmpvisuhandler.VisuEvent)vk).Source, k, GlobalContext))
                                    {
                                        __vo = true;
                                    }
                                    else
                                    {
                                        __vo = pkj(((cmpvisuhandler.VisuEvent)vk).Source, k, GlobalContext);
                                    }
                                }
                            }
                        }
                        return __vo;
                    }
                    
                    /// <summary>
                    /// True when columns are active (jfx) and the table has at least one row; adq
                    /// and ads require it.
                    /// </summary>
                    public virtual bool ShouldRedraw(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        __vo = jfx(GlobalContext) & (pef(GlobalContext) > 0);
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Draws the image of a column with id 0 when the row style bff.opz has a
                    /// non-empty oqf. The cell is deflated by 1 horizontally. Alignment 1 centres a
                    /// strip ott wide, and 2 puts it at the right edge. Example for 1: cell X
                    /// 10..110 and ott 20 give centre 60 and X 50..70. The flags combine TwoLong,
                    /// Mask4096 and bbd, plus FourLong when oqg is set.
                    /// </summary>
                    public virtual void pkz(short ixb, visuelembase.ChildSlots pdo, IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        long di = f.Visuelembase.Constants2.TwoLong | f.Visuelembase.Constants2.Mask4096;
                        visuelembase.ElementLayer pdp = new visuelembase.ElementLayer(GlobalContext);
                        visuelembase.ChildSlots gcq = new visuelembase.ChildSlots(GlobalContext);
                        short s = (short)0;
                        short t = (short)0;
                        if (((pku(ixb, GlobalContext)) == 0))
                        {
                            if (!(((object)bff.opz) == f.Visuelembase.Constants2.NullObject))
                            {
                                if (!bff.opz.oqf.Equals(""))
                                {
                                    gcq = (visuelembase.ChildSlots)pdo.__getDeepCopy(GlobalContext);
                                    f.Visuelembase.DeflateRegion(gcq, 1, 1, 0, 0, GlobalContext);
                                    if (jfo(ixb, GlobalContext) == 1)
                                    {
                                        s = (short)(gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + (gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X) / 2);
                                        t = System.Math.Max((short)(s - ott(GlobalContext) / 2), gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X);
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = t;
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = t;
                                        t = System.Math.Min((short)(s + ott(GlobalContext) / 2), gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X);
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = t;
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = t;
                                    }
                                    else if (jfo(ixb, GlobalContext) == 0)
                                    {
                                    }
                                    else if (jfo(ixb, GlobalContext) == 2)
                                    {
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = (short)(gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - ott(GlobalContext));
                                        gcq.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = gcq.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X;
                                    }
                                    else
                                    {
                                    }
                                    di = (long)((uint)(di | f.Visuelembase.Constants2.bbd)) & (long)0xffffffff;
                                    if (bff.opz.oqg)
                                    {
                                        di = (long)((uint)(di | f.Visuelembase.Constants2.FourLong)) & (long)0xffffffff;
                                    }
                                    Data.GlobalData.ChartMath.rx(new __IecString(Visualisation.GetNamespace(GlobalContext)), new __IecString(bff.opz.oqf), gcq, di, pdp, (long)0, bff.opz.oqh, Data, Data.PaintBuffer, GlobalContext);
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Places column ixb at X pvy and returns the next X; 0 here.
                    /// </summary>
                    public virtual short iwn(short ixb, visuelembase.ChildSlots pvx, short pvy, short pvw, short ixi, BoolWrapper pkq, IGlobalContext GlobalContext)
                    {
                        short __vo = (short)0;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Invalidates what a column-offset change affects (case 2): the full height of
                    /// Bounds without the right scrollbar strip and the left strip, then the column
                    /// scrollbar.
                    /// </summary>
                    public virtual void pla(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots h = new visuelembase.ChildSlots(GlobalContext);
                        cmpvisuhandler.VisuRectangle i = new cmpvisuhandler.VisuRectangle(GlobalContext);
                        h = (visuelembase.ChildSlots)Bounds.__getDeepCopy(GlobalContext);
                        if (otd.oxf(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X - otu(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = h.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X;
                        }
                        if (jal(GlobalContext))
                        {
                            h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = (short)(h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + izp(GlobalContext));
                            h.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = h.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X;
                        }
                        i = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(h, GlobalContext), GlobalContext);
                        Data.GlobalData.Canvas.Invalidate(i, GlobalContext);
                        pky(GlobalContext);
                    }
                    
                    /// <summary>
                    /// When true, pht calls SetAcknowledge(true) on every valid visible row; false
                    /// here.
                    /// </summary>
                    public virtual bool plb(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool fdm = false;
                        __vo = fdm;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Draws the row-number strip. For each valid visible row it draws a cell from
                    /// the left edge of Bounds + 1 to the left side of column 0's cell, one pixel
                    /// taller at the bottom, showing the absolute row number.
                    /// </summary>
                    public virtual void plh(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        visuelembase.ChildSlots h = null;
                        visuelembase.ChildSlots j = new visuelembase.ChildSlots(GlobalContext);
                        short k = (short)0;
                        short l = (short)0;
                        __IecString ph = new __IecString(10);
                        stringutils.CharBufferString pgr = new stringutils.CharBufferString(0, oxm, GlobalContext);
                        char[] pgs;
                        visuelembase.FrameColorSet pgt;
                        visuelembase.FilledColorScheme pdb;
                        visuelembase.ElementLook pfj;
                        short pca;
                        int[] ejk;
                        ejk = new int[] {161};
                        pgs = __ArrayCopy.__CREATE_24(ejk, GlobalContext);
                        pgt = new visuelembase.FrameColorSet(GlobalContext);
                        pdb = new visuelembase.FilledColorScheme(GlobalContext);
                        pfj = new visuelembase.ElementLook(GlobalContext);
                        pca = (short)160;
                        if (((object)bff.opw != f.Visuelembase.Constants2.NullObject))
                        {
                            if (((Alarmtable.IAlarmDataBlockBase2)bff.opw).HasAlarms(GlobalContext))
                            {
                                pgr.SetBuffer(pgs, __ConversionFunctions.INT_TO_UINT((short)(pca + 1)), oxm, GlobalContext);
                                k = (short)0;
                                l = otd.__getFirstVisibleRow(GlobalContext);
                                for (; l <= fzt.kaq; l++)
                                {
                                    if (bff.opw.IsValidIndex(k, otd.__getFirstVisibleRow(GlobalContext), GlobalContext))
                                    {
                                        h = pkx(k, (short)0, GlobalContext);
                                        j = (visuelembase.ChildSlots)h.__getDeepCopy(GlobalContext);
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerTopRight)].X = j.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X;
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].X = j.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X;
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X = (short)(Bounds.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X + 1);
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].X = j.Items[(int)(f.Visuelembase.Constants2.CornerTopLeft)].X;
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y = (short)(j.Items[(int)(f.Visuelembase.Constants2.CornerBottomLeft)].Y + 1);
                                        j.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y = (short)(j.Items[(int)(f.Visuelembase.Constants2.CornerBottomRight)].Y + 1);
                                        pgt = (visuelembase.FrameColorSet)gcj.owk(GlobalContext).__getDeepCopy(GlobalContext);
                                        // Mode 8 takes the row's fill colour for pgt.tw; modes 9
                                        // and 10 draw a filled frame instead of the default one.
                                        if ((isr == 8))
                                        {
                                            pdb = gcj.owo(pgt.tw, l, (((object)bff.opz != f.Visuelembase.Constants2.NullObject)), GlobalContext);
                                            pgt.tw = (long)((uint)(pdb.SecondaryColor));
                                        }
                                        if (((isr == 9) | (isr == 10)))
                                        {
                                            pdb = gcj.owo(pgt.tw, l, (((object)bff.opz != f.Visuelembase.Constants2.NullObject)), GlobalContext);
                                            Data.GlobalData.ChartMath.DrawElementFrame(j, (short)0, pfj, pdb, Data, Data.PaintBuffer, GlobalContext);
                                        }
                                        else
                                        {
                                            f.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(j, false, true, false, true, Data, pgt, false, GlobalContext);
                                        }
                                        // The number shown is l, the absolute row; the alignment
                                        // flag is 5.
                                        ph.__MOVE(__ConversionFunctions.INT_TO_STRING(l));
                                        pgr.FromString(ph.GetString(), GlobalContext);
                                        Data.GlobalData.ChartMath.DrawText(j, fqd.Font, pgr.chars, (oxm == 17), 5, Data, Data.PaintBuffer, GlobalContext);
                                        k++;
                                    }
                                }
                            }
                        }
                    }
                    
                    /// <summary>
                    /// Wrapping switch; false here. When true, line counts come from measurement,
                    /// and GetUpdateRects always repaints fully.
                    /// </summary>
                    public virtual bool pli(IGlobalContext GlobalContext)
                    {
                        bool __vo = false;
                        bool fdm = false;
                        __vo = fdm;
                        return __vo;
                    }
                    
                    /// <summary>
                    /// Calls ReplaceAlarmPlaceholdersConverted with a 29-character builder given as
                    /// both input and output, then returns false.
                    /// </summary>
                    public virtual bool ply(IGlobalContext GlobalContext)
                    {
                        __GlobalContext f = (__GlobalContext)(Object)GlobalContext;
                        bool __vo = false;
                        long plz = (long)0;
                        stringutils.CharBufferString pma = new stringutils.CharBufferString(0, 29, GlobalContext);
                        Pll pmv = null;
                        Plw pmw = null;
                        f.Alarmmanager.ReplaceAlarmPlaceholdersConverted(pma, pma, null, pma.chars, "r", 0, "", GlobalContext);
                        return __vo;
                    }
                }
            }
        }
    }
}
