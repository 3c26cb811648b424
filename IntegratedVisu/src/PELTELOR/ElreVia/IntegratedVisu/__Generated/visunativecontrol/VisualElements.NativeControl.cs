/*
 * Runs a visual element that watches a list of boolean variables, reports each false-to-true
 * change of one as a single pulse, and draws one text label. Zalvador reads its entry counts and
 * variable bindings from three Ssy containers (suv, suw, sux), each wrapping an Sta list of Stc
 * entries. Initialize sizes the per-entry arrays from those counts and binds each sul slot to an
 * Stc variable. Each cs pass then walks the entries through stz, svf and svh, clears a variable
 * once it has been seen true, and adds every result to the checksum. For the fields to be filled,
 * calls come in this order: construction, CreateAnimationInstances, SetValuesGeneric, Initialize,
 * then repeated cs calls, with arn releasing the per-client slots.
 */
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{

    /// <summary>
    /// Keeps per-entry edge state in sun, per-entry tick stamps in sup and per-entry variable
    /// bindings in sul, all sized in Initialize from counts held in its Ssy lists.
    /// </summary>
    public class Zalvador : PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssc, global::PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess, PELTELOR.ElreVia.ConvertedIECCode.IDeeplyCloneable
    {
        /// <summary>
        /// One entry per watched variable, sized sur by Initialize; each entry's qml is bound to
        /// the matching sux entry's ste, and svf reads and clears the variable through it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[] sul;
        /// <summary>
        /// Two flags per entry: index 2*mm holds the last value read from the variable (previous)
        /// and 2*mm+1 holds the flag it is compared against (actual); for entry 3 these are indices
        /// 6 and 7.
        /// </summary>
        public System.Boolean[] sun;
        /// <summary>
        /// -1 means sun has no registered slot; Initialize sets it to 0 when it allocates sun, and
        /// arn releases it through Pump and puts it back to -1.
        /// </summary>
        public System.Int32 suo;
        /// <summary>
        /// Per-entry tick stamps used by str to space out calls, sized sus by Initialize and
        /// indexed by the same mm as suw's entries.
        /// </summary>
        public System.Int64[] sup;
        /// <summary>
        /// Same -1/allocated marker as suo, but for sup.
        /// </summary>
        public System.Int32 suq;
        /// <summary>
        /// Entry count copied from sux.ssz.stj in Initialize; it bounds sul, sun and the loops in
        /// cs and Initialize.
        /// </summary>
        public System.Int16 sur;
        /// <summary>
        /// Entry count copied from suw.ssz.stj in Initialize; it sizes sup.
        /// </summary>
        public System.Int16 sus;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sut;
        /// <summary>
        /// Label text set through SetValuesGeneric and drawn by stv through sue.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString suu;
        /// <summary>
        /// The three entry lists: stl returns suv, suc returns suw (whose entries give str its
        /// periods), stt returns sux (whose entries give the watched variables to Initialize and
        /// stz).
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy suv;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy suw;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy sux;
        /// <summary>
        /// Error code set by SetErrorState; cs adds it to the final checksum, so changing it
        /// changes the checksum even when no entry fired.
        /// </summary>
        protected System.Int64 ilg = 0L;
        protected System.String ilh = "???";

        /// <summary>
        /// The base constructor runs first, then arm calls __init, so every field has its default
        /// before the constructor returns; __getDeepCopy depends on this because __MOVE calls
        /// __MOVE on sut and suu, which must already exist.
        /// </summary>
        public Zalvador(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        /// <summary>
        /// Puts the object in its unregistered state: the -1 markers let Initialize allocate sun
        /// and sup later, sul stays null until then, and sur and sus are zero so the loop in cs
        /// runs no iterations.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);

            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.sul = null;
            // Initialize replaces this array and the one in sup with sized arrays when
            // Commands.IsRunning is true and the matching marker is -1.
            this.sun = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[1] {1
            }, GlobalContext);
            this.suo = -1;
            this.sup = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_11(new int[1] {1
            }, GlobalContext);
            this.suq = -1;
            this.sur = 0;
            this.sus = 0;
            this.sut = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuFbNativeElement");
            this.suu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.suv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy(GlobalContext);
            this.suw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy(GlobalContext);
            this.sux = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy(GlobalContext);
        }


        /// <summary>
        /// Builds a fresh instance through the constructor so every nested object exists, then lets
        /// __MOVE overwrite it from this one; see __MOVE for which members end up shared with the
        /// source.
        /// </summary>
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Zalvador loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Zalvador(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }

        /// <summary>
        /// Forwards to __getDeepCopy, so the clone follows the same sharing rules.
        /// </summary>
        public object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            return __getDeepCopy(GlobalContext);
        }


        /// <summary>
        /// The cast throws InvalidCastException if obj is not a Zalvador. amg, amh, izd, ijb, ilf,
        /// suv, suw and sux are replaced by their own __getDeepCopy results; ssh, sut and suu are
        /// filled in place through their own __MOVE; every other field is assigned directly.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Zalvador lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Zalvador)obj;
            this.ami = lvar.ami;
            this.amj = lvar.amj;
            this.amk = lvar.amk;
            this.aml = lvar.aml;
            this.amm = lvar.amm;
            this.amn = lvar.amn;
            this.amo = lvar.amo;
            this.amg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)lvar.amg.__getDeepCopy(GlobalContext);
            this.amh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)lvar.amh.__getDeepCopy(GlobalContext);
            this.ssd = lvar.ssd;
            this.sse = lvar.sse;
            this.ssf = lvar.ssf;
            this.ssg = lvar.ssg;
            this.ssh.__MOVE(lvar.ssh);
            this.ssi = lvar.ssi;
            this.izd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)lvar.izd.__getDeepCopy(GlobalContext);
            this.izs = lvar.izs;
            this.sso = lvar.sso;
            this.ssp = lvar.ssp;
            this.ssq = lvar.ssq;
            this.ssr = lvar.ssr;
            this.sss = lvar.sss;
            this.sst = lvar.sst;
            this.ijb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)lvar.ijb.__getDeepCopy(GlobalContext);
            this.ijj = lvar.ijj;
            this.ijs = lvar.ijs;
            this.ilf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)lvar.ilf.__getDeepCopy(GlobalContext);
            // sul, sun and sup are array references, so after these lines the copy and the source
            // read and write the same arrays, including the edge flags and tick stamps.
            this.sul = lvar.sul;
            this.sun = lvar.sun;
            this.suo = lvar.suo;
            this.sup = lvar.sup;
            this.suq = lvar.suq;
            this.sur = lvar.sur;
            this.sus = lvar.sus;
            this.sut.__MOVE(lvar.sut);
            this.suu.__MOVE(lvar.suu);
            // Each new Ssy still shares its Stc array with the source, because Sta.__MOVE assigns
            // stb by reference.
            this.suv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy)lvar.suv.__getDeepCopy(GlobalContext);
            this.suw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy)lvar.suw.__getDeepCopy(GlobalContext);
            this.sux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy)lvar.sux.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Applies configuration values from a table keyed by numeric ids; each id present writes
        /// one fixed field, and absent ids leave fields untouched. Keys must be boxed Int64 values,
        /// because Hashtable matching uses Equals and an Int32 key with the same number is not
        /// equal to an Int64. All writes share one try block, so the first failure (a wrong cast, a
        /// number outside Int16 range such as 40000, or a null ijj or ijs) is logged and every
        /// later id is skipped.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            System.Object id = null;
            System.Object val = null;
            try
            {
                id = 3873840581L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    // The cast needs a string; a boxed value of any other type throws and ends
                    // processing of the remaining ids.
                    this.suu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)val);
                }
                id = 1893444466L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    // Stores the caller's array itself, not a copy of it, so later changes to that
                    // array show through suv.
                    this.suv.ssz.stb = (Stc[])val;
                }
                id = 1853782345L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.suv.ssz.stj = System.Convert.ToInt16(val);
                }
                id = 2671281969L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.suw.ssz.stb = (Stc[])val;
                }
                id = 3918252684L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.suw.ssz.stj = System.Convert.ToInt16(val);
                }
                id = 3818281949L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    // sux's array and count feed Initialize, which indexes stb from 0 to stj-1, so
                    // the count set under the next id must not exceed this array's length.
                    this.sux.ssz.stb = (Stc[])val;
                }
                id = 943825123L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.sux.ssz.stj = System.Convert.ToInt16(val);
                }
                id = 550940142L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijb.vf = System.Convert.ToInt16(val);
                }
                id = 1473355128L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijb.vg = System.Convert.ToInt16(val);
                }
                id = 3560616238L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    // These five ids write into ijj without a null check; CreateAnimationInstances
                    // creates ijj for the same ids, and if it is still null the
                    // NullReferenceException ends processing here.
                    this.ijj.Effect.ahq.vf = System.Convert.ToInt16(val);
                }
                id = 2738717112L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijj.Effect.ahq.vg = System.Convert.ToInt16(val);
                }
                id = 2277200375L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijj.Effect.ahr = System.Convert.ToInt16(val);
                }
                id = 1097714728L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijj.Effect.ahs = System.Convert.ToInt16(val);
                }
                id = 2858320360L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijj.Effect.InteriorRotation = System.Convert.ToInt16(val);
                }
                id = 2880254039L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    // Direct Boolean cast: only a boxed bool works, an integer 1 throws
                    // InvalidCastException; Convert.ToInt16 above, by contrast, turns a null value
                    // into 0.
                    this.ijs.ei.ue = (System.Boolean)val;
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijs.ei.agy = (System.Boolean)val;
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.ijs.ej = System.Convert.ToInt32(val);
                }
                id = 1649127785L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.amg.vf = System.Convert.ToInt16(val);
                }
                id = 357335551L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.amg.vg = System.Convert.ToInt16(val);
                }
                id = 2422045748L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.amg.uc = System.Convert.ToInt16(val);
                }
                id = 2134141914L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.amg.ud = System.Convert.ToInt16(val);
                }
                id = 3719097617L;
                if (values.ContainsKey(id))
                {
                    val = values[id];
                    this.amg.ahw = System.Convert.ToInt16(val);
                }
            }
            catch (System.Exception e)
            {
                // id and val still hold the failing pair, because both are set just before each
                // write.
                System.Console.WriteLine("Invalid assignment: id = " + id + ", value = " + val);
                System.Console.WriteLine(e.StackTrace);
            }

        }

        /// <summary>
        /// Creates ijj and ijs on demand for exactly the ids that SetValuesGeneric routes into
        /// them, so it must run first for those writes to land. Existing instances are kept, so
        /// several matching ids still create at most one object each.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Object id = null;
            try
            {
                id = 3560616238L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijj)
                    {
                        this.ijj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                    }
                }
                id = 2738717112L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijj)
                    {
                        this.ijj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                    }
                }
                id = 2277200375L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijj)
                    {
                        this.ijj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                    }
                }
                id = 1097714728L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijj)
                    {
                        this.ijj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                    }
                }
                id = 2858320360L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijj)
                    {
                        this.ijj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
                    }
                }
                id = 2880254039L;
                // Same pattern for ijs, covering the three ids SetValuesGeneric writes into it.
                if (values.ContainsKey(id))
                {
                    if (null == this.ijs)
                    {
                        this.ijs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 2496894244L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijs)
                    {
                        this.ijs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
                id = 1992176533L;
                if (values.ContainsKey(id))
                {
                    if (null == this.ijs)
                    {
                        this.ijs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }

        }

        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Object id = null;
            try
            {
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }

        }

        /// <summary>
        /// The stored value is added to the result of cs as its last step.
        /// </summary>
        public void SetErrorState(System.Int64 dwError)
        {
            this.ilg = dwError;
        }

        public void SetErrorText(System.String stError)
        {
            this.ilh = stError;
        }

        /// <summary>
        /// Reinitializes the whole object through __init and returns false; dkb and baj are not
        /// read. Only arn calls Pump.Release; arm sets suo and suq back to -1 without it.
        /// </summary>
        public override System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }


        /// <summary>
        /// Computes a 32-bit checksum and also runs the per-entry edge detection, so each call
        /// changes sun and may clear watched variables. It starts from the base checksum, adds 1
        /// for each entry whose variable went from false to true since the previous pass and 0 for
        /// every other entry, then adds ilg. With sur at 0, or sun equal to NullObject, only the
        /// base value and ilg go in.
        /// </summary>
        public override System.Int64 cs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            System.Int64 RETVAL = 0;
            System.Int64 lvarCS = 0;
            System.Int16 lvarI = 0;
            // Masking with 4294967295 keeps each intermediate result within the unsigned 32-bit
            // range.
            lvarCS = (base.cs(GlobalContext)) & 4294967295L;
            if (this.sun != lcontext.Visuelembase.Constants2.NullObject)
            {
                lvarI = 0;
                while (!(lvarI > this.sur - 1))
                {
                    // Copies the previous flag (even slot) into the actual flag (odd slot) before
                    // stz reads the variable again. Example: even false and variable now true
                    // gives odd false, a read of true, result 1; stz clears the variable and the
                    // even slot becomes true. Next pass odd becomes true, the read returns false,
                    // the result is 0, and the even slot goes back to false.
                    this.suz(lvarI, this.sve(lvarI, GlobalContext), GlobalContext);
                    lvarCS = (lcontext.Visuelembase.VisuFctAddChecksum(lvarCS, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_UDINT(this.stz(lvarI, GlobalContext)), GlobalContext)) & 4294967295L;
                    lvarI++;
                }
            }
            RETVAL = lvarCS & 4294967295L;
            // ilg is added after the last mask, and the result of this call is returned as it is.
            RETVAL = lcontext.Visuelembase.VisuFctAddChecksum(RETVAL, this.ilg, GlobalContext);
            return RETVAL;
        }


        /// <summary>
        /// Writes the odd slot for entry mm, the value stz passes to svf as the actual flag; an mm
        /// beyond the array throws IndexOutOfRangeException.
        /// </summary>
        public virtual void suz(System.Int16 mm, System.Boolean svi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.sun[(2 * mm) + 1] = svi;
        }

        /// <summary>
        /// Returns the suw list itself, so changes by the caller affect this element.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy suc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy RETVAL = null;
            RETVAL = this.suw;
            return RETVAL;
        }


        /// <summary>
        /// Returns a new __IecString filled from suu through __MOVE rather than suu itself; stv
        /// draws this value.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString sue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString RETVAL = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            RETVAL.__MOVE(this.suu);
            return RETVAL;
        }


        public override void sts(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Int16 lvarV = 0;
            System.Int16 lvarSch = 0;
        }

        /// <summary>
        /// Writes the even slot for entry mm, which stz passes to svf as the previous flag and
        /// which receives the latest read of the variable.
        /// </summary>
        public virtual void sva(System.Int16 mm, System.Boolean svi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.sun[(2 * mm)] = svi;
        }

        /// <summary>
        /// Returns the suv list itself.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy stl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy RETVAL = null;
            RETVAL = this.suv;
            return RETVAL;
        }


        /// <summary>
        /// Reads the odd (actual) slot for entry mm.
        /// </summary>
        public virtual System.Boolean svb(System.Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean RETVAL = false;
            RETVAL = this.sun[(2 * mm) + 1];
            return RETVAL;
        }


        /// <summary>
        /// Reads the entry counts from sux and suw, which SetValuesGeneric must already have
        /// filled, sizes sul and, while Commands.IsRunning is true, sun and sup, then binds each
        /// sul entry to the matching sux variable. Returns the base result unchanged.
        /// </summary>
        public override System.Boolean Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC adv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            System.Boolean RETVAL = false;
            System.Int16 lvarI = 0;
            System.Int64 lvarInitRes = 0L;
            System.Int64 lvarStKey = lcontext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp lvarNB = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp(GlobalContext);
            RETVAL = base.Initialize(adv, GlobalContext);
            // sur and sus can differ: sul and sun follow sux, while sup follows suw, and str
            // indexes sup by the suw entry index.
            this.sur = this.sux.ssz.stj;
            this.sus = this.suw.ssz.stj;
            // Rebuilt on every call, unlike sun and sup, which keep their current arrays while suo
            // and suq are not -1.
            this.sul = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp[this.sur];
            for (int i = 0; i < this.sur; i++)
            {
                this.sul[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp(GlobalContext);
            }
            // Example: sur 3 gives a 6-element array of false flags, so the first cs pass treats
            // every variable as previously false and reports any that are already true.
            if (this.suo == -1 & lcontext.Visuelembase.Commands.IsRunning)
            {
                this.suo = 0;
                this.sun = new System.Boolean[this.sur * 2];
                if (this.suo == -1)
                {
                    lcontext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, GlobalContext);
                }
            }
            if (this.suq == -1 & lcontext.Visuelembase.Commands.IsRunning)
            {
                this.suq = 0;
                // One tick stamp per suw entry, all starting at 0, so the first str call for an
                // entry compares against 0; a tick count of 5000 then gives 5000, above the 200
                // default, and returns true.
                this.sup = new System.Int64[this.sus];
                if (this.suq == -1)
                {
                    lcontext.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, GlobalContext);
                }
            }
            lvarI = 0;
            // Requires sux.ssz.stb to hold at least sur entries, or this loop throws. An entry
            // whose ste is null leaves its qml null, and stz skips that entry.
            while (!(lvarI > this.sur - 1))
            {
                this.sul[lvarI].qml = this.sux.ssz.stb[lvarI].ste;
                lvarI++;
            }
            return RETVAL;
        }


        /// <summary>
        /// When baj is false, this releases both client-data slots and drops sul. Both slots are
        /// set back to -1, so Initialize can allocate them again.
        /// </summary>
        public override System.Boolean arn(System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            System.Boolean RETVAL = false;
            if (!baj)
            {
                if (this.suo != -1)
                {
                    lcontext.Visuelembase.Commands.Pump.Release(this.suo, GlobalContext);
                    this.suo = -1;
                }
                if (this.suq != -1)
                {
                    lcontext.Visuelembase.Commands.Pump.Release(this.suq, GlobalContext);
                    this.suq = -1;
                }
                if (this.sul != lcontext.Visuelembase.Constants2.NullObject)
                {
                    this.sul = null;
                }
            }
            return RETVAL;
        }


        /// <summary>
        /// Runs edge detection for entry mm only when its sux variable is set; otherwise it returns
        /// false and leaves both flags alone. The flags go to svf in BoolWrapper boxes so svf can
        /// change them, and both are written back afterwards; svf only changes the previous flag.
        /// </summary>
        public override System.Boolean stz(System.Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            System.Boolean RETVAL = false;
            if ((object)this.sux.ssz.stb[mm].ste != lcontext.Visuelembase.Constants2.NullObject)
            {
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper lvarActValue = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                lvarActValue.value = this.sun[(2 * mm) + 1];
                PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper lvarPreviousValue = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
                lvarPreviousValue.value = this.sun[2 * mm];
                {
                    System.Boolean __intf_result = this.svf(mm, lvarActValue, lvarPreviousValue, GlobalContext);
                    this.sun[(2 * mm) + 1] = lvarActValue.value;
                    this.sun[2 * mm] = lvarPreviousValue.value;
                    RETVAL = __intf_result;
                }
            }
            return RETVAL;
        }


        /// <summary>
        /// Draws the text from sue with a font of height 12 whose face name comes from __lit3; amh
        /// and ami are passed to DrawText along with the render target qp.
        /// </summary>
        public override void stv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement oks, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ayv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle lvarTfFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lvarText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            lvarTfFormat.Font.FaceName.__MOVE(__GlobalContext.__lit3);
            lvarTfFormat.Font.Height = 12;
            lvarText.__MOVE(this.sue(GlobalContext));
            oks.DrawText(this.amh, lvarTfFormat.Font, lvarText.value, false, 5L, this.ami, qp, GlobalContext);
        }


        /// <summary>
        /// Returns the sux list itself.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy stt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy RETVAL = null;
            RETVAL = this.sux;
            return RETVAL;
        }


        /// <summary>
        /// Casts the data to ClientData2 for the base class; any other implementation of
        /// IVisuStructClientData throws InvalidCastException here, outside any try. Returns the
        /// base result.
        /// </summary>
        public override System.Boolean SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean RETVAL = false;
            RETVAL = base.SetClientData((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)qo, GlobalContext);
            if (this.suo != -1)
            {
            }
            if (this.suq != -1)
            {
            }
            return RETVAL;
        }


        /// <summary>
        /// Reads the even (previous) slot for entry mm.
        /// </summary>
        public virtual System.Boolean sve(System.Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean RETVAL = false;
            RETVAL = this.sun[2 * mm];
            return RETVAL;
        }


        /// <summary>
        /// Returns true when the variable went from false to true. If the given flags already show
        /// that change it returns true without reading the variable; otherwise it reads the
        /// variable into svk and tests again against svj. Whenever svk ends up true the variable is
        /// set back to false, so one true write fires once. svj is not changed here.
        /// </summary>
        public virtual System.Boolean svf(System.Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper svj, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper svk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean RETVAL = false;
            if (this.svh(svj.value, svk.value, GlobalContext))
            {
                RETVAL = true;
            }
            else
            {
                // sul[mm] must exist with qml bound; stz checks the sux variable, which Initialize
                // copied into this qml.
                svk.value = this.sul[mm].qml.GetValue(GlobalContext);
                RETVAL = this.svh(svj.value, svk.value, GlobalContext);
            }
            if (svk.value)
            {
                // Clearing the variable makes the next read false, so the next false-to-true write
                // counts as a new change.
                this.sul[mm].qml.SetValue(false, GlobalContext);
            }
            return RETVAL;
        }


        /// <summary>
        /// Returns true at most once per period for entry mm and then restarts the period. The
        /// period is 200 milliseconds unless the suw entry has a time variable, whose value
        /// replaces it. Without sup, a single stamp in izs.ssm is used for every mm.
        /// </summary>
        public override System.Boolean str(System.Int16 mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            System.Boolean RETVAL = false;
            System.Int64 lvarCPeriod = 200L;
            if ((object)this.suw.ssz.stb[mm].stf != lcontext.Visuelembase.Constants2.NullObject)
            {
                lvarCPeriod = this.suw.ssz.stb[mm].stf.GetValue(GlobalContext);
            }
            if (this.sup != lcontext.Visuelembase.Constants2.NullObject)
            {
                // TickCount is masked to 32 bits and so is the difference, so a wrap still gives
                // the elapsed time: last stamp 4294967290 and current tick 10 give 16, which is
                // not above 200, so the call returns false.
                if (((((System.Int64)(System.Environment.TickCount)) & 4294967295L) - this.sup[mm] & 4294967295L) > lvarCPeriod)
                {
                    RETVAL = true;
                    this.sup[mm] = ((System.Int64)(System.Environment.TickCount)) & 4294967295L;
                }
            }
            else
            {
                if (((((System.Int64)(System.Environment.TickCount)) & 4294967295L) - this.izs.ssm & 4294967295L) > lvarCPeriod)
                {
                    RETVAL = true;
                    this.izs.ssm = ((System.Int64)(System.Environment.TickCount)) & 4294967295L;
                }
            }
            return RETVAL;
        }


        /// <summary>
        /// True only when svl is false and svm is true; svl is the compared flag and svm the newer
        /// reading, so the pairs (true, true), (true, false) and (false, false) all give false.
        /// </summary>
        public virtual System.Boolean svh(System.Boolean svl, System.Boolean svm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            System.Boolean RETVAL = false;
            RETVAL = !svl & svm;
            return RETVAL;
        }


        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

    }

    /// <summary>
    /// Holds two flags, two Int64 values, a short and a VisuRectangle, with no behaviour beyond
    /// initialization and copying.
    /// </summary>
    public class Ssj
    {
        public System.Int16 ssk;
        public System.Boolean ssl;
        public System.Int64 ssm;
        public System.Int64 agu;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle jap;
        public System.Boolean ssn;

        public Ssj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.ssk = 0;
            this.ssl = false;
            this.ssm = 0L;
            this.agu = 0L;
            this.jap = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
            this.ssn = false;
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssj loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssj(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// The scalar fields are assigned directly and jap is replaced by its own __getDeepCopy
        /// result.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssj lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssj)obj;
            this.ssk = lvar.ssk;
            this.ssl = lvar.ssl;
            this.ssm = lvar.ssm;
            this.agu = lvar.agu;
            this.jap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)lvar.jap.__getDeepCopy(GlobalContext);
            this.ssn = lvar.ssn;
        }

        /// <summary>
        /// Reinitializes every field through __init and returns false; the arguments are not read.
        /// Ssy, Sta, Stc and Stg use the same pattern.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }

    /// <summary>
    /// Wraps one Sta list; Zalvador holds three of these.
    /// </summary>
    public class Ssy
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta ssz;

        public Ssy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.ssz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta(GlobalContext);
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// A new Sta is created, but its stb array is shared with the source, so the Stc entries
        /// themselves are not duplicated.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Ssy)obj;
            this.ssz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta)lvar.ssz.__getDeepCopy(GlobalContext);
        }

        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }

    /// <summary>
    /// An Stc array plus a separate count stj; the count is not taken from stb.Length, and Zalvador
    /// walks entries by stj, so stj must not exceed the array length.
    /// </summary>
    public class Sta
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stc[] stb;
        public System.Int16 stj;

        public Sta(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            // stb starts null, so it must be set before Initialize runs with a nonzero count.
            this.stb = null;
            this.stj = 0;
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// Both fields are assigned directly, so the array is shared between source and copy.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Sta)obj;
            this.stb = lvar.stb;
            this.stj = lvar.stj;
        }

        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }

    /// <summary>
    /// One list entry: a string std, a boolean variable ste polled for changes, an optional time
    /// variable stf that sets the period in str, a parameter list in aco and a result element sti.
    /// SetValueGeneric can set these by key.
    /// </summary>
    public class Stc : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString std;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ste;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar stf;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg aco;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2 sti;

        public Stc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            // Zalvador compares ste and stf with Constants2.NullObject before use.
            this.std = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.ste = null;
            this.stf = null;
            this.aco = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg(GlobalContext);
            this.sti = null;
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stc loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stc(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// std is filled in place, aco is replaced by its own deep copy, and ste, stf and sti refer
        /// to the same objects as in the source.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stc lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stc)obj;
            this.std.__MOVE(lvar.std);
            this.ste = lvar.ste;
            this.stf = lvar.stf;
            this.aco = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg)lvar.aco.__getDeepCopy(GlobalContext);
            this.sti = lvar.sti;
        }

        /// <summary>
        /// Lowers the key with the invariant culture, so "M_PCall" and "m_pcall" both set ste.
        /// Unknown keys are ignored without logging. A null key or a value of the wrong type throws
        /// inside the try and is only logged, leaving the field unchanged.
        /// </summary>
        public void SetValueGeneric(System.String key, System.Object value)
        {
            try
            {
                System.String loc = key.ToLowerInvariant();
                if (loc.Equals("stmethod"))
                {
                    std = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String)value);
                }
                else if (loc.Equals("m_pcall"))
                {
                    ste = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)value;
                }
                else if (loc.Equals("m_ptime"))
                {
                    stf = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar)value;
                }
                else if (loc.Equals("parameters.methodparameters.parameters"))
                {
                    // Writes into the ElementList3 inside aco; the element array and its count
                    // arrive under two separate keys and are not checked against each other.
                    aco.sth.Elements = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2[])value;
                }
                else if (loc.Equals("parameters.methodparameters.iparametercount"))
                {
                    // Any convertible number in Int16 range is accepted; a value outside it throws
                    // OverflowException and is logged.
                    aco.sth.ElementCount = System.Convert.ToInt16(value);
                }
                else if (loc.Equals("resultparameter"))
                {
                    sti = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2)value;
                }

            }
            catch (System.Exception e)
            {
                System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
                System.Console.WriteLine(e.StackTrace);
            }
        }

        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }

    /// <summary>
    /// Holds the parameter list of one Stc entry.
    /// </summary>
    public class Stg
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3 sth;

        public Stg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.sth = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3(GlobalContext);
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// sth is replaced by the result of its own __getDeepCopy.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Stg)obj;
            this.sth = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3)lvar.sth.__getDeepCopy(GlobalContext);
        }

        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }


}
