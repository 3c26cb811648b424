/*
 * Draws a text element. PaintContent turns Position into a rectangle and picks the text from kch,
 * kci or kcj according to the binding from kco. It then builds text flags with kcm, chooses a text
 * namespace and passes everything to ChartMath's ry. The virtual methods kco, kcn, kcs, jgc, kcu
 * and jtr return false, 0 or a default binding here, and a subclass can override them to change
 * these choices. Activate, which the constructor calls, resets the four strings through __init.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols {
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;

    public class Kcg: visuelembase.PositionedVisualElement {
        public __Predefined.__IecString izm;
        public __Predefined.__IecString kch;
        public __Predefined.__IecString kci;
        public __Predefined.__IecString kcj;
        public Kcg(IGlobalContext GlobalContext): base(GlobalContext) {
            Activate(false, false, GlobalContext);
        }
        /// <summary>
        /// base.__init runs first, so the inherited fields are set before the four strings are
        /// allocated empty.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            izm = new __Predefined.__IecString();
            kch = new __Predefined.__IecString();
            kci = new __Predefined.__IecString();
            kcj = new __Predefined.__IecString();
        }
        public override object __getDeepCopy(IGlobalContext GlobalContext) {
            Kcg copy = new Kcg(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        /// <summary>
        /// Data, Visualisation and Owner are copied as references and stay shared with the source;
        /// Position and Bounds are deep copies, and the four strings receive copies of the source
        /// text in their own instances.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext) {
            Kcg orig = (Kcg)obj;
            Data = orig.Data;
            StaticStateSet = orig.StaticStateSet;
            IsEnabled = orig.IsEnabled;
            LineWidth = orig.LineWidth;
            Visualisation = orig.Visualisation;
            LastIndex = orig.LastIndex;
            Owner = orig.Owner;
            Position = (visuelembase.ShapePoint)(orig.Position.__getDeepCopy(GlobalContext));
            Bounds = (visuelembase.ChildSlots)(orig.Bounds.__getDeepCopy(GlobalContext));
            izm.__MOVE((__Predefined.__IecString)(orig.izm));
            kch.__MOVE((__Predefined.__IecString)(orig.kch));
            kci.__MOVE((__Predefined.__IecString)(orig.kci));
            kcj.__MOVE((__Predefined.__IecString)(orig.kcj));
        }
        /// <summary>
        /// Ignores both flags; each call reinitialises the element through __init and returns
        /// false.
        /// </summary>
        public override bool Activate(bool cyt, bool baj, IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
        public virtual bool arn(bool baj, IGlobalContext GlobalContext) {
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
        public override bool PaintContent(long nb, IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool __functionValue;
            __functionValue = false;
            visuelembase.VisualElement renderer = default(visuelembase.VisualElement);
            visuelembase.ChildSlots bounds = new visuelembase.ChildSlots(GlobalContext);
            visuelembase.RenderTarget client = default(visuelembase.RenderTarget);
            visuelembase.ElementLayer textFormat = new visuelembase.ElementLayer(GlobalContext);
            long textFlags = (long)0;
            __Predefined.__IecString textNamespace = default(__Predefined.__IecString);
            client = Data.PaintBuffer;
            // bounds receives the inclusive rectangle for Position before it is passed to ry.
            jfb(Position, bounds, GlobalContext);
            renderer = Data.GlobalData.ChartMath;
            textFormat.Layer = (short)1;
            textFormat.Offset = (long)0;
            // izm keeps its previous text when kco yields no binding; otherwise the bound value
            // selects kch for true and kci for false.
            if (!((object)kco(GlobalContext) == __globalContext.Visuelembase.Constants2.NullObject)) {
                if (kco(GlobalContext).GetValue(GlobalContext)) {
                    izm.__MOVE((__Predefined.__IecString)(kch));
                } else {
                    izm.__MOVE((__Predefined.__IecString)(kci));
                }
                // kcj overrides that choice only when kcs is 0, kcn is true and eba reports kcj as
                // non-empty; kcn returns false in this class, so kcj wins only in an override.
                if (((kcs(GlobalContext) == (short)0)  & kcn(GlobalContext)) ) {
                    if (__globalContext.Stringutils.eba(kcj.value, GlobalContext) > 0) {
                        izm.__MOVE((__Predefined.__IecString)(kcj));
                    }
                }
            }
            // kcu's value is combined with FourLong by kcm and cut to 32 bits.
            textFlags = (long)(kcm(kcu(GlobalContext), GlobalContext) & (long)4294967295L /*UDINT_2_ULINT_STDOP*/);
            // The namespace defaults to Jic.jif and is replaced by the visualisation's namespace
            // whenever jgc returns false, which this class always does.
            textNamespace = __globalContext.Visuelemsspecialcontrols.Jic.jif;
            if (!(jgc(GlobalContext))) {
                textNamespace = new __Predefined.__IecString(Visualisation.GetNamespace(GlobalContext));
            }
            // izm, the flags and the namespace must be settled before this call; ry draws into the
            // paint buffer taken from Data and receives jtr, which is 0 here.
            renderer.ry(textNamespace, izm, bounds, textFlags, textFormat, (long)0, jtr(GlobalContext), (bool)true, Data, client, GlobalContext);
            return __functionValue;
        }
        /// <summary>
        /// ORs FourLong into oa and keeps the low 32 bits, so any bits of oa above bit 31 are
        /// dropped.
        /// </summary>
        public virtual long kcm(long oa, IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            long __functionValue = (long)0;
            __functionValue = (long)((oa | __globalContext.Visuelembase.Constants2.FourLong) & (long)4294967295L);
            return __functionValue;
        }
        public virtual bool kcn(IGlobalContext GlobalContext) {
            bool __functionValue = (bool)false;
            return __functionValue;
        }
        public virtual visuelembase.ValueBinding kco(IGlobalContext GlobalContext) {
            visuelembase.ValueBinding __functionValue = default(visuelembase.ValueBinding);
            return __functionValue;
        }
        public virtual bool jgc(IGlobalContext GlobalContext) {
            bool __functionValue = (bool)false;
            return __functionValue;
        }
        public virtual short kcs(IGlobalContext GlobalContext) {
            short __functionValue = (short)0;
            return __functionValue;
        }
        /// <summary>
        /// Returns a new empty string copied from an empty local.
        /// </summary>
        public virtual __Predefined.__IecString jdh(IGlobalContext GlobalContext) {
            __Predefined.__IecString __functionValue = new __Predefined.__IecString();
            __Predefined.__IecString result = new __Predefined.__IecString();
            __functionValue.__MOVE((__Predefined.__IecString)(result));
            return __functionValue;
        }
        /// <summary>
        /// Builds 32-bit flags from a Kcw. afi selects the base value: 2 gives NoneLong, 1 gives
        /// Mask8192, and anything else gives Mask4096. A bby of 1 or 2 adds bba or bbb, and a bbz
        /// of 4 or 8 adds bbd or bbe; other values add nothing. For example, afi 1, bby 2 and bbz 3
        /// give Mask8192 | bbb.
        /// </summary>
        public virtual long kct(Kcw kcv, IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            long __functionValue = (long)0;
            if ((kcv.afi == 2)) {
                __functionValue = (long)(__globalContext.Visuelembase.Constants2.NoneLong & (long)4294967295L);
            } else if ((kcv.afi == 1)) {
                __functionValue = (long)(__globalContext.Visuelembase.Constants2.Mask8192 & (long)4294967295L);
            } else {
                __functionValue = (long)(__globalContext.Visuelembase.Constants2.Mask4096 & (long)4294967295L);
            }
            if ((kcv.bby == 1)) {
                __functionValue = (long)((__functionValue | __globalContext.Visuelembase.Constants2.bba) & (long)4294967295L);
            } else if ((kcv.bby == 2)) {
                __functionValue = (long)((__functionValue | __globalContext.Visuelembase.Constants2.bbb) & (long)4294967295L);
            }
            if ((kcv.bbz == 4)) {
                __functionValue = (long)((__functionValue | __globalContext.Visuelembase.Constants2.bbd) & (long)4294967295L);
            } else if ((kcv.bbz == 8)) {
                __functionValue = (long)((__functionValue | __globalContext.Visuelembase.Constants2.bbe) & (long)4294967295L);
            }
            return __functionValue;
        }
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext) {
            bool __functionValue;
            __functionValue = false;
            // qo must be a ClientData2, or the cast throws.
            Data = (visuelembase.ClientData2)qo;
            return __functionValue;
        }
        public override void Deactivate(IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Returns 0 in this class, as kcu does.
        /// </summary>
        public virtual long jtr(IGlobalContext GlobalContext) {
            long __functionValue = (long)0;
            long value = (long)0;
            __functionValue = (long)(value & (long)4294967295L);
            return __functionValue;
        }
        public virtual long kcu(IGlobalContext GlobalContext) {
            long __functionValue = (long)0;
            long value = (long)0;
            __functionValue = (long)(value & (long)4294967295L);
            return __functionValue;
        }
        /// <summary>
        /// Does not store adv and returns false.
        /// </summary>
        public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, IGlobalContext GlobalContext) {
            bool __functionValue;
            __functionValue = false;
            return __functionValue;
        }
        /// <summary>
        /// Converts a ShapePoint into inclusive corners, adding Extra1 and Extra2 to X and Y and
        /// subtracting 1, so X = 10 and Extra1 = 50 give a right edge of 59. The sums are computed
        /// in int, narrowed to short and written into bdu through SetRectangleCorners; the return
        /// value is false.
        /// </summary>
        public virtual bool jfb(visuelembase.ShapePoint qk, visuelembase.ChildSlots bdu, IGlobalContext GlobalContext) {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            bool __functionValue;
            __functionValue = false;
            cmpvisuhandler.VisuPoint bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
            qk = (visuelembase.ShapePoint)(qk.__getDeepCopy(GlobalContext));
            topLeft.X = qk.X;
            topLeft.Y = qk.Y;
            bottomRight.X = (short)(((int)(qk.X) + (int)(qk.Extra1)) - (int)1);
            bottomRight.Y = (short)(((int)(qk.Y) + (int)(qk.Extra2)) - (int)1);
            __globalContext.Visuelembase.SetRectangleCorners(topLeft, bottomRight, bdu, GlobalContext);
            return __functionValue;
        }
    }
}
