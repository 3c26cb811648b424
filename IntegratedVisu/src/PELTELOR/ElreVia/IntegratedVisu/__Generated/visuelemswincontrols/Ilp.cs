/*
 * Implements a multi-column scroll list element whose columns are the Jfb objects in jey.jfa, with
 * jey.gud as the count the loops use; calls that are not per column go to the helper objects jkb
 * and jkc. Most overrides take a column index iuo and forward to jey.jfa[iuo] without a range
 * check. Settings come as a Hashtable keyed by numeric ids, and CreateMultipleUsageInstances and
 * CreateAnimationInstances must process it before SetValuesGeneric writes into the objects they
 * create. ixz creates four scroll paint buffers and sets fxr.fwv, and isn releases them and clears
 * it; while fwv is set, jci and izb use fxr.ioo instead of ipb.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Ilp : ScrollListElement, Ix, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess, IDynamicArrayElementGetterProvider
    {
        /// <summary>
        /// Output array for bng, created once in __init and reused, so every bng call returns this
        /// same array.
        /// </summary>
        public IVisualElementIEC[] jev;
        /// <summary>
        /// Column container: jey.jfa holds the Jfb columns and jey.gud is the count used by jky,
        /// jlc, itg and HandleInput; nearly every per-column method indexes jey.jfa directly, so an
        /// index outside the array throws.
        /// </summary>
        public Jez jey;
        /// <summary>
        /// Read back by ixt; when true, jky and jlc also pass their call to jkc, and ixz widens the
        /// buffer by ixi.
        /// </summary>
        public bool jjy;
        /// <summary>
        /// Read back by iwk; when true, ixz adds ColumnCount2 to the buffer height.
        /// </summary>
        public bool jjz;
        /// <summary>
        /// Returned unchanged by iwy; __init starts it at 40.
        /// </summary>
        public short jka;
        /// <summary>
        /// fnx and fny are filled only by SetValuesGeneric through __IecString.__toCharArray, and
        /// __MOVE gives a copy the same arrays as its source.
        /// </summary>
        public char[] fnx;
        public char[] fny;
        public ElementTexts fnz;
        /// <summary>
        /// After __init this refers to the shared context.Visuelembase.Commands.Texts;
        /// CreateMultipleUsageInstances swaps in a private TextStyle so SetValuesGeneric's style
        /// and font writes stay with this element.
        /// </summary>
        public TextStyle foa;
        /// <summary>
        /// Starts as the shared context.Visuelembase.Commands.Resources and is replaced the same
        /// way as foa before SetValuesGeneric writes its text fields.
        /// </summary>
        public DynamicTexts fog;
        /// <summary>
        /// Null after __init; CreateAnimationInstances creates it when any of its ids is in the
        /// table, and SetValuesGeneric's writes through foh depend on that having happened.
        /// </summary>
        public RecordSlot foh;
        /// <summary>
        /// ium, jcb, isl and jbt give it the current Data through SetClientData before each call,
        /// while ivr, jbh, jbf and ivh read its fields directly.
        /// </summary>
        public Ijh jkb;
        /// <summary>
        /// Takes every call that is not tied to one column; jky and jlc reach it only when ixt is
        /// true.
        /// </summary>
        public Jkd jkc;
        /// <summary>
        /// Error code and message stored by SetErrorState and SetErrorText, starting at 0 and
        /// "???".
        /// </summary>
        protected long fpo = 0L;
        protected string fpp = "???";

        /// <summary>
        /// The constructor runs arm after the base constructor, and arm calls __init, so every
        /// field holds its default before the element is used.
        /// </summary>
        public Ilp(IGlobalContext GlobalContext) : base( GlobalContext)
        {
            arm(false, false, GlobalContext);
        }

        /// <summary>
        /// base.__init runs first so inherited fields are set before this class adds its own; foh
        /// stays null until CreateAnimationInstances.
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // The single dimension 2 gives bng room for both scrollbars.
            jev = __ArrayCopy.__CREATE_31(new int[] { 2 }, GlobalContext);
            jey = new Jez(GlobalContext);
            jjy = false;
            jjz = false;
            jka = 40;
            fnz = new ElementTexts(GlobalContext);
            foa = context.Visuelembase.Commands.Texts;
            fog = context.Visuelembase.Commands.Resources;
            foh = null;
            jkb = new Ijh(GlobalContext);
            jkc = new Jkd(GlobalContext);
        }

        /// <summary>
        /// The constructor gives the new element __init defaults, and __MOVE then overwrites them
        /// from this one.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            Ilp copy = new Ilp(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// Reference-type settings are deep-copied, while scalars, char arrays and shared setting
        /// objects such as foa and fog are copied by reference.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            Ilp source = (Ilp)obj;
            bwu = (ElementTexts)source.bwu.__getDeepCopy(GlobalContext);
            fnj = (ElementFlags2)source.fnj.__getDeepCopy(GlobalContext);
            Data = source.Data;
            ilr = (FilledColorScheme)source.ilr.__getDeepCopy(GlobalContext);
            ils = (ElementBase2)source.ils.__getDeepCopy(GlobalContext);
            ilt = (ElementBase2)source.ilt.__getDeepCopy(GlobalContext);
            ilu = source.ilu;
            ilv = source.ilv;
            ilw = source.ilw;
            ilx = source.ilx;
            ily = source.ily;
            ilz = (Ag)source.ilz.__getDeepCopy(GlobalContext);
            ima = (Ag)source.ima.__getDeepCopy(GlobalContext);
            imb = (Ag)source.imb.__getDeepCopy(GlobalContext);
            imc = (Ag)source.imc.__getDeepCopy(GlobalContext);
            imd = source.imd;
            ime = (ChildSlots)source.ime.__getDeepCopy(GlobalContext);
            imf = (ChildSlots)source.imf.__getDeepCopy(GlobalContext);
            bff = (Img)source.bff.__getDeepCopy(GlobalContext);
            fxr = source.fxr;
            fzh = source.fzh;
            iou = (Ilg)source.iou.__getDeepCopy(GlobalContext);
            iov = source.iov;
            iow = (Cwp)source.iow.__getDeepCopy(GlobalContext);
            iox = source.iox;
            ioy = source.ioy;
            gee = (ChildSlots)source.gee.__getDeepCopy(GlobalContext);
            ioz = source.ioz;
            ipa = source.ipa;
            ipb = source.ipb;
            ipc = source.ipc;
            ipd = (Ipe)source.ipd.__getDeepCopy(GlobalContext);
            iqe = source.iqe;
            iqf = source.iqf;
            iqg = source.iqg;
            iqh = source.iqh;
            iqi = (TextStyle)source.iqi.__getDeepCopy(GlobalContext);
            iqj = source.iqj;
            iqk = source.iqk;
            iql = source.iql;
            hbq = source.hbq;
            iqm = source.iqm;
            CurrentValue2 = source.CurrentValue2;
            iqo = source.iqo;
            iqp = source.iqp;
            iqc = source.iqc;
            iqq = source.iqq;
            iqr = source.iqr;
            iqs = (Iqt)source.iqs.__getDeepCopy(GlobalContext);
            amj = source.amj;
            Visualisation = source.Visualisation;
            amn = source.amn;
            Owner = source.Owner;
            iqu = source.iqu;
            CallHandler = source.CallHandler;
            ElementBinding = source.ElementBinding;
            DefaultIndex = source.DefaultIndex;
            ColumnCount2 = source.ColumnCount2;
            LastSelectedIndex = source.LastSelectedIndex;
            BaseState = (ShapePoint)source.BaseState.__getDeepCopy(GlobalContext);
            PointerState = (Et)source.PointerState.__getDeepCopy(GlobalContext);
            BoundsData = (Eu)source.BoundsData.__getDeepCopy(GlobalContext);
            ClickBinding = source.ClickBinding;
            OverlayPen = source.OverlayPen;
            HelpElement = source.HelpElement;
            DataBinder = source.DataBinder;
            InputBinding = source.InputBinding;
            BaseRow = source.BaseRow;
            CurrentValue2 = source.CurrentValue2;
            VisibleRowCount = source.VisibleRowCount;
            amh = (ChildSlots)source.amh.__getDeepCopy(GlobalContext);
            fpm = (TextStyle)source.fpm.__getDeepCopy(GlobalContext);
            flo = (FilledColorScheme)source.flo.__getDeepCopy(GlobalContext);
            fln = (ElementLook)source.fln.__getDeepCopy(GlobalContext);
            fpn = (ElementFlags2)source.fpn.__getDeepCopy(GlobalContext);
            isd = source.isd;
            // jev is not reassigned here; __ArrayCopy.__MOVE gets the copy's own array from __init
            // as its target.
            __ArrayCopy.__MOVE(source.jev, jev, GlobalContext);
            jey = (Jez)source.jey.__getDeepCopy(GlobalContext);
            jjy = source.jjy;
            jjz = source.jjz;
            jka = source.jka;
            fnx = source.fnx;
            fny = source.fny;
            fnz = (ElementTexts)source.fnz.__getDeepCopy(GlobalContext);
            foa = source.foa;
            fog = source.fog;
            // foh is also copied by reference and stays null when the source never created it.
            foh = source.foh;
            jkb = (Ijh)source.jkb.__getDeepCopy(GlobalContext);
            jkc = (Jkd)source.jkc.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Only the key "columns.column" (any letter case) is served; a bad index is logged and
        /// null is returned.
        /// </summary>
        public IGenericSetterProvider GetDynamicArrayElementGeneric(string key, int iIndex)
        {
            IGenericSetterProvider provider = null;
            try
            {
                // Lower-casing first makes the match case-insensitive, so "Columns.Column" also
                // matches; a null key throws here and ends in the catch, which leaves the result
                // null.
                string lowerKey = key.ToLowerInvariant();
                if (lowerKey.Equals("columns.column"))
                {
                    // An iIndex outside jey.jfa throws IndexOutOfRangeException, which the catch
                    // logs and turns into a null result; any other key skips this and also returns
                    // null.
                    provider = jey.jfa[iIndex];
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("Index out of range: " + key + "[" + iIndex + "]");
                Console.WriteLine(exception.StackTrace);
            }
            return provider;
        }

        /// <summary>
        /// Stores the id in key before the lookup so the catch block in SetValuesGeneric can report
        /// the id that failed.
        /// </summary>
        private static bool TryRead(Hashtable values, long id, ref object key, ref object value)
        {
            // The id is boxed as a long, so only Hashtable keys stored as longs match; an int key
            // with the same number is not found, because Int64.Equals returns false for other
            // numeric types.
            key = id;
            if (!values.ContainsKey(key))
                return false;
            // When the id is absent, value keeps its previous content; callers use value only
            // after a true result.
            value = values[key];
            return true;
        }

        /// <summary>
        /// Returns on the first id found in the table, and false for an empty id list.
        /// </summary>
        private static bool ContainsAny(Hashtable values, params long[] ids)
        {
            foreach (long id in ids)
            {
                if (values.ContainsKey(id))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Each present id is cast or converted; any bad value stops the remaining assignments and
        /// is only logged with its id and value.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // key and value are declared outside the try so the catch can print the id and value
            // of the assignment that failed.
            object key = null;
            object value = null;
            try
            {
                // Expects CreateMultipleUsageInstances and CreateAnimationInstances to have run on
                // the same table first: the nested writes below go into the objects those methods
                // create, and without the first, foa and fog would still be the shared context
                // objects.
                if (TryRead(values, 2702530833L, ref key, ref value))
                    jey.jfa = (Jfb[])value;
                if (TryRead(values, 1217457711L, ref key, ref value))
                    jey.gud = Convert.ToInt16(value);
                if (TryRead(values, 3866084034L, ref key, ref value))
                    jjy = (bool)value;
                if (TryRead(values, 538318008L, ref key, ref value))
                    jjz = (bool)value;
                if (TryRead(values, 1055805281L, ref key, ref value))
                    jka = Convert.ToInt16(value);
                if (TryRead(values, 823443203L, ref key, ref value))
                    fnx = __IecString.__toCharArray((string)value);
                if (TryRead(values, 3438453433L, ref key, ref value))
                    fny = __IecString.__toCharArray((string)value);
                if (TryRead(values, 390574330L, ref key, ref value))
                    fnz.Caption = __IecString.__toCharArray((string)value);
                if (TryRead(values, 571893170L, ref key, ref value))
                    fnz.Hint = __IecString.__toCharArray((string)value);
                if (TryRead(values, 2340015797L, ref key, ref value))
                    foa.Style = Convert.ToInt16(value);
                if (TryRead(values, 2565699834L, ref key, ref value))
                    foa.Size = Convert.ToInt16(value);
                if (TryRead(values, 4134387352L, ref key, ref value))
                    foa.Alignment = Convert.ToInt16(value);
                if (TryRead(values, 1603690730L, ref key, ref value))
                    foa.Font.FaceName = new __IecString((string)value);
                if (TryRead(values, 4253639993L, ref key, ref value))
                    foa.Font.Height = Convert.ToInt16(value);
                if (TryRead(values, 2729990903L, ref key, ref value))
                    foa.Font.Style = Convert.ToInt64(value);
                if (TryRead(values, 1213979116L, ref key, ref value))
                    foa.Font.Weight = Convert.ToInt64(value);
                if (TryRead(values, 3488306084L, ref key, ref value))
                    foa.Font.Color = Convert.ToInt64(value);
                if (TryRead(values, 2114174855L, ref key, ref value))
                    fog.Text = new __IecString((string)value);
                if (TryRead(values, 3774423699L, ref key, ref value))
                    fog.BoolTextFalse = new __IecString((string)value);
                if (TryRead(values, 1759708742L, ref key, ref value))
                    fog.AltText = new __IecString((string)value);
                if (TryRead(values, 1965383614L, ref key, ref value))
                    fog.TextIndex = Convert.ToInt32(value);
                if (TryRead(values, 3913753950L, ref key, ref value))
                    foh.Source.FaceName = new __IecString((string)value);
                if (TryRead(values, 2073431371L, ref key, ref value))
                    foh.Source.Height = Convert.ToInt16(value);
                if (TryRead(values, 1845689383L, ref key, ref value))
                    foh.Source.Style = Convert.ToInt64(value);
                if (TryRead(values, 4141274772L, ref key, ref value))
                    foh.Source.Weight = Convert.ToInt64(value);
                if (TryRead(values, 55702900L, ref key, ref value))
                    foh.Source.Color = Convert.ToInt64(value);
                if (TryRead(values, 3718999670L, ref key, ref value))
                    foh.RawBits = Convert.ToInt64(value);
                if (TryRead(values, 518523764L, ref key, ref value))
                    foh.ChangeFlags = Convert.ToInt32(value);
                if (TryRead(values, 1176519758L, ref key, ref value))
                    jkb.ijj = Convert.ToInt64(value);
                if (TryRead(values, 1905889384L, ref key, ref value))
                    jkb.ijk = Convert.ToInt64(value);
                if (TryRead(values, 1041310536L, ref key, ref value))
                    jkb.ijl = Convert.ToInt16(value);
                if (TryRead(values, 113939054L, ref key, ref value))
                    jkb.ijs = (bool)value;
                // Setting any of these handler names also binds jkb back to this element.
                if (TryRead(values, 1420305297L, ref key, ref value))
                {
                    jkb.ilb = (string)value;
                    // Each of the four handler names points jkb.ea back at this element when it is
                    // set.
                    jkb.ea = this;
                }
                if (TryRead(values, 1137915858L, ref key, ref value))
                {
                    jkb.ilc = (string)value;
                    jkb.ea = this;
                }
                if (TryRead(values, 4052804203L, ref key, ref value))
                {
                    jkb.ild = (string)value;
                    jkb.ea = this;
                }
                if (TryRead(values, 1822360349L, ref key, ref value))
                {
                    jkb.ile = (string)value;
                    jkb.ea = this;
                }
                if (TryRead(values, 1032896603L, ref key, ref value))
                    jkc.jiv = (__Generated.visuelems.Gqi[])value;
                if (TryRead(values, 135702470L, ref key, ref value))
                    jkc.jiw = Convert.ToInt16(value);
                if (TryRead(values, 2444347858L, ref key, ref value))
                    jkc.jir = Convert.ToInt16(value);
                if (TryRead(values, 3195096111L, ref key, ref value))
                    jkc.jkp = (__IecString[])value;
                if (TryRead(values, 1531342056L, ref key, ref value))
                    jkc.jkq = (__IecString[])value;
                if (TryRead(values, 2217004565L, ref key, ref value))
                    jkc.jgx = Convert.ToInt64(value);
                if (TryRead(values, 72808681L, ref key, ref value))
                    CallHandler = (IComplexElementCall)value;
                if (TryRead(values, 1128707560L, ref key, ref value))
                {
                    ElementBinding.VariableName = (string)value;
                    // The binding gets this element along with the variable name.
                    ElementBinding.Element = this;
                }
                if (TryRead(values, 1890135627L, ref key, ref value))
                    DefaultIndex = Convert.ToInt16(value);
                if (TryRead(values, 3649724534L, ref key, ref value))
                    ColumnCount2 = Convert.ToInt16(value);
                if (TryRead(values, 1970058906L, ref key, ref value))
                    LastSelectedIndex = Convert.ToInt16(value);
                if (TryRead(values, 1649127785L, ref key, ref value))
                    BaseState.vf = Convert.ToInt16(value);
                if (TryRead(values, 357335551L, ref key, ref value))
                    BaseState.vg = Convert.ToInt16(value);
                if (TryRead(values, 2422045748L, ref key, ref value))
                    BaseState.uc = Convert.ToInt16(value);
                if (TryRead(values, 2134141914L, ref key, ref value))
                    BaseState.ud = Convert.ToInt16(value);
                if (TryRead(values, 3719097617L, ref key, ref value))
                    BaseState.ahw = Convert.ToInt16(value);
                if (TryRead(values, 494569607L, ref key, ref value))
                    PointerState.agv.qv = Convert.ToInt64(value);
                if (TryRead(values, 2812299069L, ref key, ref value))
                    PointerState.agv.agp = Convert.ToInt64(value);
                if (TryRead(values, 135947015L, ref key, ref value))
                    PointerState.cv.qv = Convert.ToInt64(value);
                if (TryRead(values, 493260384L, ref key, ref value))
                    PointerState.cv.agp = Convert.ToInt64(value);
                if (TryRead(values, 2678395525L, ref key, ref value))
                    BoundsData.vi = Convert.ToInt16(value);
                if (TryRead(values, 1782330054L, ref key, ref value))
                    BoundsData.agw = Convert.ToInt16(value);
                if (TryRead(values, 2827249010L, ref key, ref value))
                    BoundsData.agx = Convert.ToInt16(value);
                // Setting a handler name binds fof to this element and clears ff.
                if (TryRead(values, 2477733581L, ref key, ref value))
                {
                    ClickBinding.VarText = (string)value;
                    // Setting the text, tooltip or text list name also points OwningElement at
                    // this element and clears ff; the conversion strings and TypeCode do not.
                    ClickBinding.OwningElement = this;
                    ClickBinding.ff = false;
                }
                if (TryRead(values, 2477733598L, ref key, ref value))
                    ClickBinding.TextConversion = (string)value;
                if (TryRead(values, 4168582468L, ref key, ref value))
                {
                    ClickBinding.VarTooltip = (string)value;
                    ClickBinding.OwningElement = this;
                    ClickBinding.ff = false;
                }
                if (TryRead(values, 4168582485L, ref key, ref value))
                    ClickBinding.TooltipConversion = (string)value;
                if (TryRead(values, 2589246937L, ref key, ref value))
                    ClickBinding.TypeCode = Convert.ToInt32(value);
                if (TryRead(values, 2852968045L, ref key, ref value))
                {
                    ClickBinding.TextListName = (string)value;
                    ClickBinding.OwningElement = this;
                    ClickBinding.ff = false;
                }
                if (TryRead(values, 1999528970L, ref key, ref value))
                    OverlayPen.ct = (bool)value;
                if (TryRead(values, 3450524324L, ref key, ref value))
                    OverlayPen.cu.agv.qv = Convert.ToInt64(value);
                if (TryRead(values, 401380312L, ref key, ref value))
                    OverlayPen.cu.agv.agp = Convert.ToInt64(value);
                if (TryRead(values, 3092690914L, ref key, ref value))
                    OverlayPen.cu.cv.qv = Convert.ToInt64(value);
                if (TryRead(values, 2167032090L, ref key, ref value))
                    OverlayPen.cu.cv.agp = Convert.ToInt64(value);
                if (TryRead(values, 2801311658L, ref key, ref value))
                    OverlayPen.cw = Convert.ToInt32(value);
                if (TryRead(values, 1271844420L, ref key, ref value))
                    HelpElement.db.vi = Convert.ToInt16(value);
                if (TryRead(values, 2257300284L, ref key, ref value))
                    HelpElement.db.agw = Convert.ToInt64(value);
                if (TryRead(values, 4110469609L, ref key, ref value))
                    HelpElement.db.agx = Convert.ToInt64(value);
                // These ids are read but assigned nowhere, and still count toward creating foj.
                TryRead(values, 1417691004L, ref key, ref value);
                TryRead(values, 1395034673L, ref key, ref value);
                if (TryRead(values, 1357845152L, ref key, ref value))
                    HelpElement.db.bef = Convert.ToInt16(value);
                if (TryRead(values, 3812933378L, ref key, ref value))
                    HelpElement.ChangeFlags = Convert.ToInt32(value);
                if (TryRead(values, 2880254039L, ref key, ref value))
                    DataBinder.Source.IsEnabled = (bool)value;
                if (TryRead(values, 2496894244L, ref key, ref value))
                    DataBinder.Source.IsFocused = (bool)value;
                if (TryRead(values, 1992176533L, ref key, ref value))
                    DataBinder.ChangeMask = Convert.ToInt32(value);
                if (TryRead(values, 2831247615L, ref key, ref value))
                    InputBinding = (__Generated.visuinputs.VisuFbInputBase)value;
                if (TryRead(values, 1636615684L, ref key, ref value))
                    BaseRow = Convert.ToInt16(value);
                if (TryRead(values, 953738271L, ref key, ref value))
                    CurrentValue2 = Convert.ToInt16(value);
                if (TryRead(values, 1484488602L, ref key, ref value))
                    VisibleRowCount = Convert.ToInt16(value);
            }
            catch (Exception exception)
            {
                // key is the last id TryRead looked up, and since each assignment follows its own
                // lookup directly, that is the id whose assignment threw.
                Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
                Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// Animation objects are created only when at least one of their setting ids is present and
        /// the object is still null, so SetValuesGeneric can write their fields without a null
        /// dereference.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            try
            {
                // ContainsAny short-circuits, so the null check only decides whether an object is
                // created once an id is known to be present.
                if (ContainsAny(values, 2114174855L, 3774423699L, 1759708742L, 1965383614L) && null == fog)
                    fog = new DynamicTexts(GlobalContext);
                if (ContainsAny(values, 3913753950L, 2073431371L, 1845689383L, 4141274772L, 55702900L, 3718999670L, 518523764L) && null == foh)
                    foh = new RecordSlot(GlobalContext);
                // An object that already exists is kept, so running this twice on the same table
                // creates each object at most once.
                if (ContainsAny(values, 1128707560L, 3976549694L) && null == ElementBinding)
                    ElementBinding = new OnlineVariableValue(GlobalContext);
                if (ContainsAny(values, 2477733581L, 3079812980L, 4168582468L, 356777407L, 2029024410L, 1154294896L, 2589246937L, 2852968045L) && null == ClickBinding)
                    ClickBinding = new TextVariableElement(GlobalContext);
                if (ContainsAny(values, 1999528970L, 3450524324L, 401380312L, 3092690914L, 2167032090L, 2801311658L) && null == OverlayPen)
                    OverlayPen = new Z(GlobalContext);
                if (ContainsAny(values, 1271844420L, 2257300284L, 4110469609L, 1417691004L, 1395034673L, 1357845152L, 3812933378L) && null == HelpElement)
                    HelpElement = new Ad(GlobalContext);
                if (ContainsAny(values, 2880254039L, 2496894244L, 1992176533L) && null == DataBinder)
                    DataBinder = new DualElement(GlobalContext);
            }
            catch (Exception exception)
            {
                // An exception only prints its stack trace; objects created before it stay
                // assigned.
                Console.WriteLine(exception.StackTrace);
            }
        }

        /// <summary>
        /// These two groups are replaced with new objects even when they already exist, because by
        /// default they refer to shared instances from context.Visuelembase.Commands.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            try
            {
                // Each id found replaces foa with another fresh TextStyle, so values set on foa
                // earlier are lost; this has to run before SetValuesGeneric, not after it.
                foreach (long id in new long[] { 2340015797L, 2565699834L, 4134387352L, 1603690730L, 4253639993L, 2729990903L, 1213979116L, 3488306084L })
                {
                    if (values.ContainsKey(id))
                        foa = new TextStyle(GlobalContext);
                }
                // The same replacement applies to fog for the four dynamic text ids.
                foreach (long id in new long[] { 2114174855L, 3774423699L, 1759708742L, 1965383614L })
                {
                    if (values.ContainsKey(id))
                        fog = new DynamicTexts(GlobalContext);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.StackTrace);
            }
        }

        public void SetErrorState(long dwError)
        {
            fpo = dwError;
        }

        public void SetErrorText(string stError)
        {
            fpp = stError;
        }

        /// <summary>
        /// Reruns __init; both flags are ignored and the result is always false.
        /// </summary>
        public override bool arm(bool ckh, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            return false;
        }

        /// <summary>
        /// Forwards through jca to jkb.ikh.
        /// </summary>
        public override short izv(IGlobalContext GlobalContext)
        {
            return jca(GlobalContext);
        }

        /// <summary>
        /// An iuo outside jey.jfa throws instead of returning false.
        /// </summary>
        public override bool iyu(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].IsVisible(GlobalContext);
        }

        /// <summary>
        /// True when the column's jiv is not the context's NullObject marker.
        /// </summary>
        public override bool jcg(short iuo, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            return !(jey.jfa[iuo].jiv == context.Visuelembase.Constants2.NullObject);
        }

        public override bool iwl(FilledColorScheme on, IGlobalContext GlobalContext)
        {
            // jkc receives the copy made by __getDeepCopy, not the caller's FilledColorScheme.
            on = (FilledColorScheme)on.__getDeepCopy(GlobalContext);
            jkc.jfy(on, GlobalContext);
            return true;
        }

        /// <summary>
        /// Keeps only the low 32 bits of the stored value.
        /// </summary>
        public override long ivr(IGlobalContext GlobalContext)
        {
            return jkb.ijk & 4294967295L;
        }

        public override bool izj(short iuo, short imk, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
        {
            // The point is replaced by a __getDeepCopy copy before it goes to the column's
            // ContainsPoint.
            sz = (__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
            return jey.jfa[iuo].ContainsPoint(imk, sz, GlobalContext);
        }

        public override bool iwm(ClientData2 qo, IGlobalContext GlobalContext)
        {
            // Forwards the client data to jkc and returns its result.
            return jkc.SetClientData(qo, GlobalContext);
        }

        public override bool ixw(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jim;
        }

        /// <summary>
        /// Only Y is set; X keeps whatever the VisuPoint constructor gives it.
        /// </summary>
        public override bool izt(short jdn, IGlobalContext GlobalContext)
        {
            __Generated.cmpvisuhandler.VisuPoint point = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point.Y = jdn;
            jkc.jgd(point, GlobalContext);
            return true;
        }

        public override bool isg(IGlobalContext GlobalContext)
        {
            return true;
        }

        public override __IecString ivq(short iuo, IGlobalContext GlobalContext)
        {
            // The column's jii is moved into a new __IecString, so the caller does not get the
            // column's own object.
            __IecString text = new __IecString();
            text.__MOVE(jey.jfa[iuo].jii);
            return text;
        }

        public override bool ium(bool ikn, IGlobalContext GlobalContext)
        {
            // jkb gets the current Data before ikc runs; jcb, isl and jbt use the same two steps.
            jkb.SetClientData(Data, GlobalContext);
            jkb.ikc(ikn, GlobalContext);
            return true;
        }

        public override bool iti(short itq, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz, IGlobalContext GlobalContext)
        {
            // itq indexes jkc.jiv directly, and the point is copied before the test.
            sz = (__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
            return jkc.jiv[itq].ContainsPoint(sz, GlobalContext);
        }

        public override bool ixt(IGlobalContext GlobalContext)
        {
            return jjy;
        }

        public override bool iwk(IGlobalContext GlobalContext)
        {
            return jjz;
        }

        /// <summary>
        /// Undoes what ixz set up; it does nothing unless fxr exists and fwv is set, and it always
        /// returns false.
        /// </summary>
        public override bool isn(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            if ((object)fxr != context.Visuelembase.Constants2.NullObject && fxr.fwv)
            {
                RenderTarget buffers = Data.PaintBuffer;
                // Frees all four buffers set up by ixz, in the same order both in ami.PaintBuffer and in
                // ami.cdc.
                for (short index = 0; index <= 3; index++)
                {
                    buffers.ReleaseBuffer(fxr.ior[index].byd, GlobalContext);
                    Data.Timer.dcq(fxr.ior[index].byd, GlobalContext);
                }
                // The element's area is invalidated through both ami.GlobalData.ChartMath and ami.GlobalData.Canvas so the
                // next paint draws without the buffers.
                __Generated.cmpvisuhandler.VisuRectangle area = ixg(GlobalContext);
                Data.GlobalData.ChartMath.TransformRect(area, GlobalContext);
                Data.GlobalData.Canvas.Invalidate(area, GlobalContext);
                // jlc runs jjf on jkc when ixt is true and on each of the first jey.gud columns
                // once the buffers are released.
                jlc(GlobalContext);
                // Clearing fwv sends izb and jci back to ipb and lets ixz build the buffers again.
                fxr.fwv = false;
            }
            return false;
        }

        /// <summary>
        /// While scroll buffers are active, the value set by ixz in fxr.ioo is returned; otherwise
        /// the plain field ipb is.
        /// </summary>
        public override short jci(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            if ((object)fxr != context.Visuelembase.Constants2.NullObject && fxr.fwv)
                return fxr.ioo;
            return ipb;
        }

        /// <summary>
        /// jjw goes to jkc only when ixt is true, then to each of the first jey.gud columns;
        /// jey.gud must not exceed the length of jey.jfa.
        /// </summary>
        public virtual void jky(short jjw, IGlobalContext GlobalContext)
        {
            if (ixt(GlobalContext))
            {
                jkc.jja(jjw, GlobalContext);
            }
            for (short column = 0; column < jey.gud; column++)
            {
                jey.jfa[column].jja(jjw, GlobalContext);
            }
        }

        /// <summary>
        /// Same pattern as ium: Data first, then the jkb call, with the result always true.
        /// </summary>
        public override bool jcb(bool ikr, IGlobalContext GlobalContext)
        {
            jkb.SetClientData(Data, GlobalContext);
            jkb.ikg(ikr, GlobalContext);
            return true;
        }

        public virtual bool jkz(IGlobalContext GlobalContext)
        {
            return jkc.jgk(GlobalContext);
        }

        /// <summary>
        /// Returns foh itself, which is null until CreateAnimationInstances creates it.
        /// </summary>
        public virtual RecordSlot jla(IGlobalContext GlobalContext)
        {
            return foh;
        }

        /// <summary>
        /// A column counts as active if its template reacts to input flags, has an input
        /// configuration on its first cell, or uses a colour other than 4278190080 in either colour
        /// slot.
        /// </summary>
        public override bool jaw(short iuo, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            // column refers to the entry in jey.jfa, not to a copy.
            Jfb column = jey.jfa[iuo];
            if (column.jio)
            {
                int flags;
                if ((object)column.jiq.foj != context.Visuelembase.Constants2.NullObject)
                {
                    // Only the low 16 bits of the flag word are compared against the flag masks.
                    flags = column.jiq.foj.dc & 65535;
                    result = (flags & context.Visuelembase.Cih.clp) != 0 || (flags & context.Visuelembase.Cih.cln) != 0;
                }
                if ((object)column.jiq.foi != context.Visuelembase.Constants2.NullObject && !result)
                {
                    flags = column.jiq.foi.cw & 65535;
                    result = (flags & context.Visuelembase.Cih.clk) != 0 || (flags & context.Visuelembase.Cih.cli) != 0;
                }
                // jiv[0] assumes the column has at least one cell; this test runs only while
                // result is still false.
                if ((object)column.jiv[0].fok != context.Visuelembase.Constants2.NullObject && !result)
                {
                    result = true;
                }
                if (!result)
                {
                    // Reached only when no flag or cell test matched; the two colour values are
                    // compared with the same constant.
                    result = 4278190080L != column.jiq.bae.agv.qv || 4278190080L != column.jiq.bae.cv.qv;
                }
            }
            return result;
        }

        public override bool ivt(short iuo, short imk, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // True when the cell imk of column iuo has a fok that is not the NullObject marker.
            return (object)jey.jfa[iuo].jiv[imk].fok != context.Visuelembase.Constants2.NullObject;
        }

        public override bool ivh(IGlobalContext GlobalContext)
        {
            return jkb.ijs;
        }

        /// <summary>
        /// Changes the count used by jky, jlc, itg and HandleInput without resizing jey.jfa, and
        /// always returns false.
        /// </summary>
        public override bool iuw(short iqv, IGlobalContext GlobalContext)
        {
            jey.gud = iqv;
            return false;
        }

        /// <summary>
        /// Also reached through izv.
        /// </summary>
        public override short jca(IGlobalContext GlobalContext)
        {
            return jkb.ikh(GlobalContext);
        }

        public override bool ixh(bool baq, IGlobalContext GlobalContext)
        {
            jkc.SetVisible(baq, GlobalContext);
            return true;
        }

        public override bool isl(short ikm, IGlobalContext GlobalContext)
        {
            jkb.SetClientData(Data, GlobalContext);
            jkb.ika(ikm, GlobalContext);
            return true;
        }

        public override bool iuy(short jdh, short jcx, long wa, IGlobalContext GlobalContext)
        {
            return jkc.jhd(jdh, jcx, wa, GlobalContext);
        }

        /// <summary>
        /// Sets the column's jim, which ixw reads back; always returns false.
        /// </summary>
        public override bool itf(short iuo, bool jcu, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jim = jcu;
            return false;
        }

        /// <summary>
        /// Same low 32-bit mask as ivr, applied to jkb.ijj; a stored -1, for example, comes back as
        /// 4294967295.
        /// </summary>
        public override long jbh(IGlobalContext GlobalContext)
        {
            return jkb.ijj & 4294967295L;
        }

        public override bool iya(short iuo, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].Update(GlobalContext);
            return true;
        }

        public override bool iyq(IGlobalContext GlobalContext)
        {
            return jkb.ikj(GlobalContext);
        }

        public override char[] iwj(short iuo, short imk, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jju(imk, GlobalContext);
        }

        /// <summary>
        /// Ignores baj and always returns false.
        /// </summary>
        public override bool arn(bool baj, IGlobalContext GlobalContext)
        {
            return false;
        }

        public override short jbf(IGlobalContext GlobalContext)
        {
            // Returns jkb.ijl, which SetValuesGeneric can set.
            return jkb.ijl;
        }

        public override __Generated.cmpvisuhandler.VisuRectangle jcf(IGlobalContext GlobalContext)
        {
            return jkc.jhf(GlobalContext);
        }

        public override bool jbo(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // True when jkc.jiv is not the NullObject marker.
            return !(jkc.jiv == context.Visuelembase.Constants2.NullObject);
        }

        public override short ixi(IGlobalContext GlobalContext)
        {
            return jkc.jfz(GlobalContext);
        }

        public override bool izf(short iuo, long nb, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].Paint(nb, GlobalContext);
        }

        public override bool iuj(long nb, IGlobalContext GlobalContext)
        {
            return jkc.jgm(nb, GlobalContext);
        }

        public override bool iwo(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jio;
        }

        public override bool izs(short jcx, IGlobalContext GlobalContext)
        {
            jkc.jgo(jcx, GlobalContext);
            return true;
        }

        /// <summary>
        /// Returns jey.gud, the count set by SetValuesGeneric or iuw.
        /// </summary>
        public override short itg(IGlobalContext GlobalContext)
        {
            return jey.gud;
        }

        public override bool iyb(short iuo, short jcy, IGlobalContext GlobalContext)
        {
            // Like jcd, but for column iuo instead of jkc.
            jey.jfa[iuo].jfx(jcy, GlobalContext);
            return true;
        }

        public override void itj(short iuo, ClientData2 qo, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].SetClientData(qo, GlobalContext);
        }

        public override short jce(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jin;
        }

        public override bool jas(short iuo, Ilg jep, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgc(jep, GlobalContext);
            return true;
        }

        /// <summary>
        /// Appends the visible scrollbars to jev from Count onward and moves Count past them; jev
        /// holds 2 entries, so Count must be 0 when both are present.
        /// </summary>
        public virtual IVisualElementIEC[] bng(ShortWrapper Count, IGlobalContext GlobalContext)
        {
            if (ilx)
            {
                // Count is the caller's ShortWrapper, so the new position is seen by the caller;
                // with both flags set and Count 0, jev[0] gets ilt, jev[1] gets ils and Count ends
                // at 2.
                jev[Count.value] = ilt;
                Count.value = (short)(Count.value + 1);
            }
            if (ily)
            {
                jev[Count.value] = ils;
                Count.value = (short)(Count.value + 1);
            }
            // The same jev is returned each time, so entries from an earlier call stay unless
            // overwritten.
            return jev;
        }

        public override bool jaz(short uc, IGlobalContext GlobalContext)
        {
            return jkc.jkt(uc, GlobalContext);
        }

        public override bool jbc(short itp, IGlobalContext GlobalContext)
        {
            // Stores the value straight into jkc.jir; jbn does the same for jkc.jiw, which jbp
            // reads back.
            jkc.jir = itp;
            return true;
        }

        public override bool isf(short jcs, IGlobalContext GlobalContext)
        {
            jkc.jge(jcs, GlobalContext);
            return true;
        }

        public override __Generated.visuelems.Gqi iyr(IGlobalContext GlobalContext)
        {
            return jkc.jga(GlobalContext);
        }

        public override bool iyh(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jip;
        }

        public override bool jcd(short jcy, IGlobalContext GlobalContext)
        {
            jkc.jfx(jcy, GlobalContext);
            return true;
        }

        public override bool jbn(short itz, IGlobalContext GlobalContext)
        {
            jkc.jiw = itz;
            return true;
        }

        public override bool ivp(short iuo, short jdl, short jdm, IGlobalContext GlobalContext)
        {
            __Generated.cmpvisuhandler.VisuPoint point = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            point.X = jdl;
            point.Y = jdm;
            return jey.jfa[iuo].jgd(point, GlobalContext);
        }

        public override short jbp(IGlobalContext GlobalContext)
        {
            return jkc.jiw;
        }

        /// <summary>
        /// Sets the column's jir, which ize reads and jlk multiplies by ColumnCount2; always
        /// returns 0.
        /// </summary>
        public override short iwn(short iuo, short jdc, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jir = jdc;
            return 0;
        }

        public override short ize(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jir;
        }

        public override bool iyf(ChildSlots gyv, IGlobalContext GlobalContext)
        {
            // jkc gets the copy from __getDeepCopy, not the caller's ChildSlots; iub does the same
            // for one column.
            gyv = (ChildSlots)gyv.__getDeepCopy(GlobalContext);
            jkc.jgs(gyv, GlobalContext);
            return true;
        }

        public override bool jbr(short iuo, bool jcv, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgr(jcv, GlobalContext);
            return true;
        }

        public override bool iyk(short iuo, FilledColorScheme on, IGlobalContext GlobalContext)
        {
            on = (FilledColorScheme)on.__getDeepCopy(GlobalContext);
            jey.jfa[iuo].jfy(on, GlobalContext);
            return true;
        }

        public override bool iub(short iuo, ChildSlots gyv, IGlobalContext GlobalContext)
        {
            gyv = (ChildSlots)gyv.__getDeepCopy(GlobalContext);
            return jey.jfa[iuo].jgs(gyv, GlobalContext);
        }

        public override bool jag(short ivu, IGlobalContext GlobalContext)
        {
            jkc.jgb(ivu, GlobalContext);
            return true;
        }

        public override bool jbt(short ikp, IGlobalContext GlobalContext)
        {
            jkb.SetClientData(Data, GlobalContext);
            jkb.ike(ikp, GlobalContext);
            return true;
        }

        public override void alb(IGlobalContext GlobalContext)
        {
        }

        public override bool iyp(IGlobalContext GlobalContext)
        {
            return true;
        }

        public virtual void jlc(IGlobalContext GlobalContext)
        {
            if (ixt(GlobalContext))
            {
                jkc.jjf(GlobalContext);
            }
            for (short column = 0; column < jey.gud; column++)
            {
                jey.jfa[column].jjf(GlobalContext);
            }
        }

        /// <summary>
        /// Returns fog by reference: the shared Resources object until CreateMultipleUsageInstances
        /// replaces it.
        /// </summary>
        public virtual DynamicTexts jld(IGlobalContext GlobalContext)
        {
            return fog;
        }

        public override bool iuk(long nb, IGlobalContext GlobalContext)
        {
            return jkc.Paint(nb, GlobalContext);
        }

        public override short iwy(IGlobalContext GlobalContext)
        {
            // Returns jka, 40 unless SetValuesGeneric changed it.
            return jka;
        }

        public override bool ito(bool jcv, IGlobalContext GlobalContext)
        {
            jkc.jgr(jcv, GlobalContext);
            return true;
        }

        public override long iyl(short iuo, short imk, IGlobalContext GlobalContext)
        {
            // The column's cs value is masked to its low 32 bits, like ivr and jbh.
            return jey.jfa[iuo].cs(imk, GlobalContext) & 4294967295L;
        }

        public override bool jby(ChildSlots jet, short jdh, short jcx, IGlobalContext GlobalContext)
        {
            jet = (ChildSlots)jet.__getDeepCopy(GlobalContext);
            return false;
        }

        public override bool iww(IGlobalContext GlobalContext)
        {
            jkc.Update(GlobalContext);
            return true;
        }

        /// <summary>
        /// Returns true after setting up the scroll buffers, or false with no change when fxr is
        /// the NullObject marker or fwv is already set.
        /// </summary>
        public override bool ixz(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint glc, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // glc is replaced by a copy first, so nothing here can change the caller's point.
            glc = (__Generated.cmpvisuhandler.VisuPoint)glc.__getDeepCopy(GlobalContext);
            bool result = false;
            __Generated.cmpvisuhandler.VisuPoint available = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            __Generated.cmpvisuhandler.VisuPoint offset = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            __Generated.cmpvisuhandler.VisuPoint limit = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            __Generated.cmpvisuhandler.VisuPoint size = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // The buffers are prepared only once per scroll session: fwv marks them as set up, and
            // isn releases them and clears the flag again.
            if ((object)fxr != context.Visuelembase.Constants2.NullObject && !fxr.fwv)
            {
                // Both flags are set before any size is computed, so jci and izb read and write
                // fxr.ioo instead of ipb from this point on.
                fxr.geb = true;
                fxr.fwv = true;
                // The available size counts both corners, so TopLeft.X 0 and BottomRight.X 199
                // give 200.
                available.X = (short)(Data.PrimaryStore.BottomRight.X - Data.PrimaryStore.TopLeft.X + 1);
                available.Y = (short)(Data.PrimaryStore.BottomRight.Y - Data.PrimaryStore.TopLeft.Y + 1);
                // extent comes from itn and is the base from which the buffer size is cut down
                // below.
                __Generated.cmpvisuhandler.VisuPoint extent = itn(GlobalContext);
                ChildSlots frame = Data.GlobalData.ChartMath.GetRegionOffset(amh, GlobalContext);
                __Generated.cmpvisuhandler.VisuPoint origin = Data.GlobalData.ChartMath.ResolveVisuHandle(context.Visuelembase.AddPoints(glc, frame.Items[0], GlobalContext), GlobalContext);
                // The scroll position comes from fxr.ioi and fxr.ioj through DINT_TO_INT, and the
                // total content size from the two scrollbars' bab values through REAL_TO_INT.
                short scrollX = __ConversionFunctions.DINT_TO_INT(fxr.ioi);
                short scrollY = __ConversionFunctions.DINT_TO_INT(fxr.ioj);
                short totalWidth = __ConversionFunctions.REAL_TO_INT((float)ilt.bab);
                short totalHeight = __ConversionFunctions.REAL_TO_INT((float)ils.bab);
                origin.X = (short)(origin.X + scrollX);
                origin.Y = (short)(origin.Y + scrollY);
                // Offset is how far the scroll position reaches past the room left after the
                // requested size, never below zero; e.g. scrollX 50, available 200, glc.vf 180
                // gives max(0, 50 - 20) = 30.
                offset.X = Math.Max((short)0, (short)(scrollX - (available.X - glc.X)));
                offset.Y = Math.Max((short)0, (short)(scrollY - (available.Y - glc.Y)));
                // Limit clamps the requested extent plus scroll to the total content size, so the
                // buffer never covers space beyond the last column or row.
                limit.X = Math.Min(totalWidth, (short)(glc.X + scrollX));
                limit.Y = Math.Min(totalHeight, (short)(glc.Y + scrollY));
                // Buffer width is the element extent minus the offset and minus whatever part of
                // the content lies beyond the limit; e.g. extent 400, offset 30, total 500, limit
                // 230 gives 400 - 30 - 270 = 100.
                size.X = (short)(extent.X - offset.X - (totalWidth - limit.X));
                size.Y = (short)(extent.Y - offset.Y - (totalHeight - limit.Y));
                // With a row header the width grows by its width, and with a column header the
                // height grows by one row height (irz), so the header strips fit inside the main
                // buffer.
                if (ixt(GlobalContext))
                {
                    size.X = (short)(size.X + ixi(GlobalContext));
                }
                if (iwk(GlobalContext))
                {
                    size.Y = (short)(size.Y + ColumnCount2);
                }
                // iyz receives the clamped offset before the visible row count and last column are
                // worked out.
                iyz(offset.X, offset.Y, GlobalContext);
                // The visible row count is the element's own height plus the clamped scroll span,
                // divided by the row height irz; a zero irz would make this division throw.
                iwq((short)((amh.ahu[(int)context.Visuelembase.Constants2.CornerBottomRight].vg - amh.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].vg + limit.Y - offset.Y) / ColumnCount2), GlobalContext);
                // The last visible column index is set before the column buffers are built,
                // because izb stores it in fxr.ioo only while fwv is true.
                izb((short)(izh(jac(GlobalContext), size.X, GlobalContext) - 1), GlobalContext);
                // The draw origin moves back by the element's top-left corner and the offset, and
                // forward by the scroll and the header sizes from ith and izu.
                fxr.iop.vf = (short)(-amh.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].vf + scrollX - offset.X + ith(GlobalContext));
                fxr.iop.vg = (short)(-amh.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].vg + scrollY - offset.Y + izu(GlobalContext));
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].vf = 0;
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerTopLeft].vg = 0;
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerTopRight].vf = size.X;
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerTopRight].vg = 0;
                // The bottom-right corner gets its own copy of size rather than the local object.
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerBottomRight] = (__Generated.cmpvisuhandler.VisuPoint)size.__getDeepCopy(GlobalContext);
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerBottomLeft].vf = 0;
                fxr.ioq.ahu[(int)context.Visuelembase.Constants2.CornerBottomLeft].vg = size.Y;
                // Buffer 0 holds the scrolled body, buffer 1 the column header strip, buffer 2 the
                // row header strip and buffer 3 the fixed corner; bym and byn mark which axis each
                // one stays fixed on.
                fxr.ior[0].size.vf = size.X;
                fxr.ior[0].size.vg = size.Y;
                fxr.ior[0].bjq.vf = (short)(scrollX - offset.X);
                fxr.ior[0].bjq.vg = (short)(scrollY - offset.Y);
                fxr.ior[0].bym = false;
                fxr.ior[0].byn = false;
                fxr.ior[1].size.vf = size.X;
                // Header strips are one row height (irz) or header width (ixi) plus 3, leaving
                // room for the frame lines.
                fxr.ior[1].size.vg = (short)(ColumnCount2 + 3);
                fxr.ior[1].bjq.vf = (short)(scrollX - offset.X);
                fxr.ior[1].bjq.vg = 0;
                fxr.ior[1].bym = false;
                fxr.ior[1].byn = true;
                fxr.ior[2].size.vf = (short)(ixi(GlobalContext) + 3);
                fxr.ior[2].size.vg = size.Y;
                fxr.ior[2].bjq.vf = 0;
                fxr.ior[2].bjq.vg = (short)(scrollY - offset.Y);
                fxr.ior[2].bym = true;
                fxr.ior[2].byn = false;
                fxr.ior[3].size.vf = (short)(ixi(GlobalContext) + 3);
                fxr.ior[3].size.vg = (short)(ColumnCount2 + 3);
                fxr.ior[3].bjq.vf = 0;
                fxr.ior[3].bjq.vg = 0;
                fxr.ior[3].bym = true;
                fxr.ior[3].byn = true;
                // Each buffer gets a new handle from ami.cdc before ami.PaintBuffer sizes it; isn releases
                // these same four handles, so the count of 4 has to match in both places.
                for (short index = 0; index <= 3; index++)
                {
                    fxr.ior[index].byd = Data.Timer.dcp(GlobalContext);
                    // Each buffer is created at the size set above, so every ior size must be
                    // final before this loop.
                    Data.PaintBuffer.CreateBuffer(fxr.ior[index].byd, fxr.ior[index].size.vf, fxr.ior[index].size.vg, 1L, GlobalContext);
                }
                // Columns are told how many rows fit in the buffer height, e.g. 240 / 20 = 12.
                jky((short)(size.Y / ColumnCount2), GlobalContext);
                jlo(iux(GlobalContext), GlobalContext);
                result = true;
            }
            return result;
        }

        public override bool iyg(long nb, IGlobalContext GlobalContext)
        {
            return jkc.jgq(nb, GlobalContext);
        }

        public override short jbj(IGlobalContext GlobalContext)
        {
            // Forwards to jkb.iki; izq also ends up here.
            return jkb.iki(GlobalContext);
        }

        public override bool ixo(short iuo, short ivu, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgb(ivu, GlobalContext);
            return true;
        }

        public override bool jam(short iuo, long nb, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jgm(nb, GlobalContext);
        }

        public override bool jbx(short iuo, short imk, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jjl(imk, GlobalContext);
        }

        public override bool iua(bool ity, IGlobalContext GlobalContext)
        {
            return jkc.jgl(ity, GlobalContext);
        }

        /// <summary>
        /// amj is true only when none of the six animation objects has been created, meaning the
        /// element is static.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            amj = (object)OverlayPen == context.Visuelembase.Constants2.NullObject
                && (object)HelpElement == context.Visuelembase.Constants2.NullObject
                && (object)DataBinder == context.Visuelembase.Constants2.NullObject
                && (object)ClickBinding == context.Visuelembase.Constants2.NullObject
                && (object)foh == context.Visuelembase.Constants2.NullObject
                && (object)fog == context.Visuelembase.Constants2.NullObject;
            // ils is asked to work out its own static state whatever amj turns out to be.
            ils.SetStaticState(GlobalContext);
            bool hasElementCall = (object)CallHandler != context.Visuelembase.Constants2.NullObject;
            short rowCount = 0;
            // Without a complex element call every column gets the body row height irz and the row
            // count from itx; with one, only jgl is told about it.
            if (!hasElementCall)
            {
                ShortWrapper count = new ShortWrapper((short)0);
                // itx reports the row count through the ShortWrapper, which starts at 0.
                itx(count, GlobalContext);
                rowCount = count.value;
            }
            if (!(jey.jfa == context.Visuelembase.Constants2.NullObject))
            {
                // This loops up to ilu, not up to jey.gud as jky and jlc do.
                for (short column = 0; column < ilu; column++)
                {
                    jey.jfa[column].jgl(hasElementCall, GlobalContext);
                    if (!hasElementCall)
                    {
                        jey.jfa[column].jfx(ColumnCount2, GlobalContext);
                        jey.jfa[column].jiw = rowCount;
                    }
                }
            }
            // Always returns false.
            return false;
        }

        public override bool iyc(short iuo, bool ity, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgl(ity, GlobalContext);
            return true;
        }

        public override bool itu(short iuo, short jcx, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgo(jcx, GlobalContext);
            return true;
        }

        public override bool jcr(IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            // True when jey.jfa is not the NullObject marker.
            return !(jey.jfa == context.Visuelembase.Constants2.NullObject);
        }

        public override bool jbe(short iuo, short jcz, IGlobalContext GlobalContext)
        {
            // Sets the column's row count jiw, which HandleInput uses as its row bound and izw
            // returns.
            jey.jfa[iuo].jiw = jcz;
            return true;
        }

        public virtual void jlj(IGlobalContext GlobalContext)
        {
        }

        public override __Generated.cmpvisuhandler.VisuRectangle ixe(short iuo, short imk, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jhg(imk, GlobalContext);
        }

        public override bool ixu(TextStyle gyy, IGlobalContext GlobalContext)
        {
            // jkc gets a copy of the style rather than the caller's object.
            gyy = (TextStyle)gyy.__getDeepCopy(GlobalContext);
            jkc.jfw(gyy, GlobalContext);
            return true;
        }

        public override bool ixv(short iuo, short jeb, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgt(jeb, GlobalContext);
            return true;
        }

        public override short izw(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jiw;
        }

        public override short izq(IGlobalContext GlobalContext)
        {
            return jbj(GlobalContext);
        }

        public override __Generated.visuelems.Gqi izl(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jga(GlobalContext);
        }

        public override void ixy(short iuo, IVisualisationIEC adv, long jec, long jed, long jee, long jef, bool jeg, bool jeh, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].Initialize(adv, jec, jed, jee, jef, jeg, jeh, GlobalContext);
        }

        /// <summary>
        /// Writes to whichever store jci currently reads from, so a value set during a scroll
        /// session does not overwrite ipb.
        /// </summary>
        public override bool izb(short ird, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            if ((object)fxr != context.Visuelembase.Constants2.NullObject && fxr.fwv)
            {
                fxr.ioo = ird;
            }
            else
            {
                ipb = ird;
            }
            return false;
        }

        public override bool jbd(IVisualisationIEC adv, long jec, long jed, long jee, long jef, bool jeg, bool jeh, IGlobalContext GlobalContext)
        {
            return jkc.Initialize(adv, jec, jed, jee, jef, jeg, jeh, GlobalContext);
        }

        /// <summary>
        /// Replaces column fsi with a deep copy of column fsg, so later changes to one do not
        /// affect the other.
        /// </summary>
        public override void ixs(short fsi, short fsg, IGlobalContext GlobalContext)
        {
            // An fsi or fsg outside jey.jfa throws IndexOutOfRangeException.
            jey.jfa[fsi] = (Jfb)jey.jfa[fsg].__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Returns null for a row index outside 0 to the column's cell count.
        /// </summary>
        public override IVisualElementIEC jan(short iuo, short imk, IGlobalContext GlobalContext)
        {
            // Only imk is bounded, by the column's jjv count; with 5 cells, for example, imk 5
            // returns null, while iuo itself is not checked.
            if (0 <= imk & imk < jey.jfa[iuo].jjv(GlobalContext))
            {
                return jey.jfa[iuo].jje(imk, GlobalContext);
            }
            return null;
        }

        public override __Generated.cmpvisuhandler.VisuRectangle izo(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jhf(GlobalContext);
        }

        public override bool jao(short iuo, short vf, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jgp(vf, GlobalContext);
        }

        public override bool jbm(IGlobalContext GlobalContext)
        {
            return jkb.ikb(GlobalContext);
        }

        public override short iwx(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jiy;
        }

        public override bool iue(short iuo, TextStyle gyy, TextStyle iqi, IGlobalContext GlobalContext)
        {
            gyy = (TextStyle)gyy.__getDeepCopy(GlobalContext);
            // Both styles are copied before use; the first goes to jfw and the second to jhb.
            iqi = (TextStyle)iqi.__getDeepCopy(GlobalContext);
            jey.jfa[iuo].jfw(gyy, GlobalContext);
            jey.jfa[iuo].jhb(iqi, GlobalContext);
            return true;
        }

        public override bool jav(ElementLook jdo, IGlobalContext GlobalContext)
        {
            // jkc gets a copy of the ElementLook; izx does the same for one column.
            jdo = (ElementLook)jdo.__getDeepCopy(GlobalContext);
            jkc.SubtractPoints(jdo, GlobalContext);
            return true;
        }

        public override bool iys(short iuo, short jcs, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jge(jcs, GlobalContext);
            return true;
        }

        public override bool izx(short iuo, ElementLook jdo, IGlobalContext GlobalContext)
        {
            jdo = (ElementLook)jdo.__getDeepCopy(GlobalContext);
            jey.jfa[iuo].SubtractPoints(jdo, GlobalContext);
            return true;
        }

        /// <summary>
        /// Height uses the row count of column 0 only, so at least one column must exist.
        /// </summary>
        public virtual __Generated.cmpvisuhandler.VisuPoint jlk(IGlobalContext GlobalContext)
        {
            __Generated.cmpvisuhandler.VisuPoint size = new __Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            // Width is the sum of izd, each column's jfz, over iyn columns.
            for (short column = 0; column < iyn(GlobalContext); column++)
            {
                size.X = (short)(size.X + izd(column, GlobalContext));
            }
            // Height is ColumnCount2 times column 0's jir, for example 20 × 12 = 240; a product
            // beyond 32767 wraps when cast to short.
            size.Y = (short)(ColumnCount2 * ize(0, GlobalContext));
            return size;
        }

        public override bool jbb(short iuo, bool jer, IGlobalContext GlobalContext)
        {
            jey.jfa[iuo].jgn(jer, GlobalContext);
            return true;
        }

        public override bool jch(short iuo, long nb, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jgq(nb, GlobalContext);
        }

        /// <summary>
        /// Only events the base class leaves unhandled and that are of kind aks are searched for a
        /// matching cell; the result still reports the base class outcome.
        /// </summary>
        public override bool HandleInput(IVisuStructEvent vk, IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)(object)GlobalContext;
            __Generated.cmpvisuhandler.VisuEvent inputEvent = (__Generated.cmpvisuhandler.VisuEvent)(object)vk;
            // The base class always sees the event first, and the search below never changes the
            // returned value.
            bool handled = base.HandleInput(inputEvent, GlobalContext);
            if (!handled && inputEvent.Source == context.Cmpvisuhandler.EventKind.DialogClosed)
            {
                // __Flags is cast to Dzh, so a payload of another type throws
                // InvalidCastException.
                Dzh eventData = (Dzh)inputEvent.__Flags;
                if ((object)eventData != context.Visuelembase.Constants2.NullObject)
                {
                    IVisualElementIEC target = eventData.bow;
                    if ((object)target != context.Visuelembase.Constants2.NullObject)
                    {
                        // Only the first jey.gud columns are searched, and in each only the first
                        // jiw rows.
                        short columnCount = jey.gud;
                        short column = 0;
                        short row = 0;
                        bool found = false;
                        // Linear search over every column and row, comparing cell references by
                        // identity; it stops at the first match, so column and row then name the
                        // hit cell.
                        while (!found && column < columnCount)
                        {
                            short rowCount = jey.jfa[column].jiw;
                            row = 0;
                            while (!found && row < rowCount)
                            {
                                IVisualElementIEC cell = jey.jfa[column].jje(row, GlobalContext);
                                found = (object)cell == (object)target;
                                if (!found)
                                {
                                    row++;
                                }
                            }
                            if (!found)
                            {
                                column++;
                            }
                        }
                        // The click is passed on as column and row indices in bff; irw must be set
                        // whenever a cell is found, because it is called without a check.
                        if (found)
                        {
                            bff.imh = context.Visuelemswincontrols.Ims.imv;
                            bff.imj = column;
                            bff.imk = row;
                            bff.imi = context.Visuelemswincontrols.Ims.inb;
                            // bff is a field of this element, so each hit overwrites the previous
                            // indices before the handler runs.
                            CallHandler.ElementCall((IVisualElementIEC)this, Visualisation, (object)bff, GlobalContext);
                        }
                    }
                }
            }
            return handled;
        }

        public virtual void jlo(short iuh, IGlobalContext GlobalContext)
        {
        }

        public override Jdw ixr(short iuo, IGlobalContext GlobalContext)
        {
            // Returns a copy of the column's jik, so changes made by the caller do not reach the
            // column.
            return (Jdw)jey.jfa[iuo].jik.__getDeepCopy(GlobalContext);
        }

        public override short izd(short iuo, IGlobalContext GlobalContext)
        {
            // Returns the column's jfz, which jlk sums into the total width.
            return jey.jfa[iuo].jfz(GlobalContext);
        }

        public override bool izn(short jel, IGlobalContext GlobalContext)
        {
            return jkc.jku(jel, GlobalContext);
        }

        public override TextStyle iyv(IGlobalContext GlobalContext)
        {
            // Returns foa itself, so changes by the caller affect the style this element uses, or
            // the shared context object if it was never replaced.
            return foa;
        }

        public override bool jaf(short iuo, IGlobalContext GlobalContext)
        {
            return jey.jfa[iuo].jij;
        }

        public override bool jbz(short iuo, bool baq, IGlobalContext GlobalContext)
        {
            // Shows or hides column iuo; ixh does the same for jkc.
            jey.jfa[iuo].SetVisible(baq, GlobalContext);
            return true;
        }

    }
}
