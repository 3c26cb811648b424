/*
 * Holds the state of one visual element and carries it through reset, keyed configuration,
 * painting, input and redraw tracking. __init resets the fields. CreateAnimationInstances and
 * CreateMultipleUsageInstances create the optional members cvm, bxg, bxh, bxi and bxl, and only
 * then can SetValuesGeneric write into them from a Hashtable of numeric keys. amw fills bwk and
 * bwj from bxe and bxd and runs the optional members on them; amv paints from those fields, and
 * HandleInput hit-tests through cvo, a polygon of four corner arcs whose radii come from cve, cvf,
 * cvg and cvh. cs folds the optional members and bxp into a 32-bit checksum, and GetUpdateRects
 * compares it each cycle to decide whether the element's area must be invalidated.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{

    using global::System;

    using System.Collections;

    using global::System.Collections.Generic;

    using global::_3S.ElreVia.ConvertedIECCode;



    using global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

    using __GlobalContext = global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext;

    public partial class Cvd : global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo, global::_3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, global::_3S.ElreVia.VisuGenerated.IVisualElementIEC, global::_3S.ElreVia.VisuGenerated.IGenericAccess
    {





        /// <summary>
        /// Sets the error code to 0 and the error text to "???", then calls arm, which runs __init,
        /// so every field has been reset by the time construction returns. The cast of
        /// GlobalContext throws InvalidCastException unless the object is the __GlobalContext type.
        /// </summary>
        public Cvd(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
        {
            this.bxp = 0;
            this.bxq = "???";
            global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __ctxtemp = (global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }



        /// <summary>
        /// Resets this element's own fields after base.__init. The four corner shorts become 0 and
        /// the owned helper objects get new instances. The optional members cvm, bxg, bxi, bxk and
        /// bxl become null so CreateAnimationInstances can tell they are missing, and bxh takes the
        /// Ct.zk object held by the context.
        /// </summary>
        public override void __init(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __ctxtemp = (global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
            this.cve = (short)0;
            this.cvf = (short)0;
            this.cvg = 0;
            this.cvh = (short)0;
            this.cvi = new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cvj(GlobalContext);
            this.cvk = new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cvj(GlobalContext);
            this.cvl = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu(GlobalContext);
            this.cvm = null;
            this.bxd = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ex(GlobalContext);
            this.bxe = new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bxf(GlobalContext);
            this.bxg = null;
            // bxh starts as the object stored in the context rather than a new one, so every
            // element set up through the same context refers to that same object until
            // CreateMultipleUsageInstances replaces it.
            this.bxh = __ctxtemp.Visuelembase.Ct.zk;
            this.bxi = null;
            this.bxk = null;
            this.bxl = null;
            this.bxm = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef(GlobalContext);
            this.bwk = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey(GlobalContext);
            this.cvn = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            this.csu = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            this.bwj = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext);

        }

        /// <summary>
        /// Builds a new element through the constructor, which already runs __init, and then
        /// overwrites its fields from this one via __MOVE. The copy therefore shares every field
        /// that __MOVE assigns directly.
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;

            mnvisuelem.Cvd __temp = new mnvisuelem.Cvd(GlobalContext);
            __temp.__MOVE(this, GlobalContext);
            return __temp;
        }

        /// <summary>
        /// Copies another Cvd's state into this one. Fields taken through __getDeepCopy (amg, amh,
        /// cvi, cvk, cvl, bxd, bxe, bxm, bwk, cvn, csu, bwj) receive the results of that call. The
        /// optional members cvm, bxg, bxh, bxi, bxk and bxl and the char arrays bxb and bxc are
        /// assigned directly, so source and copy refer to the same objects afterwards. bxp and bxq
        /// are not among the copied fields, so a copy keeps what its constructor set. obj must be a
        /// Cvd, or the cast throws.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            mnvisuelem.Cvd __flocalobject = (mnvisuelem.Cvd)obj;
            this.ami = __flocalobject.ami;
            this.amj = __flocalobject.amj;
            this.amk = __flocalobject.amk;
            this.aml = __flocalobject.aml;
            this.amm = __flocalobject.amm;
            this.amn = __flocalobject.amn;
            this.amo = __flocalobject.amo;
            this.amg = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)__flocalobject.amg.__getDeepCopy(GlobalContext);




            this.amh = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)__flocalobject.amh.__getDeepCopy(GlobalContext);



            this.cve = __flocalobject.cve;
            this.cvf = __flocalobject.cvf;
            this.cvg = __flocalobject.cvg;
            this.cvh = __flocalobject.cvh;
            this.cvi = (global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cvj)__flocalobject.cvi.__getDeepCopy(GlobalContext);
            this.cvk = (global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cvj)__flocalobject.cvk.__getDeepCopy(GlobalContext);
            this.cvl = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu)__flocalobject.cvl.__getDeepCopy(GlobalContext);


            // Because cvm and the members down to bxl are shared references, a value
            // SetValuesGeneric later writes into one of them, for example cvm.cz, is seen by both
            // elements.
            this.cvm = __flocalobject.cvm;
            this.bxb = __flocalobject.bxb;
            this.bxc = __flocalobject.bxc;
            this.bxd = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ex)__flocalobject.bxd.__getDeepCopy(GlobalContext);



            this.bxe = (global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Bxf)__flocalobject.bxe.__getDeepCopy(GlobalContext);
            this.bxg = __flocalobject.bxg;
            this.bxh = __flocalobject.bxh;
            this.bxi = __flocalobject.bxi;
            this.bxk = __flocalobject.bxk;
            this.bxl = __flocalobject.bxl;
            this.bxm = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)__flocalobject.bxm.__getDeepCopy(GlobalContext);

            this.bwk = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)__flocalobject.bwk.__getDeepCopy(GlobalContext);

            this.cvn = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea)__flocalobject.cvn.__getDeepCopy(GlobalContext);

            this.csu = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed)__flocalobject.csu.__getDeepCopy(GlobalContext);

            this.bwj = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)__flocalobject.bwj.__getDeepCopy(GlobalContext);

        }




        /// <summary>
        /// Writes each value whose key is present in values into the field that key maps to,
        /// through Convert.ToInt16/ToInt32/ToInt64, a bool unbox, a char-array conversion or a new
        /// __IecString. Keys that are absent leave their fields unchanged. Keys are looked up as
        /// boxed long, and Hashtable compares keys with Equals, so a key stored as an int of the
        /// same value is not found.
        /// </summary>
        public virtual void SetValuesGeneric(global::System.Collections.Hashtable values)
        {
            object __key = null;
            object __value = null;
            // A single try covers all keys, so the first failing step ends processing and every
            // later key is skipped. Failures include an OverflowException from an out-of-range
            // number, an InvalidCastException where a bool is unboxed, and a
            // NullReferenceException from an optional member that does not exist yet.
            try
            {
                // cve, cvf, cvg and cvh are the four corner values that HandleInput passes to cvo
                // and amv passes to ctf. Convert.ToInt16 rounds a double to the nearest integer
                // (halves to even) and throws for anything outside -32768..32767, such as 40000.
                __key = (long)2279910487;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cve = Convert.ToInt16(__value);
                }
                __key = (long)38919010;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvf = Convert.ToInt16(__value);
                }
                __key = (long)3474363058;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvg = Convert.ToInt16(__value);
                }
                __key = (long)3531161515;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvh = Convert.ToInt16(__value);
                }
                // The keys from here through cep.bep fill cvi and its nested cep. amv reads these
                // by default and switches to the cvk set only when cvm exists and cvm.cz is true.
                __key = (long)1209799125;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.qv = (long)Convert.ToInt64(__value);
                }
                __key = (long)3290380938;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.agp = (long)Convert.ToInt64(__value);
                }
                __key = (long)2469879252;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    // (bool) is an unbox, not a conversion: a stored 1 or "true" throws
                    // InvalidCastException here and stops all remaining keys.
                    this.cvi.ceo = (bool)__value;
                }
                __key = (long)1710166591;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bei = (long)Convert.ToInt64(__value);
                }
                __key = (long)4242948997;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bej = (long)Convert.ToInt64(__value);
                }
                __key = (long)1043349796;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.ahw = (short)Convert.ToInt16(__value);
                }
                __key = (long)3477252150;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bek = (short)Convert.ToInt16(__value);
                }
                __key = (long)3091568800;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bel = (short)Convert.ToInt16(__value);
                }
                __key = (long)1700324536;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bem = (short)Convert.ToInt16(__value);
                }
                __key = (long)530558148;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.ben = (short)Convert.ToInt16(__value);
                }
                __key = (long)3927713115;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.beo = (short)Convert.ToInt16(__value);
                }
                __key = (long)1512682055;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvi.cep.bep = (long)Convert.ToInt64(__value);
                }
                // These keys set the same fields for cvk, the alternative set amv takes its
                // rectangle, flag and cep values from when cvm.cz is true.
                __key = (long)1805983408;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.qv = (long)Convert.ToInt64(__value);
                }
                __key = (long)2759319677;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.agp = (long)Convert.ToInt64(__value);
                }
                __key = (long)453180446;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.ceo = (bool)__value;
                }
                __key = (long)2407129972;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bei = (long)Convert.ToInt64(__value);
                }
                __key = (long)376484558;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bej = (long)Convert.ToInt64(__value);
                }
                __key = (long)2105947040;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.ahw = (short)Convert.ToInt16(__value);
                }
                __key = (long)782673631;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bek = (short)Convert.ToInt16(__value);
                }
                __key = (long)1503761993;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bel = (short)Convert.ToInt16(__value);
                }
                __key = (long)699278086;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bem = (short)Convert.ToInt16(__value);
                }
                __key = (long)856343688;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.ben = (short)Convert.ToInt16(__value);
                }
                __key = (long)1976288634;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.beo = (short)Convert.ToInt16(__value);
                }
                __key = (long)383743481;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvk.cep.bep = (long)Convert.ToInt64(__value);
                }
                // cvl supplies vi, agw and agx to the local rgTemp in amv, where agw and agx are
                // widened to long and masked to 32 bits.
                __key = (long)2678395525;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvl.vi = (short)Convert.ToInt16(__value);
                }
                __key = (long)1782330054;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvl.agw = (short)Convert.ToInt16(__value);
                }
                __key = (long)2827249010;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvl.agx = (short)Convert.ToInt16(__value);
                }
                // cvm is dereferenced without a null test, so CreateAnimationInstances must
                // already have created it for this same key. Otherwise the NullReferenceException
                // is caught below and the remaining keys are skipped.
                __key = (long)850586690;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.cvm.cz = (bool)__value;
                }
                // bxb and bxc receive char arrays converted from strings; amw passes both to
                // GetLanguageText together with bwj and bxh.
                __key = (long)823443203;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxb = __IecString.__toCharArray((string)__value);
                }
                __key = (long)3438453433;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxc = __IecString.__toCharArray((string)__value);
                }
                // amw copies bxd.np and bxd.agz into bwj. np is what amv draws and GetText
                // returns, and agz goes into the tooltip built by GetTooltip.
                __key = (long)390574330;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxd.np = __IecString.__toCharArray((string)__value);
                }
                __key = (long)571893170;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxd.agz = __IecString.__toCharArray((string)__value);
                }
                // amw copies bxe.ahz, bxe.aia and bxe.rg into bwk, where amv and GetTextProperties
                // read them. The rg.aha key stores a new __IecString built from the string value.
                __key = (long)3942669083;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.ahz = (short)Convert.ToInt16(__value);
                }
                __key = (long)2411094409;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.aia = (short)Convert.ToInt16(__value);
                }
                __key = (long)1103103096;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.rg.aha = new __IecString((string)__value);
                }
                __key = (long)4095817398;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.rg.ahb = (short)Convert.ToInt16(__value);
                }
                __key = (long)3165126395;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.rg.agl = (long)Convert.ToInt64(__value);
                }
                __key = (long)894824206;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.rg.ahc = (long)Convert.ToInt64(__value);
                }
                __key = (long)3522492328;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxe.rg.ahd = (long)Convert.ToInt64(__value);
                }
                // Besides the string, the keys for ez and fa also point bxg.ea back at this
                // element and clear ff; the keys for blk and bll set only the string. bxg must
                // already exist, created by CreateAnimationInstances for these keys.
                __key = (long)2477733581;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxg.ez = (string)__value;
                    this.bxg.ea = this;
                    this.bxg.ff = false;
                }
                __key = (long)2477733598;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxg.blk = (string)__value;
                }
                __key = (long)4168582468;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxg.fa = (string)__value;
                    this.bxg.ea = this;
                    this.bxg.ff = false;
                }
                __key = (long)4168582485;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxg.bll = (string)__value;
                }
                // bxg is reached here through the Ak type, as it is in cs, amv and GetTooltip,
                // although CreateAnimationInstances creates it as Al.
                __key = (long)2589246937;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)bxg).eu = (int)Convert.ToInt32(__value);
                }
                // These four keys write into bxh. After __init that is the context's Ct.zk object,
                // so unless CreateMultipleUsageInstances has already replaced it, these writes
                // change an object other elements may share.
                __key = (long)2114174855;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxh.agq = new __IecString((string)__value);
                }
                __key = (long)3774423699;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxh.agr = new __IecString((string)__value);
                }
                __key = (long)1759708742;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxh.ags = new __IecString((string)__value);
                }
                __key = (long)1965383614;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxh.agt = (int)Convert.ToInt32(__value);
                }
                // bxi.el and the bxi fields after it are reached without null tests, so
                // CreateAnimationInstances must have created bxi for one of its keys first.
                __key = (long)3913753950;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.el.aha = new __IecString((string)__value);
                }
                __key = (long)2073431371;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.el.ahb = (short)Convert.ToInt16(__value);
                }
                __key = (long)1845689383;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.el.agl = (long)Convert.ToInt64(__value);
                }
                __key = (long)4141274772;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.el.ahc = (long)Convert.ToInt64(__value);
                }
                __key = (long)55702900;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.el.ahd = (long)Convert.ToInt64(__value);
                }
                __key = (long)3718999670;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.nb = (long)Convert.ToInt64(__value);
                }
                __key = (long)518523764;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxi.em = (int)Convert.ToInt32(__value);
                }
                // bxk is replaced wholesale by the stored object, which must be castable to Ff. A
                // stored null sets bxk to null.
                __key = (long)2831247615;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxk = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff)__value;
                }
                __key = (long)2880254039;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxl.ei.ue = (bool)__value;
                }
                __key = (long)2496894244;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxl.ei.agy = (bool)__value;
                }
                __key = (long)1992176533;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxl.ej = (int)Convert.ToInt32(__value);
                }
                // These keys write into amg, the object whose vf, vg, uc and ud are read by amv,
                // HandleInput, GetUpdateRects and cvo. In GetUpdateRects and byk, uc and ud are
                // added to vf and vg.
                __key = (long)1649127785;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.amg.vf = (short)Convert.ToInt16(__value);
                }
                __key = (long)357335551;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.amg.vg = (short)Convert.ToInt16(__value);
                }
                __key = (long)2422045748;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.amg.uc = (short)Convert.ToInt16(__value);
                }
                __key = (long)2134141914;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.amg.ud = (short)Convert.ToInt16(__value);
                }
                __key = (long)3719097617;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.amg.ahw = (short)Convert.ToInt16(__value);
                }
                // This second key also assigns bxk in the same way. When both keys are present,
                // this one wins because it is processed last.
                __key = (long)9223372036854775793;
                if (values.ContainsKey(__key))
                {
                    __value = values[__key];
                    this.bxk = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff)__value;
                }
            }
            catch (Exception e)
            {
                // Only the key and value of the failing assignment are printed. The exception is
                // not rethrown, so the caller is not told that later keys were skipped.
                System.Console.WriteLine("Invalid assignment: id = " + __key + ", value = " + __value);
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// For each key whose member must exist before SetValuesGeneric writes into it, creates
        /// that member: cvm as Aa, bxg as Al, bxh as Eb, bxi as Aj, bxl as Ai. Each creation
        /// happens only while the field is null, so repeated calls, and several keys for the same
        /// member, keep the first instance. bxk has no entry here because SetValuesGeneric assigns
        /// it directly.
        /// </summary>
        public virtual void CreateAnimationInstances(global::System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object __key = null;
            try
            {
                __key = (long)850586690;
                if (values.ContainsKey(__key))
                {
                    if (null == this.cvm) this.cvm = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aa(GlobalContext);
                }
                __key = (long)2477733581;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                // This key and the three after it create bxg but have no matching assignment in
                // SetValuesGeneric.
                __key = (long)3079812980;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                __key = (long)4168582468;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                __key = (long)356777407;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                __key = (long)2029024410;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                __key = (long)1154294896;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                __key = (long)2589246937;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxg) this.bxg = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Al(GlobalContext);
                }
                // bxh is created here only while it is null. After __init it holds Ct.zk, so this
                // has an effect only if that object is null; CreateMultipleUsageInstances is the
                // method that always gives the element its own Eb.
                __key = (long)2114174855;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxh) this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)3774423699;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxh) this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)1759708742;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxh) this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)1965383614;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxh) this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)3913753950;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)2073431371;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)1845689383;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)4141274772;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)55702900;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)3718999670;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)518523764;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxi) this.bxi = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Aj(GlobalContext);
                }
                __key = (long)2880254039;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxl) this.bxl = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                }
                __key = (long)2496894244;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxl) this.bxl = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                }
                __key = (long)1992176533;
                if (values.ContainsKey(__key))
                {
                    if (null == this.bxl) this.bxl = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ai(GlobalContext);
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is printed. The key being processed is not reported, and
                // later keys are skipped.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// For any of the four keys that fill bxh, replaces bxh with a new Eb even when one already
        /// exists. This detaches the element from the Ct.zk object set by __init, so
        /// SetValuesGeneric writes go to this element alone. Calling it again discards the previous
        /// instance and anything written into it.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(global::System.Collections.Hashtable values, IGlobalContext GlobalContext)
        {
            object __key = null;
            try
            {
                __key = (long)2114174855;
                if (values.ContainsKey(__key))
                {
                    this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)3774423699;
                if (values.ContainsKey(__key))
                {
                    this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)1759708742;
                if (values.ContainsKey(__key))
                {
                    this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
                __key = (long)1965383614;
                if (values.ContainsKey(__key))
                {
                    this.bxh = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eb(GlobalContext);
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Stores the error code. While bxp is nonzero, GetTooltip returns the error text instead
        /// of the normal tooltip, and cs folds bxp into the checksum, so a new code can trigger a
        /// redraw through GetUpdateRects.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            Cvd __inst = this;
            __inst.bxp = (long)(dwError);
        }

        /// <summary>
        /// Stores the string in bxq. The tooltip shown for errors is derived from bxp by
        /// Visu_FctGetErrorTextConverted, not from this text.
        /// </summary>
        public void SetErrorText(string stError)
        {
            Cvd __inst = this;
            __inst.bxq = (string)(stError);
        }

        /// <summary>
        /// Reinitialises the element by calling __init and returns false. The constructor uses it
        /// to perform the first reset.
        /// </summary>
        public override bool arm(bool bwz, bool baj, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            __inst.__init(GlobalContext);
            bool __result = default(bool);
            return __result;
        }

        /// <summary>
        /// Builds a 32-bit checksum of the dynamic state by folding values through
        /// VisuFctAddChecksum: the cs of bxl, bxi, bxg and cvm when each differs from E.yd, a value
        /// Bn derives from bxh and bwj, and finally bxp. Intermediate results are masked with
        /// 4294967295 to keep the low 32 bits, so 0x1_0000_0005 becomes 5. The last fold is not
        /// masked here; GetUpdateRects masks it.
        /// </summary>
        public override long cs(IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            long dwChecksum = default(long);
            long dynMembersChecksum = default(long);
            dwChecksum = (long)(0);
            if ((__inst.bxl != __ctxtemp.Visuelembase.E.yd))
            {
                dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, __inst.bxl.cs(GlobalContext), GlobalContext)) & 4294967295;
            }
            if ((__inst.bxi != __ctxtemp.Visuelembase.E.yd))
            {
                dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, __inst.bxi.cs(GlobalContext), GlobalContext)) & 4294967295;
            }
            if ((__inst.bxg != __ctxtemp.Visuelembase.E.yd))
            {
                dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).cs(GlobalContext), GlobalContext)) & 4294967295;
            }
            // bxh and bwj are included in every call, because no comparison with E.yd guards this
            // step.
            dynMembersChecksum = (long)(__ctxtemp.Visuelembase.Bn(__inst.bxh, __inst.bwj, GlobalContext)) & 4294967295;
            dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, dynMembersChecksum, GlobalContext)) & 4294967295;
            if ((__inst.cvm != __ctxtemp.Visuelembase.E.yd))
            {
                dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, __inst.cvm.cs(GlobalContext), GlobalContext)) & 4294967295;
            }
            // Folding in bxp lets SetErrorState with a new code change the checksum, which
            // GetUpdateRects then treats as a change to redraw.
            dwChecksum = (long)(__ctxtemp.Visuelembase.VisuFctAddChecksum(dwChecksum, __inst.bxp, GlobalContext));

            return dwChecksum;
        }

        /// <summary>
        /// This override has no effect beyond the cast, which still throws if GlobalContext is not
        /// __GlobalContext.
        /// </summary>
        public override void alb(IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
        }

        /// <summary>
        /// Paints the element. It returns early when bxm.ue is set, and otherwise takes its values
        /// from cvi, or from cvk when cvm exists and cvm.cz is true. It draws the shape through
        /// ctf; then, if bwj.np holds text, it lets bxg adjust bwj and draws the text through rz.
        /// Every path returns false.
        /// </summary>
        public override bool amv(long nb, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            bool bOverwritten = default(bool);
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea rcFinalRect = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ea(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed rgTemp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ed(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em bdu = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm scp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V scpLimit = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            char[] triggerText;
            long triggerKind = 0;
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo rgTempElemPos = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo(GlobalContext);
            bool bInvalidated = default(bool);
            // amw produces bxm from bxl; while its ue flag is true, nothing is drawn.
            if ((__inst.bxm.ue))
            {
                return bOverwritten;
            }
            // agw and agx are widened to long and masked to 32 bits, so a short of -1 becomes
            // 4294967295 in rgTemp.
            rgTemp.agw = (long)(__inst.cvl.agw) & 4294967295;
            rgTemp.agx = (long)(__inst.cvl.agx) & 4294967295;
            rgTemp.vi = __inst.cvl.vi;
            // rcFinalRect, bInvalidated and scp start from cvi. scpLimit takes bek and bel from
            // scp after it is copied, so when the cvk branch replaces scp, scpLimit follows it.
            rcFinalRect.agp = (long)(__inst.cvi.agp) & 4294967295;
            rcFinalRect.qv = (long)(__inst.cvi.qv) & 4294967295;
            bInvalidated = (bool)(__inst.cvi.ceo);
            scp = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm)__inst.cvi.cep.__getDeepCopy(GlobalContext);
            scpLimit.vf = scp.bek;
            scpLimit.vg = scp.bel;
            rgTempElemPos = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)__inst.amg.__getDeepCopy(GlobalContext);
            // The && short-circuits, so cvm.cz is read only when cvm differs from E.yd.
            if (((__inst.cvm != __ctxtemp.Visuelembase.E.yd) && (__inst.cvm.cz)))
            {
                rcFinalRect.agp = (long)(__inst.cvk.agp) & 4294967295;
                rcFinalRect.qv = (long)(__inst.cvk.qv) & 4294967295;
                bInvalidated = (bool)(__inst.cvk.ceo);
                scp = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Hm)__inst.cvk.cep.__getDeepCopy(GlobalContext);
                scpLimit.vf = scp.bek;
                scpLimit.vg = scp.bel;
            }
            // byk turns the position copy into the two corners it passes to Cq along with bdu, and
            // the same bdu later goes to rz for the text. ctf, on the MnVisuElements context
            // instance, then receives the position, the four corner values cve..cvh and the chosen
            // rectangle, flag and scp values.
            byk(rgTempElemPos, bdu, GlobalContext);
            ((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)(__ctxtemp.GetGlobalInstances("MnVisuElements"))).Mnvisuelem.ctf(rgTempElemPos, __inst.cve, __inst.cvf, __inst.cvg, __inst.cvh, rcFinalRect, rgTemp, bInvalidated, scp, scpLimit, __inst.ami, GlobalContext);
            // Text handling runs only when Bs reports a positive count for bwj.np; an empty text
            // skips both the bxg step and the rz call.
            if ((__ctxtemp.Visuelembase.Bs(__inst.bwj.np, GlobalContext) > 0))
            {
                if ((__inst.bxg != __ctxtemp.Visuelembase.E.yd))
                {
                    // bxg receives bwj in ev, together with the Ct.zt text and the E.ye kind, and
                    // runs alb. bwj is then replaced by the result of __getDeepCopy on ev, so
                    // whatever alb changed in ev becomes the text that rz draws.
                    triggerText = __ctxtemp.Visuelembase.Ct.zt;
                    triggerKind = (long)__ctxtemp.Visuelembase.E.ye & 4294967295;
                    ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).ev = __inst.bwj;
                    ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).ew = triggerText;
                    ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).ex = triggerKind;
                    ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).alb(GlobalContext);
                    __inst.bwj = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)__inst.bxg).ev.__getDeepCopy(GlobalContext);
                }
                // Draws bwj.np inside bdu with bwk.rg and the flags formed by OR-ing bwk.ahz and
                // bwk.aia; for example, 0x0001 | 0x0100 gives 0x0101.
                __inst.ami.agg.ahg.rz(bdu, __inst.bwk.rg, __inst.bwj.np, __ctxtemp.Visuelembase.Ct.zm, (long)(__inst.bwk.ahz | __inst.bwk.aia), true, __inst.ami, __inst.ami.cb, GlobalContext);
            }

            return bOverwritten;
        }

        /// <summary>
        /// Passes an input event to bxk when the event's point lies inside the corner-arc shape. It
        /// returns false when bxm.agy is set, when the point is outside, when bxk equals E.yd, or
        /// when amn is negative; otherwise it returns what Inputs.alg reports.
        /// </summary>
        public override bool HandleInput(global::_3S.ElreVia.VisuGenerated.IVisuStructEvent vk, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            bool HandleInput = default(bool);
            // Inputs is read at entry, so the alg call below uses the bxk value present when the
            // method started.
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.Ff Inputs = __inst.bxk;
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V ptCoor = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V ptCoorOriginalPos = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            if ((__inst.bxm.agy))
            {
                return HandleInput;
            }
            // The event is cast to Fc, which throws InvalidCastException for any other event type.
            // Bv takes a point from the event, sy transforms it, and the transformed ptCoor is
            // what the hit test uses.
            ptCoorOriginalPos = __ctxtemp.Visuelembase.Bv(((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk), GlobalContext);
            ptCoor = __inst.ami.agg.ahg.sy(ptCoorOriginalPos, GlobalContext);
            // ptCoorOriginalPos is reused to hold ptCoor minus amg.vf and amg.vg, with unchecked
            // 16-bit wrap; the hit test below receives ptCoor itself.
            ptCoorOriginalPos.vf = unchecked((short)(ptCoor.vf - __inst.amg.vf));
            ptCoorOriginalPos.vg = unchecked((short)(ptCoor.vg - __inst.amg.vg));
            // cvo receives the stored corner values. Its clamping and even-rounding act only on
            // its own parameters, because shorts are passed by value, so cve..cvh stay as
            // configured.
            if ((cvo(__inst.amg, __inst.cve, __inst.cvf, __inst.cvg, __inst.cvh, ptCoor, GlobalContext)))
            {
                if (((__inst.bxk != __ctxtemp.Visuelembase.E.yd) && (!(__inst.amn < 0))))
                {
                    HandleInput = (bool)(Inputs.alg(((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fc)vk), __inst.ami, ((global::_3S.ElreVia.VisuGenerated.IVisualElementIEC)this), __inst.amn, GlobalContext));
                }
            }

            return HandleInput;
        }

        /// <summary>
        /// Invalidates the element's area when its checksum has changed since the last cycle. ald
        /// decides from acb and Ct.bw whether to act at all; after that test acb indexes ami.ca.cc,
        /// so it must be a valid index there. Every path returns false.
        /// </summary>
        public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            bool GetUpdateRects = default(bool);
            long dwChecksum = default(long);
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.S pCycleElementUpdateState = null;
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe fsUpdateRectTextTemp = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext);
            bool bSameRect;
            if ((!__ctxtemp.Visuelembase.ald(((int)(acb)), __ctxtemp.Visuelembase.Ct.bw, GlobalContext)))
            {
                return GetUpdateRects;
            }
            // The checksum is masked to 32 bits so it compares with the masked value stored in
            // agu; a cs result of 0x1_0000_0002 is compared as 2.
            dwChecksum = (long)(cs(GlobalContext)) & 4294967295;
            pCycleElementUpdateState = __inst.ami.ca.cc[(int)acb];
            // With an unchanged checksum, nothing is invalidated and both agu and the stored
            // rectangle stay as they were.
            if ((pCycleElementUpdateState.agu != dwChecksum))
            {
                // The rectangle runs from (vf, vg) to (vf + uc, vg + ud); for example, vf 10, vg
                // 20, uc 100, ud 50 gives (10, 20) to (110, 70), with no 1 subtracted as byk does.
                // sw transforms it before tf invalidates it.
                fsUpdateRectTextTemp.vn.vg = (short)(__inst.amg.vg);
                fsUpdateRectTextTemp.vn.vf = (short)(__inst.amg.vf);
                fsUpdateRectTextTemp.vo.vg = (short)(__inst.amg.vg + __inst.amg.ud);
                fsUpdateRectTextTemp.vo.vf = (short)(__inst.amg.vf + __inst.amg.uc);
                fsUpdateRectTextTemp = __inst.ami.agg.ahg.sw(fsUpdateRectTextTemp, GlobalContext);
                __inst.ami.agg.bx.tf(fsUpdateRectTextTemp, GlobalContext);
                pCycleElementUpdateState.agu = (long)(dwChecksum) & 4294967295;
                if ((pCycleElementUpdateState.ce != __ctxtemp.Visuelembase.E.yd))
                {
                    // When Ca returns false for the stored and the new rectangle, the stored one
                    // is invalidated too, so the area the element occupied before is also redrawn.
                    // ce then holds a copy of the new rectangle for the next comparison.
                    bSameRect = __ctxtemp.Visuelembase.Ca(pCycleElementUpdateState.ce, fsUpdateRectTextTemp, GlobalContext);
                    if ((!bSameRect))
                    {
                        __inst.ami.agg.bx.tf(pCycleElementUpdateState.ce, GlobalContext);
                    }
                    pCycleElementUpdateState.ce = (global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)fsUpdateRectTextTemp.__getDeepCopy(GlobalContext);
                }
            }

            return GetUpdateRects;
        }

        /// <summary>
        /// Refreshes text state before painting. bwk takes rg, ahz and aia from bxe, and bwj.np and
        /// bwj.agz take bxd's arrays; arrays are assigned by reference, so bwj and bxd share them.
        /// When amj is false it runs bxl on bxm, translates the texts while bxm.ue is clear, and
        /// runs bxi on bwk. Every path returns false.
        /// </summary>
        public override bool amw(IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            bool amw = default(bool);
            global::_3S.ElreVia.VisuGenerated.IVisuTextTranslator pTextID = null;
            __inst.bwk.rg = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)__inst.bxe.rg.__getDeepCopy(GlobalContext);
            __inst.bwk.ahz = (short)(__inst.bxe.ahz);
            __inst.bwk.aia = (short)(__inst.bxe.aia);
            __inst.bwj.np = (char[])__inst.bxd.np;
            __inst.bwj.agz = (char[])__inst.bxd.agz;
            // SetStaticState computes amj. When amj is true, the bxd texts stay untranslated and
            // bxm keeps its previous value.
            if ((!__inst.amj))
            {
                if ((__inst.bxl != __ctxtemp.Visuelembase.E.yd))
                {
                    // bxl works on bxm through its ek field. The result taken back becomes the bxm
                    // whose ue flag amv tests and whose agy flag HandleInput tests.
                    __inst.bxl.ek = __inst.bxm;
                    __inst.bxl.alb(GlobalContext);
                    __inst.bxm = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)__inst.bxl.ek.__getDeepCopy(GlobalContext);
                }
                // This test reads the bxm just produced by bxl, so bxl can suppress translation
                // and the bxi step within the same call.
                if ((!__inst.bxm.ue))
                {
                    // GetLanguageText receives bwj cast to IVisuStructElementTexts and bxh cast to
                    // IVisuStructDynamicTexts, plus amm's namespace and the arrays bxb and bxc.
                    // amm is dereferenced here, so it must be set.
                    pTextID = __inst.amm.GetTranslator(GlobalContext);
                    pTextID.GetLanguageText((global::_3S.ElreVia.VisuGenerated.IVisuStructElementTexts)__inst.bwj, (global::_3S.ElreVia.VisuGenerated.IVisuStructDynamicTexts)__inst.bxh, __inst.amm.GetNamespace(GlobalContext), __inst.bxb, __inst.bxc, GlobalContext);
                    if ((__inst.bxi != __ctxtemp.Visuelembase.E.yd))
                    {
                        // bxi adjusts bwk through en. bwk is then replaced by the result of
                        // __getDeepCopy on en, so what amv and GetTextProperties read includes
                        // bxi's changes.
                        __inst.bxi.en = __inst.bwk;
                        __inst.bxi.alb(GlobalContext);
                        __inst.bwk = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ey)__inst.bxi.en.__getDeepCopy(GlobalContext);
                    }
                }
            }

            return amw;
        }

        /// <summary>
        /// Returns the bwj.np array itself rather than a copy, so writing into the returned array
        /// changes the element's text.
        /// </summary>
        public override char[] GetText(IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            char[] GetText = default(char[]);
            GetText = (char[])__inst.bwj.np;
            return GetText;
        }

        /// <summary>
        /// Tests whether point cvp lies inside a polygon built from four 90-degree arcs placed by
        /// the values of byc. The radii are used in the order ctm, ctn, ctp, cto for the first to
        /// fourth corner, and the answer comes from Cm.
        /// </summary>
        public virtual bool cvo(global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo byc, short ctm, short ctn, short cto, short ctp, global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V cvp, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            byc = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)byc.__getDeepCopy(GlobalContext);
            cvp = (global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)cvp.__getDeepCopy(GlobalContext);
            bool isPointInside = default(bool);
            // arcPoints has 256 slots, each given its own V so each corner's points can be written
            // in place. At most 64 are written per corner, because wCount is capped at 63.
            int[] arcPointsDims = new int[1] { 256 };
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V[] arcPoints = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_0(arcPointsDims, GlobalContext);
            for (int pointIndex = 0; pointIndex < 256; pointIndex++)
            {
                arcPoints[pointIndex] = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            }
            short i = 0;
            global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En tempFo = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.En(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cso poly = new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cso(GlobalContext);
            short radius = 0;
            float triangleAngleDegreeMin = 0f;
            float triangleAngleDegreeStep = 0f;
            short wCount = 0;
            short xOffsetToTrianlgleSet = 0;
            short yOffsetToTrianlgleSet = 0;
            short xPoint = 0;
            short yPoint = 0;
            float triangleAngleDegree = 0f;
            float triangleAngleDegreeTrans = 0f;
            float PI = 3.14159f;
            short jRelXMax = 0;
            short wAnzVertices = 0;

            // Each radius is clamped: a negative value becomes 0, and a value above either uc or
            // ud is limited to ud when uc <= ud and to uc otherwise. For example, with uc 30, ud
            // 50 and ctm 80, 80 exceeds both and uc <= ud, so ctm becomes min(80, 50) = 50.
            if ((ctm < 0))
            {
                ctm = (short)0;
            }
            else if ((ctm > byc.ud || ctm > byc.uc))
            {
                if ((byc.uc <= byc.ud))
                {
                    ctm = global::System.Math.Min(ctm, byc.ud);
                }
                else
                {
                    ctm = global::System.Math.Min(ctm, byc.uc);
                }
            }

            // ctn here, and cto and ctp below, follow exactly the same clamping rule as ctm.
            if ((ctn < 0))
            {
                ctn = (short)0;
            }
            else if ((ctn > byc.ud || ctn > byc.uc))
            {
                if ((byc.uc <= byc.ud))
                {
                    ctn = global::System.Math.Min(ctn, byc.ud);
                }
                else
                {
                    ctn = global::System.Math.Min(ctn, byc.uc);
                }
            }

            if ((cto < 0))
            {
                cto = (short)0;
            }
            else if ((cto > byc.ud || cto > byc.uc))
            {
                if ((byc.uc <= byc.ud))
                {
                    cto = global::System.Math.Min(cto, byc.ud);
                }
                else
                {
                    cto = global::System.Math.Min(cto, byc.uc);
                }
            }

            if ((ctp < 0))
            {
                ctp = (short)0;
            }
            else if ((ctp > byc.ud || ctp > byc.uc))
            {
                if ((byc.uc <= byc.ud))
                {
                    ctp = global::System.Math.Min(ctp, byc.ud);
                }
                else
                {
                    ctp = global::System.Math.Min(ctp, byc.uc);
                }
            }

            // jRelXMax is twice the smaller of uc and ud, capped at 63; it is both the number of
            // arc steps per corner and how far the vertex index advances. For example, uc 30 and
            // ud 50 give 60, while uc 40 and ud 50 give 80, capped to 63.
            if ((byc.uc <= byc.ud))
            {
                jRelXMax = (short)(2 * byc.uc);
            }
            else
            {
                jRelXMax = (short)(2 * byc.ud);
            }
            if ((jRelXMax > (64 - 1)))
            {
                jRelXMax = (64 - 1);
            }

            // four corners, clockwise from the top left
            int j = 0;
            // Each pass picks a radius, a start angle (270, 0, 90 or 180 degrees) and the offset
            // of the 2r-wide square that holds the arc, fills arcPoints, and appends them to poly.
            while ((j < 4))
            {
                if ((j == 0))
                {
                    // An odd radius is raised to the next even value, so 7 becomes 8 while 0 stays
                    // 0; only the local parameter changes.
                    if ((ctm % 2 > 0))
                    {
                        ctm++;
                    }
                    triangleAngleDegreeMin = 270f;
                    radius = ctm;
                    xOffsetToTrianlgleSet = byc.vf;
                    yOffsetToTrianlgleSet = byc.vg;
                }
                else if ((j == 1))
                {
                    if ((ctn % 2 > 0))
                    {
                        ctn++;
                    }
                    triangleAngleDegreeMin = 0f;
                    radius = ctn;
                    // The second corner's square starts 2 * ctn before the far edge vf + uc; for
                    // example, vf 10, uc 100 and ctn 8 give an x offset of 94.
                    xOffsetToTrianlgleSet = unchecked((short)(byc.vf + byc.uc - 2 * ctn));
                    yOffsetToTrianlgleSet = byc.vg;
                }
                else if ((j == 2))
                {
                    if ((ctp % 2 > 0))
                    {
                        ctp++;
                    }
                    triangleAngleDegreeMin = 90f;
                    radius = ctp;
                    xOffsetToTrianlgleSet = unchecked((short)(byc.vf + byc.uc - 2 * ctp));
                    // The third corner uses ctp and is offset 2 * ctp from both far edges.
                    yOffsetToTrianlgleSet = unchecked((short)(byc.vg + byc.ud - 2 * ctp));
                }
                else
                {
                    if ((cto % 2 > 0))
                    {
                        cto++;
                    }
                    triangleAngleDegreeMin = 180f;
                    radius = cto;
                    xOffsetToTrianlgleSet = byc.vf;
                    // The fourth corner uses cto, so cto and ctp are processed in the reverse of
                    // their order in the parameter list.
                    yOffsetToTrianlgleSet = unchecked((short)(byc.vg + byc.ud - 2 * cto));
                }
                triangleAngleDegreeStep = 90f;
                // wCount equals jRelXMax, forced into 1..63. Since jRelXMax is already at most 63,
                // only a zero or negative value is changed, to 1.
                wCount = jRelXMax;
                if ((wCount <= 0))
                {
                    wCount = (short)1;
                }
                if ((wCount > (64 - 1)))
                {
                    wCount = (64 - 1);
                }

                // Point i lies at angle start + 90 / wCount * i, a float division, so wCount 60
                // gives 1.5-degree steps and i = 0 and i = wCount are the two ends of the arc. x
                // is REAL_TO_INT(radius * sin) + radius + x offset, and y is radius -
                // REAL_TO_INT(radius * cos) + y offset. For the first corner with radius 10, 270
                // degrees gives (vf, vg + 10) and 360 degrees gives (vf + 10, vg).
                for (i = 0; i <= wCount; i++)
                {
                    triangleAngleDegree = (float)(triangleAngleDegreeMin + triangleAngleDegreeStep / wCount * i);
                    triangleAngleDegreeTrans = (float)(triangleAngleDegree * (PI / 180f));
                    xPoint = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(radius * (float)global::System.Math.Sin((double)triangleAngleDegreeTrans)));
                    yPoint = global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((float)(radius * (float)global::System.Math.Cos((double)triangleAngleDegreeTrans)));
                    xPoint = unchecked((short)(xPoint + (radius + xOffsetToTrianlgleSet)));
                    yPoint = unchecked((short)(radius - yPoint + yOffsetToTrianlgleSet));
                    arcPoints[i].vf = xPoint;
                    arcPoints[i].vg = yPoint;
                }

                // Points 0..jRelXMax are copied into poly.bhx from wAnzVertices, which then
                // advances by only jRelXMax, so each corner's last point is overwritten by the
                // next corner's first point. After four corners the count is 4 * jRelXMax, for
                // example 240 for jRelXMax 60, and bhx must hold one entry beyond that.
                for (i = 0; i <= jRelXMax; i++)
                {
                    poly.bhx[wAnzVertices + i] = (global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)arcPoints[i].__getDeepCopy(GlobalContext);
                }

                wAnzVertices += jRelXMax;
                j += 1;
            }

            // Cm receives the vertex count in fl and the vertex array in ahv. With jRelXMax 0 the
            // count is 0.
            poly.wn = wAnzVertices;
            tempFo.fl = poly.wn;
            tempFo.ahv = poly.bhx;
            isPointInside = __ctxtemp.Visuelembase.Cm(cvp, tempFo, GlobalContext);
            return isPointInside;
        }

        /// <summary>
        /// Sets amj to true only when bxg, bxi, bxl and bxh all equal E.yd, and to false otherwise;
        /// amw skips its bxl, translation and bxi steps while amj is true. cvm is not part of this
        /// test. Every path returns false.
        /// </summary>
        public override bool SetStaticState(IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            bool SetStaticState = default(bool);
            if (((((__inst.bxg != __ctxtemp.Visuelembase.E.yd) || (__inst.bxi != __ctxtemp.Visuelembase.E.yd)) || (__inst.bxl != __ctxtemp.Visuelembase.E.yd)) || (__inst.bxh != __ctxtemp.Visuelembase.E.yd)))
            {
                __inst.amj = (bool)false;
            }
            else
            {
                __inst.amj = (bool)true;
            }

            return SetStaticState;
        }

        /// <summary>
        /// Hands the text settings to a caller. rg receives bwk.rg through __MOVE, so rg must be an
        /// Eh or the cast throws, and adw receives ahz OR aia masked to 32 bits. nb is not written,
        /// and the result is false.
        /// </summary>
        public override bool GetTextProperties(global::_3S.ElreVia.VisuGenerated.IVisuStructFont rg, global::_3S.ElreVia.ConvertedIECCode.LongWrapper adw, global::_3S.ElreVia.ConvertedIECCode.LongWrapper nb, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            bool GetTextProperties = default(bool);
            ((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)rg).__MOVE((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eh)__inst.bwk.rg, GlobalContext);
            adw.value = (long)(((long)__inst.bwk.ahz | (long)__inst.bwk.aia)) & 4294967295;

            return GetTextProperties;
        }

        /// <summary>
        /// Adds offsets to og's fields with 16-bit wrap-around: cts to vf, chd to vg, and ctt to
        /// both uc and ud. For example, vf 32760 plus cts 10 wraps to -32766. The result is false.
        /// </summary>
        public virtual bool ctc(global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo og, short cts, short chd, short ctt, short ahb, IGlobalContext GlobalContext)
        {
            bool result = default(bool);
            og.vf = unchecked((short)((short)(og.vf + cts)));
            og.vg = unchecked((short)((short)(og.vg + chd)));
            og.uc = unchecked((short)((short)(og.uc + ctt)));
            og.ud = unchecked((short)((short)(og.ud + ctt)));

            return result;
        }

        /// <summary>
        /// Builds the tooltip from bxg and bwj.agz through Bm. A nonzero bxp replaces it with the
        /// text Visu_FctGetErrorTextConverted returns for that code, so SetErrorState(0) brings
        /// back the normal tooltip. Casting a null bxg to Ak does not throw.
        /// </summary>
        public override char[] GetTooltip(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            char[] tooltip = default(char[]);
            tooltip = __ctxtemp.Visuelembase.Bm((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ak)bxg, bwj.agz, GlobalContext);
            if ((bxp != 0))
            {
                tooltip = (char[])__ctxtemp.Visuelembase.Visu_FctGetErrorTextConverted(bxp, GlobalContext);
            }

            return tooltip;
        }

        /// <summary>
        /// Turns qk into the two corners passed to Cq with bdu: (vf, vg) and (vf + uc - 1, vg + ud
        /// - 1). For example, vf 10 and uc 100 give x from 10 to 109, so the span covers exactly uc
        /// positions. The sums wrap on overflow, and the result is false.
        /// </summary>
        public virtual bool byk(global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo qk, global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em bdu, IGlobalContext GlobalContext)
        {
            Cvd __inst = this;
            __GlobalContext __ctxtemp = (__GlobalContext)GlobalContext;
            qk = (global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)qk.__getDeepCopy(GlobalContext);

            bool result = default(bool);
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tempRectTL = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V tempRectBR = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
            tempRectTL.vf = (short)(qk.vf);
            tempRectTL.vg = (short)(qk.vg);
            tempRectBR.vf = unchecked((short)((short)(qk.vf + qk.uc - 1)));
            tempRectBR.vg = unchecked((short)((short)(qk.vg + qk.ud - 1)));
            __ctxtemp.Visuelembase.Cq(tempRectTL, tempRectBR, bdu, GlobalContext);

            return result;
        }

    }
}
