/*
 * Implements a row-based visual element that fills a band of alternately coloured rows and places,
 * updates and draws one child visual element per cell. Construction runs arm, which calls __init
 * to reset every field. __getDeepCopy builds a fresh instance and then overwrites it through
 * __MOVE. Cell arrays come either straight from the fields nma and nmb or from the virtual
 * accessors nme and nog. Because nme, nog and nie return null or 0 here, the cell paths in cs,
 * nld, nlm, nlp and nnd only act when a derived class supplies those accessors. nld and nlm turn
 * an index into a local slot by subtracting an offset, and both row-painting methods step down
 * from nke's top in bands of height nkd.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using System;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    /// <summary>
    /// Row and cell element built on Nkc and the Nhd and Nhf interfaces. Its fields get their
    /// values in __init rather than from initialisers, so any new field must also be set there and
    /// copied in __MOVE.
    /// </summary>
    public class Njo : Nkc, Nhd, Nhf
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString njp;
        /// <summary>
        /// nlm copies this value into each cell's ipn.np when nlt is set.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString njq;
        /// <summary>
        /// nlm attaches this transform to a cell's ipp while that cell updates and detaches it
        /// afterwards. __MOVE deep-copies it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform njr;
        public int njs;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString njt;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nju;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString njv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nls;
        /// <summary>
        /// nhj returns this value, and __init sets it to 20.
        /// </summary>
        public short bye;
        /// <summary>
        /// Switches on text handling: nld draws each cell's caption only when this is true, and nlm
        /// copies njq into the cell.
        /// </summary>
        public bool nlt;
        /// <summary>
        /// nld reads three members of this object. bbw adds the FourLong flag, niu == 1 selects the
        /// narrowed, centred text area, and bbx is passed on to ry.
        /// </summary>
        public Nit nlu;
        public bool nlv;
        public bool nlw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv nlx;
        /// <summary>
        /// nhu returns this value.
        /// </summary>
        public short nly;
        public short nlz;
        /// <summary>
        /// Cell elements, paired with the count nmb. ContainsPoint, SetClientData, Initialize and
        /// nih read this pair directly rather than calling nme and nog.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Inv[] nma;
        public short nmb;
        /// <summary>
        /// nnm falls back to this array when nie yields no record with mtq set.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable[] nmc;
        public short nmd;
        /// <summary>
        /// The base constructor runs first, then arm runs __init again, so every new instance
        /// starts from the defaults assigned there.
        /// </summary>
        public Njo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        : 
        base(GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            // arm ignores both flags and only calls __init.
            arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Calls base.__init before assigning this class's defaults, so base state is reset as
        /// well. The arrays start null with zero counts, so SetClientData and Initialize skip their
        /// cell loops on a fresh instance.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            njp = new __IecString(2, "");
            njq = new __IecString(2, "");
            njr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
            njs = -1;
            njt = new __IecString(1, "");
            // nju and njv both start with the text %s.
            nju = new __IecString(2, "%s");
            njv = new __IecString(2, "%s");
            nls = new __IecString();
            bye = 20;
            nlt = false;
            nlu = new Nit(GlobalContext);
            nlv = false;
            nlw = false;
            nlx = new Inv(GlobalContext);
            nly = 0;
            nlz = 0;
            nma = null;
            nmb = 0;
            nmc = null;
            nmd = 0;
        }
        
        /// <summary>
        /// Creates a fully initialised instance first, so every reference field exists before
        /// __MOVE overwrites it with this object's state.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            Njo CSI_Result = new Njo(GlobalContext);
            CSI_Result.__MOVE(this, GlobalContext);
            return CSI_Result;
        }
        
        /// <summary>
        /// Copies base and own state from obj, which must be an Njo or the cast throws. Nested
        /// objects are duplicated through __getDeepCopy, and __IecString fields are moved into the
        /// target's existing instances. The arrays nma and nmc are assigned by reference, so the
        /// source and the copy share the same cell elements and cell data.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Njo CSI_Source = (Njo)obj;
            nkd = CSI_Source.nkd;
            nke = (ChildSlots)CSI_Source.nke.__getDeepCopy(GlobalContext);
            nkf = CSI_Source.nkf;
            nkg = CSI_Source.nkg;
            lil = CSI_Source.lil;
            mgf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)CSI_Source.mgf.__getDeepCopy(GlobalContext);
            nkh = (Kif)CSI_Source.nkh.__getDeepCopy(GlobalContext);
            nki = (ElementTransform)CSI_Source.nki.__getDeepCopy(GlobalContext);
            amm = CSI_Source.amm;
            ami = CSI_Source.ami;
            amk = CSI_Source.amk;
            nkj = (ElementLook)CSI_Source.nkj.__getDeepCopy(GlobalContext);
            nkk = (TextStyle)CSI_Source.nkk.__getDeepCopy(GlobalContext);
            kil = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)CSI_Source.kil.__getDeepCopy(GlobalContext);
            mjg = CSI_Source.mjg;
            moo = CSI_Source.moo;
            nkl = CSI_Source.nkl;
            nkm = CSI_Source.nkm;
            nkn = CSI_Source.nkn;
            nko = CSI_Source.nko;
            nkp = CSI_Source.nkp;
            nkq = CSI_Source.nkq;
            nkr = CSI_Source.nkr;
            nks = CSI_Source.nks;
            nkt = (TextStyle)CSI_Source.nkt.__getDeepCopy(GlobalContext);
            mjm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)CSI_Source.mjm.__getDeepCopy(GlobalContext);
            nku = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)CSI_Source.nku.__getDeepCopy(GlobalContext);
            nkv = (ChildSlots)CSI_Source.nkv.__getDeepCopy(GlobalContext);
            nla = CSI_Source.nla;
            // These __MOVE calls need the target to already hold __IecString instances, which the
            // constructor ensures through __init.
            njp.__MOVE(CSI_Source.njp);
            njq.__MOVE(CSI_Source.njq);
            njr = (ElementTransform)CSI_Source.njr.__getDeepCopy(GlobalContext);
            njs = CSI_Source.njs;
            njt.__MOVE(CSI_Source.njt);
            nju.__MOVE(CSI_Source.nju);
            njv.__MOVE(CSI_Source.njv);
            nls.__MOVE(CSI_Source.nls);
            bye = CSI_Source.bye;
            nlt = CSI_Source.nlt;
            nlu = (Nit)CSI_Source.nlu.__getDeepCopy(GlobalContext);
            nlv = CSI_Source.nlv;
            nlw = CSI_Source.nlw;
            nlx = (Inv)CSI_Source.nlx.__getDeepCopy(GlobalContext);
            nly = CSI_Source.nly;
            nlz = CSI_Source.nlz;
            nma = CSI_Source.nma;
            nmb = CSI_Source.nmb;
            nmc = CSI_Source.nmc;
            nmd = CSI_Source.nmd;
        }
        
        /// <summary>
        /// Ignores dmb and baj, resets all state through __init and always returns false.
        /// </summary>
        public override bool arm(bool dmb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Builds a checksum for cell mhb. The checksum of the cell's ipt is added first when ipt
        /// exists, then the cell's own checksum, both through VisuFctAddChecksum. An index outside
        /// 0..nog-1 yields 0.
        /// </summary>
        override public long cs(short mhb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            long checksum = 0;
            Inv[] visualelements;
            DateTimeVariable item;
            visualelements = nme(GlobalContext);
            // The bound test uses & rather than &&, so nog is called even when mhb is negative.
            // With nog returning 0 in this class, the block never runs.
            if (0 <= mhb & mhb < nog(GlobalContext))
            {
                if (visualelements != CSI_GlobalContext.Visuelembase.Constants2.NullObject && visualelements[mhb].ipt != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
                {
                    // Masking with 4294967295 keeps the low 32 bits after each step. For example,
                    // 0x100000005 becomes 5.
                    checksum = CSI_GlobalContext.Visuelembase.VisuFctAddChecksum(checksum, visualelements[mhb].ipt.cs(GlobalContext), GlobalContext) & 4294967295;
                }
                checksum = CSI_GlobalContext.Visuelembase.VisuFctAddChecksum(checksum, visualelements[mhb].cs(GlobalContext), GlobalContext) & 4294967295;
            }
            return checksum;
        }
        
        /// <summary>
        /// Asks cell mhb of nma whether it contains the point, testing mhb only against nmb. The
        /// point is deep-copied first, so the cell cannot change the caller's VisuPoint.
        /// </summary>
        public virtual bool ContainsPoint(short mhb, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            sz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
            bool CSI_ReturnValue = false;
            Inv[] visualelements;
            short visualelementscount;
            visualelements = nma;
            visualelementscount = nmb;
            if (mhb < visualelementscount)
            {
                CSI_ReturnValue = visualelements[mhb].ContainsPoint(sz, GlobalContext);
            }
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Returns null in this class. Callers either compare against NullObject or rely on the nog
        /// range check before indexing.
        /// </summary>
        public virtual Inv[] nme(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Inv[] CSI_ReturnValue = null;
            Inv[] result = null;
            CSI_ReturnValue = result;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Returns the surrounding rectangle of cell mhb. When mhb lies outside 0..nog-1, it
        /// returns the freshly constructed VisuRectangle instead.
        /// </summary>
        public override VisuRectangle nlp(short mhb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuRectangle output = new VisuRectangle(GlobalContext);
            Inv[] visualelements;
            visualelements = nme(GlobalContext);
            if (0 <= mhb & mhb < nog(GlobalContext))
            {
                output = (VisuRectangle)visualelements[mhb].GetSurroundingRect(GlobalContext);
            }
            return output;
        }
        
        public virtual bool nmp(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmq(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmr(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Ignores baj and returns false.
        /// </summary>
        public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        public virtual bool nms(short nin, Inv mwh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Computes bounds from the stored nma and nmb pair through nnw. nii does the same using
        /// nme and nog.
        /// </summary>
        public override VisuRectangle nih(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuRectangle CSI_ReturnValue = new VisuRectangle(GlobalContext);
            CSI_ReturnValue = nnw(nma, nmb, GlobalContext);
            return CSI_ReturnValue;
        }
        
        public virtual bool nmt(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmu(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Turns nke into a rectangle and shifts both X edges left by mjm.vf, leaving Y unchanged.
        /// For example, X 100..300 with vf 20 becomes 80..280.
        /// </summary>
        public virtual VisuRectangle nig(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            rect = CSI_GlobalContext.Visuelembase.RegionToRect(nke, GlobalContext);
            rect.TopLeft.X = (short)(rect.TopLeft.X - mjm.vf);
            rect.BottomRight.X = (short)(rect.BottomRight.X - mjm.vf);
            return rect;
        }
        
        /// <summary>
        /// Sets mtq on the record returned by nie, if there is one. Once mtq is set, nnm returns
        /// the record's mtt and SetClientData visits its mtr. Returns false in every case.
        /// </summary>
        public virtual bool nif(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool output = false;
            Mtp data;
            data = nie(GlobalContext);
            if (data != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                data.mtq = true;
            }
            return output;
        }
        
        public virtual bool nmv(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmw(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmx(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Empty override, so calling alb on this element has no effect at this level.
        /// </summary>
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual bool nmy(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nmz(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Forwards qo in a fixed order and returns false. The base runs first, then every cell in
        /// nma. Last comes each of the first mts entries of mtr, but only when nie yields a record
        /// with mtq set and a non-null mtr.
        /// </summary>
        public override bool SetClientData(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool CSI_ReturnValue = false;
            short index;
            Mtp data;
            base.SetClientData(qo, GlobalContext);
            if (nma != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                index = 0;
                // The condition !(index > nmb - 1) is the same as index < nmb. With nmb = 3 it
                // visits 0, 1 and 2; with nmb = 0 it visits none.
                while (!(index > nmb - 1))
                {
                    nma[index].SetClientData(qo, GlobalContext);
                    index = (short)(index + 1);
                }
            }
            data = nie(GlobalContext);
            if (data != CSI_GlobalContext.Visuelembase.Constants2.NullObject && data.mtq && data.mtr != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                index = 0;
                while (!(index > data.mts - 1))
                {
                    data.mtr[index].SetClientData(qo, GlobalContext);
                    index = (short)(index + 1);
                }
            }
            return CSI_ReturnValue;
        }
        
        public virtual object nna(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object output = null;
            object result = null;
            Mtp data;
            output = result;
            return output;
        }
        
        public virtual bool nnb(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nnc(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public override short nhj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short CSI_ReturnValue = 0;
            CSI_ReturnValue = bye;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Returns the isg value of cell mhb cut to 32 bits, or 0 when mhb is outside 0..nog-1.
        /// </summary>
        public virtual long nnd(short mhb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long CSI_ReturnValue = 0;
            Inv[] visualelements;
            visualelements = nme(GlobalContext);
            if (0 <= mhb & mhb < nog(GlobalContext))
            {
                CSI_ReturnValue = visualelements[mhb].isg(GlobalContext) & 4294967295;
            }
            return CSI_ReturnValue;
        }
        
        public virtual bool nne(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            bool result = false;
            CSI_ReturnValue = result;
            return CSI_ReturnValue;
        }
        
        public virtual bool nnf(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nng(Mtp nhe, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        public virtual bool nnh(short nin, DateTimeVariable nom, Inv mwh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        public virtual bool nni(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Fills row bands the same way as Paint, but without Paint's final nle call for nkh. When
        /// nkm is set the base draws instead. Otherwise, if amk is set, it fills nmb bands of
        /// height nkd inside nke. Returns false.
        /// </summary>
        public override bool nhw(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool output = false;
            short row;
            ElementLook lineAttributes = new ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ChildSlots rowArea = new ChildSlots(GlobalContext);
            if (nkm)
            {
                base.nhw(nb, GlobalContext);
            }
            else
            {
                if (amk)
                {
                    // Works on a deep copy, so the repeated Y edits below never change nke itself.
                    rowArea = (ChildSlots)nke.__getDeepCopy(GlobalContext);
                    // With nkf set, the first band of height nkd is skipped. For example, top 10
                    // with nkd 20 makes row 1 start at 30.
                    if (nkf)
                    {
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                    }
                    // Rows count from 1, so row 1 is odd and takes nkp as its secondary colour,
                    // row 2 takes nkq, and so on.
                    row = 1;
                    while (!(row > nmb))
                    {
                        // Each row spans from its top to top + nkd, clamped so it never passes the
                        // bottom-left Y of nke.ahu. For example, top 50, nkd 20 and limit 60 give
                        // a final row 10 high.
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                        if (rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y > nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y)
                        {
                            rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
                            rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
                        }
                        // When nks is false, the fill attributes keep their constructor defaults
                        // for every row.
                        if (nks)
                        {
                            if (row % 2 == 0)
                            {
                                fillAttributes.SecondaryColor = nkq & 4294967295;
                            }
                            else
                            {
                                fillAttributes.SecondaryColor = nkp & 4294967295;
                            }
                            fillAttributes.PrimaryColor = nkr & 4294967295;
                        }
                        this.ami.GlobalData.ChartMath.qj(rowArea, 0, lineAttributes, fillAttributes, true, this.ami, this.ami.PaintBuffer, GlobalContext);
                        // Moving both top corners down by nkd after drawing makes the next row
                        // start where this one ended.
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = (short)(rowArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                        row = (short)(row + 1);
                    }
                }
            }
            return output;
        }
        
        public virtual bool nnl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool conversionFunctionResult = false;
            Mtp data;
            short count;
            short index;
            return conversionFunctionResult;
        }
        
        public override short nhu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short CSI_ReturnValue = 0;
            CSI_ReturnValue = nly;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Returns null in this class, so nif, nnm and SetClientData all take their no-record path.
        /// </summary>
        public virtual Mtp nie(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Mtp CSI_ReturnValue = null;
            Mtp result = null;
            CSI_ReturnValue = result;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Chooses the cell data source. It returns the record's mtt when nie yields a record with
        /// mtq set, and the field nmc otherwise.
        /// </summary>
        public virtual DateTimeVariable[] nnm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            DateTimeVariable[] CSI_ReturnValue = null;
            DateTimeVariable[] output = null;
            Mtp data;
            data = nie(GlobalContext);
            if (data != CSI_GlobalContext.Visuelembase.Constants2.NullObject && data.mtq)
            {
                output = data.mtt;
            }
            else
            {
                output = nmc;
            }
            CSI_ReturnValue = output;
            return CSI_ReturnValue;
        }
        
        public virtual bool nnn(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Draws cell nin - ngj, which must have a non-null ipt. The cell itself is drawn through
        /// nle between isp(true) and isp(false). When nlt is set, ipt.alb formats the caption,
        /// which is then converted from a wide to a narrow string and drawn with ry inside a copy
        /// of the cell's amh region. Returns false.
        /// </summary>
        public override bool nld(short nin, short ngj, long wa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool output = false;
            short index;
            // flags starts at Constants2.TwoLong. Below, it can gain FourLong and one of Mask4096
            // or Mask8192, with each OR masked to 32 bits.
            long flags = CSI_GlobalContext.Visuelembase.Constants2.TwoLong;
            ElementLayer textStyle = new ElementLayer(GlobalContext);
            ChildSlots textArea = new ChildSlots(GlobalContext);
            short center;
            short edge;
            char[] buffer = null;
            long bufferSize = 0;
            ElementTexts text = new ElementTexts(GlobalContext);
            __IecString defaultFormat = new __IecString(2, "%s");
            __IecString format = new __IecString(2, "%s");
            __IecString converted = new __IecString(255);
            __IecString wideText = null;
            Inv[] visualelements;
            visualelements = nme(GlobalContext);
            // Subtracting ngj maps an index onto a local slot. For example, nin 7 and ngj 5
            // address cell 2.
            index = (short)(nin - ngj);
            // Buffer, size, text offset and the FourLong flag are set only when nlt is set.
            // Otherwise buffer stays null and bufferSize stays 0.
            if (nlt)
            {
                buffer = CSI_GlobalContext.Visuelembase.Commands.SourceBuffer;
                bufferSize = CSI_GlobalContext.Visuelembase.Constants2.DefaultTimeout & 4294967295;
                textStyle.Offset = 5;
                if (nlu.bbw)
                {
                    flags = (flags | CSI_GlobalContext.Visuelembase.Constants2.FourLong) & 4294967295;
                }
            }
            if (index < nog(GlobalContext) & visualelements != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                if (visualelements[index].ipt != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
                {
                    // The isp calls bracket nle, so the cell is drawn while in the isp(true) state
                    // and is left in the isp(false) state.
                    visualelements[index].isp(true, GlobalContext);
                    nle(visualelements[index], wa, GlobalContext);
                    visualelements[index].isp(false, GlobalContext);
                    if (nlt)
                    {
                        textArea = (ChildSlots)visualelements[index].amh.__getDeepCopy(GlobalContext);
                        // Positions the text in a copy of amh shrunk through DeflateRegion(1, 1,
                        // 0, 0), so the cell's own region is left unchanged.
                        CSI_GlobalContext.Visuelembase.DeflateRegion(textArea, 1, 1, 0, 0, GlobalContext);
                        if (nlu.niu == 1)
                        {
                            // Narrows the text area to width nkd around its horizontal centre,
                            // clamped to the area's edges. With left 100 and right 300, nkd 40
                            // gives 180..220, while nkd 400 keeps 100..300.
                            center = (short)(textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X + (textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].X - textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X) / 2);
                            edge = (short)System.Math.Max((System.Int32)(center - nkd / 2), (System.Int32)textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
                            textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X = edge;
                            textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].X = edge;
                            edge = (short)System.Math.Min((System.Int32)(center + nkd / 2), (System.Int32)textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].X);
                            textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].X = edge;
                            textArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomRight].X = edge;
                            flags = (flags | CSI_GlobalContext.Visuelembase.Constants2.Mask4096) & 4294967295;
                        }
                        else
                        {
                            flags = (flags | CSI_GlobalContext.Visuelembase.Constants2.Mask8192) & 4294967295;
                        }
                        // The caption starts as the local format %s. Text, buffer and size are
                        // handed to ipt through ev, ew and ex, and alb's results are read back
                        // from those same fields.
                        text.Caption = format.value;
                        visualelements[index].ipt.ev = text;
                        visualelements[index].ipt.ew = buffer;
                        visualelements[index].ipt.ex = bufferSize;
                        visualelements[index].ipt.alb(GlobalContext);
                        buffer = visualelements[index].ipt.ew;
                        bufferSize = visualelements[index].ipt.ex;
                        text = (ElementTexts)visualelements[index].ipt.ev.__getDeepCopy(GlobalContext);
                        buffer = visualelements[index].ipt.ew;
                        bufferSize = visualelements[index].ipt.ex;
                        // The caption returned after alb is wrapped as a wide string and converted
                        // through WSTRING_TO_STRING before drawing.
                        wideText = new __IecString(text.Caption);
                        converted.__MOVE(__ConversionFunctions.WSTRING_TO_STRING(wideText));
                        text.Caption = converted.value;
                        // ry receives amm's namespace, the converted caption, the text area, the
                        // accumulated flags, textStyle with Offset 5 and nlu.bbx.
                        this.ami.GlobalData.ChartMath.ry(new __IecString(amm.GetNamespace(GlobalContext)), new __IecString(text.Caption), textArea, flags, textStyle, 0, nlu.bbx, true, this.ami, this.ami.PaintBuffer, GlobalContext);
                    }
                }
            }
            return output;
        }
        
        public virtual Nmg nnt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Nmg CSI_ReturnValue = null;
            Nmg result = null;
            CSI_ReturnValue = result;
            return CSI_ReturnValue;
        }
        
        public virtual bool nnu(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Builds a bounds rectangle. A copy of nke is passed to Br with -mjm.vf and 0, then to
        /// ChartMath.re, and the result is converted with RegionToRect. The rectangle is inflated,
        /// intersected with clipRect when rt returned true, and returned as a deep copy.
        /// </summary>
        public virtual VisuRectangle nnw(Inv[] mhh, short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            VisuRectangle bounds = new VisuRectangle(GlobalContext);
            ChildSlots localArea = new ChildSlots(GlobalContext);
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            VisuRectangle clipRect = new VisuRectangle(GlobalContext);
            bool hasClip = false;
            // The bool returned by rt alone decides whether clipRect is intersected further down.
            if (this.ami.GlobalData.ChartMath.rt(clipRect, GlobalContext))
            {
                hasClip = true;
            }
            localArea = (ChildSlots)nke.__getDeepCopy(GlobalContext);
            CSI_GlobalContext.Visuelembase.Br(localArea, (short)(-mjm.vf), 0, GlobalContext);
            rect = CSI_GlobalContext.Visuelembase.RegionToRect(this.ami.GlobalData.ChartMath.re(localArea, GlobalContext), GlobalContext);
            // mhh[0] is only read inside this branch, so a null array or a zero count falls back
            // to inflating by 1.
            if (mhh != CSI_GlobalContext.Visuelembase.Constants2.NullObject & mhi > 0)
            {
                CSI_GlobalContext.Visuelembase.InflateRect(rect, mhh[0].geg.vi, GlobalContext);
            }
            else
            {
                CSI_GlobalContext.Visuelembase.InflateRect(rect, 1, GlobalContext);
            }
            if (hasClip)
            {
                rect = CSI_GlobalContext.Visuelembase.IntersectRects(rect, clipRect, GlobalContext);
            }
            bounds = (VisuRectangle)rect.__getDeepCopy(GlobalContext);
            return bounds;
        }
        
        public virtual bool nnx(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nny(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Runs base.Initialize with every argument, then calls Initialize(adv) on each of the
        /// first nmb entries of nma. Returns false.
        /// </summary>
        public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, long nfl, long nfm, long nfn, long nfo, bool nfp, bool nfq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool CSI_ReturnValue = false;
            short index;
            base.Initialize(adv, nfl, nfm, nfn, nfo, nfp, nfq, GlobalContext);
            if (nma != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                index = 0;
                while (!(index > nmb - 1))
                {
                    nma[index].Initialize(adv, GlobalContext);
                    index = (short)(index + 1);
                }
            }
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// When nkm is set, only base.Paint runs. Otherwise, if amk is set, it fills the same row
        /// bands as nhw and, when nkf is set, then draws nkh through nle with nb. Returns false.
        /// </summary>
        public override bool Paint(long nb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            bool CSI_ReturnValue = false;
            short row;
            ElementLook lineAttributes = new ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillAttributes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            ChildSlots localArea = new ChildSlots(GlobalContext);
            if (nkm)
            {
                base.Paint(nb, GlobalContext);
            }
            else
            {
                if (amk)
                {
                    // A deep copy is used so that advancing row by row never changes nke.
                    localArea = (ChildSlots)nke.__getDeepCopy(GlobalContext);
                    if (nkf)
                    {
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                    }
                    row = 1;
                    while (!(row > nmb))
                    {
                        // Same clamp as in nhw. Top 50, nkd 20 and a bottom limit of 60 give a
                        // final row 10 high.
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                        if (localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y > nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y)
                        {
                            localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y = nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
                            localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomRight].Y = nke.ahu[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y;
                        }
                        if (nks)
                        {
                            if (row % 2 == 0)
                            {
                                fillAttributes.SecondaryColor = nkq & 4294967295;
                            }
                            else
                            {
                                fillAttributes.SecondaryColor = nkp & 4294967295;
                            }
                            fillAttributes.PrimaryColor = nkr & 4294967295;
                        }
                        this.ami.GlobalData.ChartMath.qj(localArea, 0, lineAttributes, fillAttributes, true, this.ami, this.ami.PaintBuffer, GlobalContext);
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y + nkd);
                        localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y = (short)(localArea.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].Y + nkd);
                        row = (short)(row + 1);
                    }
                    // nkh is drawn only after every row band has been filled.
                    if (nkf)
                    {
                        nle(nkh, nb, GlobalContext);
                    }
                }
            }
            return CSI_ReturnValue;
        }
        
        public override VisuRectangle nii(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuRectangle rect = new VisuRectangle(GlobalContext);
            rect = nnw(nme(GlobalContext), nog(GlobalContext), GlobalContext);
            return rect;
        }
        
        /// <summary>
        /// Prepares cell nin - ngj for display. It copies jsv's geometry into the cell's amg and
        /// attaches njr as ipp. It fills the cell through nms or nnh depending on nne, sets ipn.np
        /// from njq when nlt is set, then runs Update. Needs amk set and a non-null nme; returns
        /// false.
        /// </summary>
        public override bool nlm(ChildSlots jsv, short nin, short ngj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext CSI_GlobalContext = (__GlobalContext)GlobalContext;
            // jsv is deep-copied, so the caller's slots are not changed.
            jsv = (ChildSlots)jsv.__getDeepCopy(GlobalContext);
            bool output = false;
            short index;
            DualElement savedValue;
            bool preventButtonClick;
            Inv[] visualelements;
            DateTimeVariable[] cellData;
            visualelements = nme(GlobalContext);
            cellData = nnm(GlobalContext);
            if (amk & visualelements != CSI_GlobalContext.Visuelembase.Constants2.NullObject)
            {
                index = (short)(nin - ngj);
                if (index < nog(GlobalContext))
                {
                    visualelements[index].amg.X = jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X;
                    visualelements[index].amg.Y = jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y;
                    // uc and ud get the horizontal and vertical spans of jsv. For example, corners
                    // TL (10,20), TR (110,20) and BL (10,45) give uc 100 and ud 25.
                    visualelements[index].amg.uc = (short)(jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopRight].X - jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].X);
                    visualelements[index].amg.ud = (short)(jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerBottomLeft].Y - jsv.Items[CSI_GlobalContext.Visuelembase.Constants2.CornerTopLeft].Y);
                    visualelements[index].ipp = njr;
                    preventButtonClick = nof(nin, GlobalContext);
                    if (nne(GlobalContext))
                    {
                        Inv element = visualelements[index];
                        nms(nin, element, GlobalContext);
                    }
                    else
                    {
                        Inv element = visualelements[index];
                        // cellData comes from nnm, so it is either the record's mtt or nmc. nnh
                        // receives the entry at the same local index as the cell.
                        nnh(nin, cellData[index], element, GlobalContext);
                    }
                    if (nlt)
                    {
                        visualelements[index].ipn.np = njq.value;
                    }
                    visualelements[index].Update(GlobalContext);
                    // When irm.ue is set, Update runs a second time with ipy null and irm.ue
                    // cleared. Both are then restored, so the cell ends with its original ipy and
                    // ue.
                    if (visualelements[index].irm.ue)
                    {
                        savedValue = visualelements[index].ipy;
                        visualelements[index].ipy = null;
                        visualelements[index].irm.ue = false;
                        visualelements[index].Update(GlobalContext);
                        visualelements[index].ipy = savedValue;
                        visualelements[index].irm.ue = true;
                    }
                    // Detaching njr here keeps the shared transform from staying on the cell after
                    // this call.
                    visualelements[index].ipp = null;
                }
            }
            return output;
        }
        
        /// <summary>
        /// Only forwards to base.SetVisible and returns false.
        /// </summary>
        public override bool SetVisible(bool baq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool output = false;
            Inv[] visualelements;
            short visualelementscount;
            short index;
            base.SetVisible(baq, GlobalContext);
            return output;
        }
        
        public virtual bool nod(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool noe(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nof(short nin, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            return CSI_ReturnValue;
        }
        
        /// <summary>
        /// Returns 0 in this class, so every 0..nog-1 range check here fails unless a derived class
        /// overrides nog.
        /// </summary>
        public virtual short nog(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short CSI_ReturnValue = 0;
            short output = 0;
            CSI_ReturnValue = output;
            return CSI_ReturnValue;
        }
        
        public virtual bool noh(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool noi(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool noj(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nok(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Mtp data;
            short index;
            return CSI_ReturnValue;
        }
        
        public virtual bool nol(short mhi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool CSI_ReturnValue = false;
            Nmg item;
            short index;
            return CSI_ReturnValue;
        }
    }
}
