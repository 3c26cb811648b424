/*
 * Draws and drives an alarm table element on top of Opt. Configuration arrives as a Hashtable of
 * numeric keys in SetValuesGeneric, and the overrides lay out rows and columns, draw frames and a
 * row-number column, and track the selected alarm row. Row data comes from the block in bff.opw,
 * read through IAlarmDataBlockBase2 or Peb. Layout comes from pwh, columns from jig.jii, selection
 * state from fzt and its ktw set, and bindings from jot and pyd. The constructor runs Activate,
 * which runs __init and replaces every sub-object. CreateMultipleUsageInstances replaces fqd, so
 * it must run before SetValuesGeneric writes fqd settings, and CreateAnimationInstances supplies
 * the jot and pyd binding objects that SetValuesGeneric writes through.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    using System;
    using System.Collections;
    
    /// <summary>
    /// Each override that takes ixb indexes jig.jii directly, so ixb must lie within that array. An
    /// index outside it throws IndexOutOfRangeException, and a null array throws
    /// NullReferenceException. Loops over columns run from 0 or otd.owz up to iuh - 1, so iuh must
    /// not exceed the array length either.
    /// </summary>
    public class Ops :  Opt, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
    {
        
        /// <summary>
        /// Cached answer of qag. It stays false until qag completes its query. It is copied by
        /// __MOVE, so a deep copy keeps the answer of its source.
        /// </summary>
        public bool pwf;
        
        /// <summary>
        /// Set to true by qag once the query through oxw has given a final result, that is an oqz
        /// of 0 or 1. While it is false, every qag call repeats the query. Only __init resets it.
        /// </summary>
        public bool pwg;
        
        /// <summary>
        /// Callee that qag hands this element, Visualisation and bff to, and that pft returns.
        /// __init clears it to null, and it gets a value only from the key 3096880908L in
        /// SetValuesGeneric.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall oxw;
        
        /// <summary>
        /// Layout settings read by the small accessors. iui is the row height used by ott, otv, pkx
        /// and pzw; jor is returned by iza, joq by jal, jos by izp, iuj by otu and pwj by pli.
        /// </summary>
        public Pwi pwh;
        
        /// <summary>
        /// Column container. jii is the array of Pwl entries indexed by ixb in the column
        /// overrides, and gwf is the count returned by ivn. SetValuesGeneric stores the caller's
        /// array itself in jii.
        /// </summary>
        public Pwk jig;
        
        /// <summary>
        /// Selection side. phz pushes the chosen row, its alarm group and its ID into it. pxz, imk
        /// and imj are asked in pkk, pgx, jel and qad. ilk, ill and ilt are returned by jem, iyj
        /// and pbk. pxs, pxt, ilv and ilx are created by CreateAnimationInstances.
        /// </summary>
        public Pxr jot;
        
        /// <summary>
        /// Receives client data before oom and ook, the first visible row through oob, the row
        /// count through oof and the visible row count through jjl. Its answers from ooe, oon, onz
        /// and oog steer pik and pkk.
        /// </summary>
        public Onn pyd;
        
        /// <summary>
        /// Error code and text kept by SetErrorState and SetErrorText. __init does not reset them,
        /// so they survive Activate, but __MOVE does not copy them either.
        /// </summary>
        protected long frq = 0L;
        
        protected string frr = "???";
        
        /// <summary>
        /// Constructing runs Activate(false, false), which calls __init, so every sub-object exists
        /// when the constructor returns. The cast of GlobalContext throws InvalidCastException for
        /// any context that is not a __GlobalContext.
        /// </summary>
        public Ops(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            this.Activate(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Called by Activate. Base state is reset first, then the class's own fields. pwh, jig,
        /// jot and pyd are replaced with new objects, so values written by an earlier
        /// SetValuesGeneric are lost when this runs again. pwf and pwg go back to false, so the
        /// next qag repeats its query.
        /// </summary>
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            this.pwf = false;
            this.pwg = false;
            this.oxw = null;
            this.pwh = new Pwi(GlobalContext);
            this.jig = new Pwk(GlobalContext);
            this.jot = new Pxr(GlobalContext);
            this.pyd = new Onn(GlobalContext);
        }
        
        /// <summary>
        /// Builds the copy in two steps. The constructor runs __init and creates fresh sub-objects,
        /// then __MOVE overwrites the copy's fields from this instance. frq and frr are not listed
        /// in __MOVE, so the copy starts with 0 and "???".
        /// </summary>
        public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            Ops vCopy_2030_1;
            vCopy_2030_1 = new Ops(GlobalContext);
            vCopy_2030_1.__MOVE(this, GlobalContext);
            return vCopy_2030_1;
        }
        
        /// <summary>
        /// obj must be an Ops, otherwise the cast throws InvalidCastException. Base-class fields
        /// are set first and the class's own fields last. Fields assigned with = take the source's
        /// value or reference as it is. Position, Bounds and the other fields wrapped in
        /// __getDeepCopy receive whatever that call returns, cast back to their declared type.
        /// </summary>
        public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Ops vCopy_2410_1;
            vCopy_2410_1 = ((Ops)(obj));
            this.Data = vCopy_2410_1.Data;
            this.StaticStateSet = vCopy_2410_1.StaticStateSet;
            this.IsEnabled = vCopy_2410_1.IsEnabled;
            this.LineWidth = vCopy_2410_1.LineWidth;
            this.Visualisation = vCopy_2410_1.Visualisation;
            this.LastIndex = vCopy_2410_1.LastIndex;
            this.Owner = vCopy_2410_1.Owner;
            // Bounds feeds pzw and the clipping in pdx and plh, so the copy lays out its rows from
            // the source's corner coordinates.
            this.Position = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(vCopy_2410_1.Position.__getDeepCopy(GlobalContext)));
            this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(vCopy_2410_1.Bounds.__getDeepCopy(GlobalContext)));
            this.bff = ((Opu)(vCopy_2410_1.bff.__getDeepCopy(GlobalContext)));
            this.otd = ((Ote)(vCopy_2410_1.otd.__getDeepCopy(GlobalContext)));
            this.gcj = ((Ovr)(vCopy_2410_1.gcj.__getDeepCopy(GlobalContext)));
            this.oxm = vCopy_2410_1.oxm;
            this.fzt = vCopy_2410_1.fzt;
            this.gbj = vCopy_2410_1.gbj;
            this.nco = vCopy_2410_1.nco;
            this.ncp = vCopy_2410_1.ncp;
            // oxn, oza and pac are filled through __ArrayCopy.__MOVE, with the source array first
            // and this instance's existing array second, instead of being replaced by the source
            // array.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(vCopy_2410_1.oxn, this.oxn, GlobalContext);
            this.oxo = ((Oxp)(vCopy_2410_1.oxo.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(vCopy_2410_1.oza, this.oza, GlobalContext);
            this.ozb = ((Ozc)(vCopy_2410_1.ozb.__getDeepCopy(GlobalContext)));
            this.oze = ((Ozf)(vCopy_2410_1.oze.__getDeepCopy(GlobalContext)));
            this.ozg = ((Ozh)(vCopy_2410_1.ozg.__getDeepCopy(GlobalContext)));
            this.ozi = ((Ozj)(vCopy_2410_1.ozi.__getDeepCopy(GlobalContext)));
            this.ozk = ((Ozl)(vCopy_2410_1.ozk.__getDeepCopy(GlobalContext)));
            this.ozo = ((Ozp)(vCopy_2410_1.ozo.__getDeepCopy(GlobalContext)));
            this.ozq = ((Ozr)(vCopy_2410_1.ozq.__getDeepCopy(GlobalContext)));
            this.irl = ((Ozv)(vCopy_2410_1.irl.__getDeepCopy(GlobalContext)));
            this.iri = vCopy_2410_1.iri;
            this.iog = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(vCopy_2410_1.iog.__getDeepCopy(GlobalContext)));
            this.ozz = vCopy_2410_1.ozz;
            this.paa = vCopy_2410_1.paa;
            this.pab = vCopy_2410_1.pab;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(vCopy_2410_1.pac, this.pac, GlobalContext);
            this.pad = vCopy_2410_1.pad;
            this.pae = vCopy_2410_1.pae;
            this.jsg = vCopy_2410_1.jsg;
            this.isr = vCopy_2410_1.isr;
            this.paf = vCopy_2410_1.paf;
            // oda and nja move their content into the existing strings here, whereas
            // SetValuesGeneric replaces them with new __IecString objects.
            this.oda.__MOVE(vCopy_2410_1.oda);
            this.nja.__MOVE(vCopy_2410_1.nja);
            this.pat = ((Pau)(vCopy_2410_1.pat.__getDeepCopy(GlobalContext)));
            this.iuh = vCopy_2410_1.iuh;
            this.fqd = vCopy_2410_1.fqd;
            // Copying pwf and pwg lets the copy skip the qag query when the source has already
            // finished it.
            this.pwf = vCopy_2410_1.pwf;
            this.pwg = vCopy_2410_1.pwg;
            this.oxw = vCopy_2410_1.oxw;
            this.pwh = ((Pwi)(vCopy_2410_1.pwh.__getDeepCopy(GlobalContext)));
            this.jig = ((Pwk)(vCopy_2410_1.jig.__getDeepCopy(GlobalContext)));
            this.jot = ((Pxr)(vCopy_2410_1.jot.__getDeepCopy(GlobalContext)));
            this.pyd = ((Onn)(vCopy_2410_1.pyd.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Applies every known key found in values and ignores keys it does not know. A key that is
        /// absent leaves its field unchanged. Keys are compared as boxed long values, and a boxed
        /// Int32 never equals a boxed Int64 in a Hashtable, so a caller that boxes the same number
        /// as int gets no match. The first failing assignment ends the method: assignments before
        /// it stay, those after it are skipped, and the error is only printed.
        /// </summary>
        public virtual void SetValuesGeneric(System.Collections.Hashtable values)
        {
            // Declared outside the try block so the catch handler can print the key and value that
            // failed.
            object vID = null;
            object vValue = null;
            
            try
            {
                vID = 3096880908L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // The direct cast throws InvalidCastException unless the value implements
                    // IComplexElementCall. A null value is accepted and clears oxw.
                    this.oxw = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(vValue));
                }
                
                vID = 3058407015L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Unboxing with (bool) needs a boxed bool. An int 1 or the string "true"
                    // throws InvalidCastException, which ends the method.
                    this.pwh.joq = ((bool)(vValue));
                }
                
                vID = 494008290L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pwh.jor = ((bool)(vValue));
                }
                
                vID = 3328509306L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Convert.ToInt16 accepts any convertible value. The string "12" gives 12, the
                    // double 12.5 gives 12 and 13.5 gives 14 (rounding to even), and 40000 throws
                    // OverflowException because it is above 32767. This value becomes the row
                    // height used in pzw and pkx.
                    this.pwh.iui = Convert.ToInt16(vValue);
                }
                
                vID = 2550283346L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pwh.jos = Convert.ToInt16(vValue);
                }
                
                vID = 625533503L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pwh.iuj = Convert.ToInt16(vValue);
                }
                
                vID = 1728205397L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pwh.pwj = ((bool)(vValue));
                }
                
                vID = 2702530833L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // The cast keeps the caller's array object, so later changes to that array
                    // show up in the columns, and jak writes into it. The value must be a Pwl[].
                    this.jig.jii = ((Pwl[])(vValue));
                }
                
                vID = 1217457711L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jig.gwf = Convert.ToInt16(vValue);
                }
                
                vID = 1176519758L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Stored as long; jem returns it masked to the low 32 bits.
                    this.jot.ilk = Convert.ToInt64(vValue);
                }
                
                vID = 1905889384L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jot.ill = Convert.ToInt64(vValue);
                }
                
                vID = 113939054L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jot.ilt = ((bool)(vValue));
                }
                
                vID = 1793206500L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Writes through jot.pxs, so that object must exist. When it is null, the
                    // NullReferenceException is caught below and the remaining keys are skipped.
                    // CreateAnimationInstances creates it when this key is present. ea is pointed
                    // at this element.
                    this.jot.pxs.dy=((string)(vValue));
                    this.jot.pxs.ea=this;
                }
                
                vID = 1516877715L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jot.pxt.dy=((string)(vValue));
                    this.jot.pxt.ea=this;
                }
                
                vID = 211415998L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jot.ilv.dy=((string)(vValue));
                    this.jot.ilv.ea=this;
                }
                
                vID = 1384044013L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.jot.ilx.dy=((string)(vValue));
                    this.jot.ilx.ea=this;
                }
                
                vID = 428520879L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Each pyd string also sets ea to this element. Repeating that assignment for
                    // every key gives the same result as setting it once.
                    this.pyd.opc=((string)(vValue));
                    this.pyd.ea=this;
                }
                
                vID = 2607059081L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.opd=((string)(vValue));
                    this.pyd.ea=this;
                }
                
                vID = 3266827225L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.ope=((string)(vValue));
                    this.pyd.ea=this;
                }
                
                vID = 3894972949L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.opf=((string)(vValue));
                    this.pyd.ea=this;
                }
                
                vID = 1347137028L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.ont.dy=((string)(vValue));
                    this.pyd.ont.ea=this;
                }
                
                vID = 4021273930L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.onu.dy=((string)(vValue));
                    this.pyd.onu.ea=this;
                }
                
                vID = 3938067046L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.onv.dy=((string)(vValue));
                    this.pyd.onv.ea=this;
                }
                
                vID = 4280204719L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.onw.dy=((string)(vValue));
                    this.pyd.onw.ea=this;
                }
                
                vID = 3852279139L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pyd.onx.dy=((string)(vValue));
                    this.pyd.onx.ea=this;
                }
                
                vID = 1482570235L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // A new __IecString replaces oda here, whereas __MOVE copies into the existing
                    // one.
                    this.oda = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(vValue)));
                }
                
                vID = 3740455951L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.nja = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(vValue)));
                }
                
                vID = 1521930926L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pat.pav = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(vValue)));
                }
                
                vID = 4057817052L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pat.paw = Convert.ToInt16(vValue);
                }
                
                vID = 1975773446L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pat.pax = Convert.ToInt16(vValue);
                }
                
                vID = 1663851261L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.pat.pay = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(vValue)));
                }
                
                vID = 1890135627L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // iuh is the column count used as the loop bound 0..iuh - 1 in pci and pdx,
                    // and as the upper bound in pgx and pct.
                    this.iuh = Convert.ToInt16(vValue);
                }
                
                vID = 2340015797L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // fqd must exist here. CreateMultipleUsageInstances creates a new TextStyle
                    // whenever this key or one of the other seven text-style keys is present.
                    this.fqd.Style = Convert.ToInt16(vValue);
                }
                
                vID = 2565699834L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Size = Convert.ToInt16(vValue);
                }
                
                vID = 4134387352L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Alignment = Convert.ToInt16(vValue);
                }
                
                vID = 1603690730L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)(vValue)));
                }
                
                vID = 4253639993L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Font.Height = Convert.ToInt16(vValue);
                }
                
                vID = 2729990903L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Font style, weight and color are converted with ToInt64, so they are not
                    // limited to the short range.
                    this.fqd.Font.Style = Convert.ToInt64(vValue);
                }
                
                vID = 1213979116L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Font.Weight = Convert.ToInt64(vValue);
                }
                
                vID = 3488306084L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.fqd.Font.Color = Convert.ToInt64(vValue);
                }
                
                vID = 1649127785L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    // Position values are converted to short like the row settings. A value
                    // outside -32768..32767 throws and stops the remaining Position keys.
                    this.Position.X = Convert.ToInt16(vValue);
                }
                
                vID = 357335551L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.Position.Y = Convert.ToInt16(vValue);
                }
                
                vID = 2422045748L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.Position.Extra1 = Convert.ToInt16(vValue);
                }
                
                vID = 2134141914L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.Position.Extra2 = Convert.ToInt16(vValue);
                }
                
                vID = 3719097617L;
                if (values.ContainsKey(vID))
                {
                    vValue = values[vID];
                    this.Position.Extra3 = Convert.ToInt16(vValue);
                }
            }
            catch (System.Exception e)
            {
                // The exception is not rethrown, so the caller sees no failure; only the console
                // shows the key, value and stack trace. vID is set before each lookup, so the
                // printed ID is the key whose assignment failed.
                System.Console.WriteLine(("Invalid assignment: id = "
                                + (vID + (", value = " + vValue))));
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates the binding objects that SetValuesGeneric writes through. Each binding has two
        /// keys, and either one creates the object, but only while the field is still null.
        /// Existing objects and their values are therefore kept, and a second call changes nothing.
        /// Example: values holding only 3665394870L still create jot.pxs.
        /// </summary>
        public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object vID = null;
            
            try
            {
                vID = 1793206500L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.pxs))
                    {
                        // pxs gets an OnlineVariableBinding; pxt, ilv, ont, onu, onv and onw get
                        // an OnlineVariableValue; ilx and onx get a BoolVariable.
                        this.jot.pxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                    }
                }
                
                vID = 3665394870L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.pxs))
                    {
                        this.jot.pxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                    }
                }
                
                vID = 2707886069L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.pxs))
                    {
                        this.jot.pxs = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
                    }
                }
                
                vID = 1516877715L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.pxt))
                    {
                        this.jot.pxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 3201033568L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.pxt))
                    {
                        this.jot.pxt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 211415998L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.ilv))
                    {
                        this.jot.ilv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 354240883L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.ilv))
                    {
                        this.jot.ilv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 1384044013L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.ilx))
                    {
                        this.jot.ilx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                
                vID = 1489629309L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.jot.ilx))
                    {
                        this.jot.ilx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                
                vID = 1347137028L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.ont))
                    {
                        this.pyd.ont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 3993927103L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.ont))
                    {
                        this.pyd.ont = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 4021273930L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onu))
                    {
                        this.pyd.onu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 677126558L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onu))
                    {
                        this.pyd.onu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 3938067046L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onv))
                    {
                        this.pyd.onv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 6229956L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onv))
                    {
                        this.pyd.onv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 4280204719L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onw))
                    {
                        this.pyd.onw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 3904726836L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onw))
                    {
                        this.pyd.onw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
                    }
                }
                
                vID = 3852279139L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onx))
                    {
                        this.pyd.onx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                
                vID = 4012521715L;
                if (values.ContainsKey(vID))
                {
                    if ((null == this.pyd.onx))
                    {
                        this.pyd.onx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
                    }
                }
                
            }
            catch (System.Exception e)
            {
                // Only the stack trace is printed here, not vID, and processing of the remaining
                // keys stops.
                System.Console.WriteLine(e.StackTrace);
            }
        }

        /// <summary>
        /// Any of the eight text-style keys creates a new TextStyle for fqd without a null check,
        /// so an existing fqd and every value set on it are discarded. With two of those keys
        /// present, two objects are created and the second one is kept. Running this after
        /// SetValuesGeneric loses the style values just written.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            object vID = null;
            
            try
            {
                vID = 2340015797L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 2565699834L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 4134387352L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 1603690730L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 4253639993L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 2729990903L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 1213979116L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
                vID = 3488306084L;
                if (values.ContainsKey(vID))
                {
                    this.fqd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
                }
                
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
        }
        
        /// <summary>
        /// Stores dwError in frq as given, with no range check.
        /// </summary>
        public void SetErrorState(long dwError)
        {
            this.frq = dwError;
        }
        
        /// <summary>
        /// Stores stError in frr; a null string is stored as it is.
        /// </summary>
        public void SetErrorText(string stError)
        {
            this.frr = stError;
        }
        
        /// <summary>
        /// clb and baj are ignored. Every call re-runs __init and so resets the element's own
        /// fields and sub-objects. The result is false in every case.
        /// </summary>
        public override bool Activate(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool vRETVAL_2070_1 = false;
            return vRETVAL_2070_1;
        }
        
        /// <summary>
        /// Returns null in every case, since vVAR1_2390_5 is never assigned anything else.
        /// </summary>
        public override Pbp pch(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            Pbp vRETVAL_2390_1 = null;
            Pbp vVAR1_2390_5 = null;
            vRETVAL_2390_1 = vVAR1_2390_5;
            return vRETVAL_2390_1;
        }
        
        /// <summary>
        /// Counts the rows that fit below the header, minus one. Height is the bottom-left Y minus
        /// the top-left Y of Bounds. When iza is true, one row height ott is subtracted; the height
        /// is then divided by ott and 1 is subtracted. Example: top 10, bottom 110, row height 20,
        /// header on: 100 - 20 = 80, 80 / 20 = 4, result 3. Callers loop 0..result inclusive and
        /// draw 4 rows. Integer division drops a partial row, and a row height of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public virtual short pzw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vRETVAL_812_1 = 0;
            short vVAR2_2230_5 = 0;
            vVAR2_2230_5 = ((short)((this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y - this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].Y)));

            if (this.iza(GlobalContext))
            {
                vVAR2_2230_5 -= this.ott(GlobalContext);
            }

            vRETVAL_812_1 = ((short)((vVAR2_2230_5 / this.ott(GlobalContext)) - 1));
            return vRETVAL_812_1;
        }
        
        /// <summary>
        /// Returns pwh.jos as SetValuesGeneric set it.
        /// </summary>
        public override short izp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_384_1 = 0;
            short vVAR3_2230_5 = 0;
            vVAR3_2230_5 = this.pwh.jos;
            vRETVAL_384_1 = vVAR3_2230_5;
            return vRETVAL_384_1;
        }
        
        /// <summary>
        /// Delegates to pww of column ixb. pdx, pgx and pct skip columns for which this is false.
        /// </summary>
        public override bool jbo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_407_1 = false;
            vRETVAL_407_1 = this.jig.jii[ixb].pww(GlobalContext);
            return vRETVAL_407_1;
        }
        
        /// <summary>
        /// Calls alv on the three bindings of every column 0..iuh - 1, passing this element. pxo
        /// only needs to differ from NullObject, while pxp and pxq also need opq to return true.
        /// pct, pdh, pit, pge and pkn use the same rule for pxp and pxq.
        /// </summary>
        public override void pci(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vVAR4_810_33 = 0;
            vVAR4_810_33 = 0;
            for (
            ; (vVAR4_810_33 <= (this.iuh - 1));
            vVAR4_810_33 = ((short)((vVAR4_810_33 + 1)))) {
                if ((this.jig.jii[vVAR4_810_33].pxm.pxo != vInstance.Visuelembase.Constants2.NullObject)) {
                    this.jig.jii[vVAR4_810_33].pxm.pxo.alv(this, GlobalContext);
                }
                
                if (((this.jig.jii[vVAR4_810_33].pxm.pxp != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[vVAR4_810_33].pxm.pxp.opq(GlobalContext))) {
                    this.jig.jii[vVAR4_810_33].pxm.pxp.alv(this, GlobalContext);
                }
                
                if (((this.jig.jii[vVAR4_810_33].pxm.pxq != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[vVAR4_810_33].pxm.pxq.opq(GlobalContext))) {
                    this.jig.jii[vVAR4_810_33].pxm.pxq.alv(this, GlobalContext);
                }
            }
        }
        
        /// <summary>
        /// Returns pwh.joq. plh draws the header corner only when both this and iza are true.
        /// </summary>
        public override bool jal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_349_1 = false;
            bool vVAR5_2230_5 = false;
            vVAR5_2230_5 = this.pwh.joq;
            vRETVAL_349_1 = vVAR5_2230_5;
            return vRETVAL_349_1;
        }
        
        /// <summary>
        /// Selects row pki and pushes the result into jot. A negative pki, or a row for which the
        /// data block returns NullObject, gives ID 0, the group __lit3 and a false flag. Otherwise
        /// the ID is cut to its low 16 bits: GetID 74565 gives 74565 &amp; 65535 = 9029.
        /// SetClientData runs before the other jot calls, so they already have this element's Data.
        /// </summary>
        public override void phz(short pki, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString vVAR6_863_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            int vVAR7_863_5 = 0;
            bool vVAR8_863_9 = false;
            short vVAR9_863_13 = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 vVAR10_863_17 = null;
            vVAR8_863_9 = (0 <= pki);
            if (vVAR8_863_9) {
                // Example: pki 12 with first visible row 10 gives offset 2, which is sent together
                // with row 10.
                vVAR9_863_13 = ((short)((pki - this.otd.__getFirstVisibleRow(GlobalContext))));
                // The cast requires bff.opw to implement IAlarmDataBlockBase2, otherwise
                // InvalidCastException is thrown.
                vVAR10_863_17 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(this.bff.opw)).GetAlarmMetaObjectStub(vVAR9_863_13, this.otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                if ((vInstance.Visuelembase.Constants2.NullObject == vVAR10_863_17)) {
                    vVAR7_863_5 = 0;
                    vVAR6_863_1.__MOVE(__GlobalContext.__lit3);
                    vVAR8_863_9 = false;
                }
                else {
                    vVAR7_863_5 = ((int)((vVAR10_863_17.GetID(GlobalContext) & 65535)));
                    vVAR6_863_1.__MOVE(vVAR10_863_17.GetAlarmGroup(GlobalContext));
                }
            }
            else {
                vVAR7_863_5 = 0;
                vVAR6_863_1.__MOVE(__GlobalContext.__lit3);
            }
            
            this.jot.SetClientData(this.Data, GlobalContext);
            this.jot.pxx(vVAR6_863_1, GlobalContext);
            this.jot.pxw(vVAR7_863_5, GlobalContext);
            this.jot.imb(pki, GlobalContext);
            // imd receives true only when pki is not negative and a stub was found.
            this.jot.imd(vVAR8_863_9, GlobalContext);
        }
        
        /// <summary>
        /// Returns the row count of the data block, or 0 when bff.opw is NullObject. A block of
        /// type Peb answers through pec. Any other block is cast to IAlarmDataBlockBase2 and asked
        /// GetCountRows, and that cast throws if the block implements neither.
        /// </summary>
        public virtual short qab(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vRETVAL_1008_1 = 0;
            Peb vVAR11_1008_5 = null;
            if ((this.bff.opw != vInstance.Visuelembase.Constants2.NullObject)) {
                if ((vVAR11_1008_5 = ((object)(this.bff.opw)) as Peb) != null) {
                    vRETVAL_1008_1 = vVAR11_1008_5.pec(GlobalContext);
                }
                else {
                    vRETVAL_1008_1 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(this.bff.opw)).GetCountRows(GlobalContext);
                }
            }
            
            return vRETVAL_1008_1;
        }

        /// <summary>
        /// Refreshes paa and pab, which pgx and jel use to find the selected alarm again; the
        /// return value is false on every path. pab is cleared first, so it stays false when pik is
        /// true or oud is -1. If jot.pxz is true, the ID comes from jot.pxv; otherwise it comes
        /// from the stub at row oud of the data block. Both sources are cut to the low 16 bits
        /// before being stored in paa.
        /// </summary>
        public virtual bool qad(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_970_1 = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 vVAR12_970_5 = null;
            this.pab = false;
            if (this.pik(GlobalContext)) {
                return vRETVAL_970_1;
            }
            
            if ((this.fzt.oud == -1)) {
                return vRETVAL_970_1;
            }
            
            
            if (this.jot.pxz(GlobalContext)) {
                this.paa = ((int)((this.jot.pxv(GlobalContext) & 65535)));
                this.pab = true;
                return vRETVAL_970_1;
            }
            
            
            if ((this.bff.opw != vInstance.Visuelembase.Constants2.NullObject)) {
                // oud is an offset from the first visible row, so it is passed to the data block
                // together with that row.
                vVAR12_970_5 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(this.bff.opw)).GetAlarmMetaObjectStub(this.fzt.oud, this.otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                if ((vInstance.Visuelembase.Constants2.NullObject != vVAR12_970_5)) {
                    this.paa = ((int)((vVAR12_970_5.GetID(GlobalContext) & 65535)));
                    this.pab = true;
                }
            }
            
            return vRETVAL_970_1;
        }
        
        /// <summary>
        /// Returns the reference held in oxw, which is null until SetValuesGeneric sets it.
        /// </summary>
        public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall pft(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.VisuGenerated.IComplexElementCall vRETVAL_619_1 = null;
            PELTELOR.ElreVia.VisuGenerated.IComplexElementCall vVAR13_619_5 = null;
            vVAR13_619_5 = this.oxw;
            vRETVAL_619_1 = vVAR13_619_5;
            return vRETVAL_619_1;
        }
        
        /// <summary>
        /// Row height; pzw divides by it and pkx passes it to each column.
        /// </summary>
        public override short ott(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_333_1 = 0;
            short vVAR14_2230_5 = 0;
            vVAR14_2230_5 = this.pwh.iui;
            vRETVAL_333_1 = vVAR14_2230_5;
            return vRETVAL_333_1;
        }
        
        /// <summary>
        /// Masks ilk to the low 32 bits, so the result lies in 0..4294967295; an ilk of -1 gives
        /// 4294967295. The second mask does not change the value again.
        /// </summary>
        public override long jem(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long vRETVAL_351_1 = 0;
            long vVAR15_2230_5 = 0;
            vVAR15_2230_5 = (this.jot.ilk & 4294967295);
            vRETVAL_351_1 = (vVAR15_2230_5 & 4294967295);
            return vRETVAL_351_1;
        }
        
        /// <summary>
        /// Returns pxp.opp of column ixb only when qam allows the column and pxp exists with opq
        /// true. In every other case the result is false.
        /// </summary>
        public override bool pdh(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_883_1 = false;
            vRETVAL_883_1 = false;
            if (this.qam(ixb, GlobalContext)) {
                if (((this.jig.jii[ixb].pxm.pxp != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[ixb].pxm.pxp.opq(GlobalContext))) {
                    vRETVAL_883_1 = this.jig.jii[ixb].pxm.pxp.opp(GlobalContext);
                }
            }
            
            return vRETVAL_883_1;
        }
        
        /// <summary>
        /// Base drawing runs first. Only while Commands.IsRunning is false, a frame is drawn for
        /// every row 0..pzw of each column that jbo accepts. owo receives the fixed value
        /// 4294967295, the row index and whether bff.opz is set, and its result gives the frame's
        /// fill colors.
        /// </summary>
        public override void pdx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vVAR16_822_85 = 0;
            short vVAR17_822_89 = 0;
            short vVAR18_822_93 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vVAR19_822_97 = null;
            long vVAR20_822_101 = 0;
            short vVAR21_822_105 = 0;
            base.pdx(GlobalContext);
            if ((vInstance.Visuelembase.Commands.IsRunning == false)) {
                vVAR21_822_105 = this.pzw(GlobalContext);
                vVAR20_822_101 = 4294967295u;
                vVAR16_822_85 = 0;
                for (
                ; (vVAR16_822_85 <= (this.iuh - 1));
                vVAR16_822_85 = ((short)((vVAR16_822_85 + 1)))) {
                    if (this.jbo(vVAR16_822_85, GlobalContext)) {
                        // vVAR17_822_89 and vVAR18_822_93 advance together, so pkx and owo see the
                        // same row index.
                        vVAR17_822_89 = 0;
                        vVAR18_822_93 = 0;
                        for (
                        ; (vVAR18_822_93 <= vVAR21_822_105);
                        vVAR18_822_93 = ((short)((vVAR18_822_93 + 1)))) {
                            vVAR19_822_97 = this.pkx(vVAR17_822_89, vVAR16_822_85, GlobalContext);
                            // Clips the last row: when its bottom reaches or passes the element's
                            // bottom, both bottom corners move up to it. Example: element bottom
                            // 110 and row bottom 120 give 110, so no frame is drawn outside
                            // Bounds.
                            if ((vVAR19_822_97.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y >= this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y)) {
                                vVAR19_822_97.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y = this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y;
                                vVAR19_822_97.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y = this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y;
                            }
                            
                            this.Data.GlobalData.ChartMath.DrawElementFrame(vVAR19_822_97, 0, this.gcj.owg(GlobalContext), this.gcj.owo(vVAR20_822_101, vVAR18_822_93, (this.bff.opz != vInstance.Visuelembase.Constants2.NullObject), GlobalContext), this.Data, this.Data.PaintBuffer, GlobalContext);
                            vVAR17_822_89 = ((short)((vVAR17_822_89 + 1)));
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Client data is handed to pyd before oom, so oom works with this element's Data.
        /// </summary>
        public override void pcs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.pyd.SetClientData(this.Data, GlobalContext);
            this.pyd.oom(GlobalContext);
        }
        
        /// <summary>
        /// Sets the row height read by ott, pzw and pkx. The result is false in every case.
        /// </summary>
        public override bool otv(short otr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_1208_1 = false;
            this.pwh.iui = otr;
            return vRETVAL_1208_1;
        }
        
        /// <summary>
        /// The rectangle of row iom in column ixb comes from the column itself, using the row
        /// height iui, the fixed value true and the values oqu and oqv of bff.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pkx(short iom, short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vRETVAL_1203_1 = null;
            vRETVAL_1203_1 = this.jig.jii[ixb].pxj(iom, this.pwh.iui, true , this.bff.oqu, this.bff.oqv, GlobalContext);
            return vRETVAL_1203_1;
        }
        
        /// <summary>
        /// Forwards the answer of pyd.ooc.
        /// </summary>
        public override bool pej(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_862_1 = false;
            bool vVAR22_862_5 = false;
            vVAR22_862_5 = this.pyd.ooc(GlobalContext);
            vRETVAL_862_1 = vVAR22_862_5;
            return vRETVAL_862_1;
        }
        
        /// <summary>
        /// Returns the column's jmd array itself, not a copy, so a caller that changes it changes
        /// the column's text. pgx replaces jmd with a translated caption.
        /// </summary>
        public override char[] piz(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] vRETVAL_401_1 = null;
            vRETVAL_401_1 = this.jig.jii[ixb].jmb.jmd;
            return vRETVAL_401_1;
        }
        
        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public override bool piy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_2102_1 = false;
            bool vVAR23_2102_5 = false;
            vVAR23_2102_5 = true;
            vRETVAL_2102_1 = vVAR23_2102_5;
            return vRETVAL_2102_1;
        }
        
        /// <summary>
        /// Hands the client data qo to column ixb.
        /// </summary>
        public override void jau(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.jig.jii[ixb].SetClientData(qo, GlobalContext);
        }
        
        /// <summary>
        /// Returns jmj of column ixb.
        /// </summary>
        public override short jfo(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_336_1 = 0;
            vRETVAL_336_1 = this.jig.jii[ixb].jmj;
            return vRETVAL_336_1;
        }
        
        /// <summary>
        /// Runs a query through oxw at most until it gives a final answer, and caches the result in
        /// pwf. On the first call, bff.ioj is set to orn and ElementCall runs. An oqz of 0 ends
        /// with pwf true. An oqz of 1 triggers a second call with ioj set to oro and takes pwf from
        /// orc. Any other oqz leaves pwg false, so the next call asks again. Once pwg is true, oxw
        /// is not called again until __init resets it.
        /// </summary>
        public virtual bool qag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_1024_1 = false;
            if ((this.pwg == false)) {
                this.bff.ioj = vInstance.Visuelemsalarm.Ngq.orn;
                // oxw must be set before this runs; a null oxw throws NullReferenceException here.
                this.oxw.ElementCall(this  as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, this.Visualisation, this.bff, GlobalContext);
                if ((this.bff.oqz == 0)) {
                    this.pwf = true;
                    this.pwg = true;
                }
                else {
                    if ((this.bff.oqz == 1)) {
                        this.bff.ioj = vInstance.Visuelemsalarm.Ngq.oro;
                        this.oxw.ElementCall(this  as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, this.Visualisation, this.bff, GlobalContext);
                        this.pwf = this.bff.orc;
                        this.pwg = true;
                    }
                }
            }
            
            vRETVAL_1024_1 = this.pwf;
            return vRETVAL_1024_1;
        }
        
        /// <summary>
        /// Returns jml of column ixb.
        /// </summary>
        public override bool jba(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_341_1 = false;
            vRETVAL_341_1 = this.jig.jii[ixb].jml;
            return vRETVAL_341_1;
        }
        
        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public override bool pgw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_402_1 = false;
            bool vVAR24_402_5 = false;
            vVAR24_402_5 = true;
            vRETVAL_402_1 = vVAR24_402_5;
            return vRETVAL_402_1;
        }
        
        /// <summary>
        /// Returns jmi of column ixb, the value ivl writes.
        /// </summary>
        public override bool jao(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_340_1 = false;
            vRETVAL_340_1 = this.jig.jii[ixb].jmi;
            return vRETVAL_340_1;
        }
        
        /// <summary>
        /// Runs only while Commands.IsRunning is true. It re-finds the stored alarm through jel
        /// when pab is set. It keeps the selected row inside the visible window after the first
        /// visible row has moved. It then tells pyd about a changed iqn, the row count and the
        /// visible row count, and finally translates column captions. vVAR25_845_1 is the visible
        /// row count from pid; it sets the window end and is passed to pyd.jjl.
        /// </summary>
        public override void pgx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vVAR25_845_1 = 0;
            short vVAR26_845_5 = 0;
            short vVAR27_845_9 = 0;
            short vVAR28_845_13 = 0;
            bool vVAR29_845_17 = false;
            short vVAR30_845_21 = 0;
            PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator vVAR31_845_25 = null;
            short vVAR32_845_29 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString vVAR33_845_33 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts vVAR34_845_37 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
            if (vInstance.Visuelembase.Commands.IsRunning) {
                vVAR25_845_1 = this.pid(GlobalContext);
                if ((this.pab == true)) {
                    this.jel(GlobalContext);
                }
                
                // The target row is recomputed only when the row offset oud is at least 0 and the
                // first visible row differs from ktw.iqn. It comes from jot.imj when jot.imk is
                // true, otherwise it is ktw.iqn + oud.
                if ((0 <= this.fzt.oud)) {
                    if ((this.fzt.ktw.iqn != this.otd.__getFirstVisibleRow(GlobalContext))) {
                        if (this.jot.imk(GlobalContext)) {
                            vVAR27_845_9 = this.jot.imj(GlobalContext);
                        }
                        else {
                            vVAR27_845_9 = ((short)((this.fzt.ktw.iqn + this.fzt.oud)));
                        }

                        // The last visible row is first + count - 1. Example: ktw.iqn 5 and oud 2
                        // give target 7. With first visible row 10 and 4 visible rows, the window
                        // is 10..13, so the target is raised to 10 and the clamp flag is set. With
                        // first visible row 2, the window is 2..5 and the target is lowered to 5.
                        vVAR28_845_13 = ((short)((this.otd.__getFirstVisibleRow(GlobalContext) + (vVAR25_845_1 - 1))));
                        if ((vVAR27_845_9 < this.otd.__getFirstVisibleRow(GlobalContext))) {
                            vVAR27_845_9 = this.otd.__getFirstVisibleRow(GlobalContext);
                            vVAR29_845_17 = true;
                        }
                        else {
                            if ((vVAR28_845_13 < vVAR27_845_9)) {
                                vVAR27_845_9 = vVAR28_845_13;
                                vVAR29_845_17 = true;
                            }
                        }

                        // phz is called only when the target had to be clamped and the data block
                        // accepts its offset from the first visible row. An unclamped target keeps
                        // the earlier selection.
                        vVAR30_845_21 = ((short)((vVAR27_845_9 - this.otd.__getFirstVisibleRow(GlobalContext))));
                        if ((vVAR29_845_17 && this.bff.opw.IsValidIndex(vVAR30_845_21, this.otd.__getFirstVisibleRow(GlobalContext), GlobalContext))) {
                            this.phz(vVAR27_845_9, GlobalContext);
                        }
                    }
                }

                // pyd hears about the first visible row only when it differs from ktw.iqn.
                if ((this.fzt.ktw.iqn != this.fzt.iqn)) {
                    this.pyd.oob(this.fzt.iqn, GlobalContext);
                }

                vVAR26_845_5 = this.qab(GlobalContext);
                this.pyd.oof(vVAR26_845_5, GlobalContext);
                this.pyd.jjl(vVAR25_845_1, GlobalContext);
                // The translator and namespace are fetched once. Each column from otd.owz to iuh -
                // 1 that jbo accepts looks up its caption by the key in jmb.gwi.
                vVAR31_845_25 = this.Visualisation.GetTranslator(GlobalContext);
                vVAR32_845_29 = this.otd.owz(GlobalContext);
                for (
                ; (vVAR32_845_29 <= (this.iuh - 1));
                vVAR32_845_29 = ((short)((vVAR32_845_29 + 1)))) {
                    if (this.jbo(vVAR32_845_29, GlobalContext)) {
                        vVAR33_845_33.__MOVE(this.jig.jii[vVAR32_845_29].jmb.gwi);
                        // An empty key skips the lookup, and a caption equal to NullObject leaves
                        // jmd unchanged.
                        if ((0 < PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(vVAR33_845_33))) {
                            vVAR31_845_25.GetLanguageText(vVAR34_845_37, null, this.Visualisation.GetNamespace(GlobalContext), vVAR33_845_33.value, null, GlobalContext);
                            if ((vVAR34_845_37.Caption != vInstance.Visuelembase.Constants2.NullObject)) {
                                this.jig.jii[vVAR32_845_29].jmb.jmd = vVAR34_845_37.Caption;
                            }
                        }
                    }
                }
            }

        }
        
        /// <summary>
        /// Forwards vf to jjz of column ixb and returns its answer.
        /// </summary>
        public override bool jds(short ixb, short vf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_594_1 = false;
            vRETVAL_594_1 = this.jig.jii[ixb].jjz(vf, GlobalContext);
            return vRETVAL_594_1;
        }
        
        /// <summary>
        /// Passes the header switch iza ahead of the caller's arguments to jkc of column ixb; pkq
        /// is handed through as given.
        /// </summary>
        public override short iwn(short ixb, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pvx, short pvy, short pvw, short ixi, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper pkq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_1409_1 = 0;
            vRETVAL_1409_1 = this.jig.jii[ixb].jkc(this.iza(GlobalContext), pvx, pvy, pvw, ixi, pkq, GlobalContext);
            return vRETVAL_1409_1;
        }
        
        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public override bool pjs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_867_1 = false;
            bool vVAR35_867_5 = false;
            vVAR35_867_5 = true;
            vRETVAL_867_1 = vVAR35_867_5;
            return vRETVAL_867_1;
        }
        
        /// <summary>
        /// Decides whether a column's pxp and pxq may be used. If pxo exists and bpq is true, the
        /// answer is pxo.GetValue. If pxo is NullObject or bpq is false, the answer is true. So:
        /// pxo present with bpq true and value false gives false; pxo present with bpq false gives
        /// true; pxo missing gives true.
        /// </summary>
        public virtual bool qam(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_898_1 = false;
            vRETVAL_898_1 = false;
            if (((this.jig.jii[ixb].pxm.pxo != vInstance.Visuelembase.Constants2.NullObject) 
                        && this.jig.jii[ixb].pxm.pxo.bpq(GlobalContext))) {
                if (this.jig.jii[ixb].pxm.pxo.GetValue(GlobalContext)) {
                    vRETVAL_898_1 = true;
                }
            }
            else {
                vRETVAL_898_1 = true;
            }
            
            return vRETVAL_898_1;
        }
        
        /// <summary>
        /// Builds a checksum over the columns from otd.owz to iuh - 1 that jbo accepts. It folds in
        /// cs of pxo whenever pxo exists, and cs of pxp and pxq only when opq is also true. After
        /// every fold the sum is masked to the low 32 bits, so it stays within 0..4294967295. The
        /// fold order follows the column order, then pxo, pxp and pxq.
        /// </summary>
        public override long pct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            long vRETVAL_391_1 = 0;
            short vVAR36_810_3 = 0;
            vRETVAL_391_1 = 0;
            vVAR36_810_3 = this.otd.owz(GlobalContext);
            for (
            ; (vVAR36_810_3 <= (this.iuh - 1));
            vVAR36_810_3 = ((short)((vVAR36_810_3 + 1)))) {
                if (this.jbo(vVAR36_810_3, GlobalContext)) {
                    if ((this.jig.jii[vVAR36_810_3].pxm.pxo != vInstance.Visuelembase.Constants2.NullObject)) {
                        vRETVAL_391_1 = (vInstance.Visuelembase.VisuFctAddChecksum(vRETVAL_391_1, this.jig.jii[vVAR36_810_3].pxm.pxo.cs(GlobalContext), GlobalContext) & 4294967295);
                    }
                    
                    if (((this.jig.jii[vVAR36_810_3].pxm.pxp != vInstance.Visuelembase.Constants2.NullObject) 
                                && this.jig.jii[vVAR36_810_3].pxm.pxp.opq(GlobalContext))) {
                        vRETVAL_391_1 = (vInstance.Visuelembase.VisuFctAddChecksum(vRETVAL_391_1, this.jig.jii[vVAR36_810_3].pxm.pxp.cs(GlobalContext), GlobalContext) & 4294967295);
                    }
                    
                    if (((this.jig.jii[vVAR36_810_3].pxm.pxq != vInstance.Visuelembase.Constants2.NullObject) 
                                && this.jig.jii[vVAR36_810_3].pxm.pxq.opq(GlobalContext))) {
                        vRETVAL_391_1 = (vInstance.Visuelembase.VisuFctAddChecksum(vRETVAL_391_1, this.jig.jii[vVAR36_810_3].pxm.pxq.cs(GlobalContext), GlobalContext) & 4294967295);
                    }
                }
            }

            return vRETVAL_391_1;
        }
        
        /// <summary>
        /// Forwards the answer of pyd.ood.
        /// </summary>
        public override bool pcv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_864_1 = false;
            bool vVAR37_864_5 = false;
            vVAR37_864_5 = this.pyd.ood(GlobalContext);
            vRETVAL_864_1 = vVAR37_864_5;
            return vRETVAL_864_1;
        }
        
        /// <summary>
        /// Does nothing, so all fields keep their values until Activate or __init runs.
        /// </summary>
        public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// False whenever Commands.IsRunning is false. Otherwise it is pyd.ooe &amp;&amp; qag.
        /// &amp;&amp; stops after a false ooe, so qag and its calls to oxw run only when ooe is
        /// true.
        /// </summary>
        public override bool pik(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_870_1 = false;
            bool vVAR38_870_5 = false;
            if ((vInstance.Visuelembase.Commands.IsRunning == false)) {
                return vRETVAL_870_1;
            }
            
            vVAR38_870_5 = (this.pyd.ooe(GlobalContext) 
                        && this.qag(GlobalContext));
            vRETVAL_870_1 = vVAR38_870_5;
            return vRETVAL_870_1;
        }
        
        /// <summary>
        /// Client data is handed to pyd before ook, as in pcs.
        /// </summary>
        public override void pcp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.pyd.SetClientData(this.Data, GlobalContext);
            this.pyd.ook(GlobalContext);
        }
        
        /// <summary>
        /// Returns what __getDeepCopy gives for the rectangle from pxc of column ixb. The
        /// ChildSlots created on the first line is replaced before it is used.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pip(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vRETVAL_935_1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            vRETVAL_935_1 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(this.jig.jii[ixb].pxc(GlobalContext).__getDeepCopy(GlobalContext)));
            return vRETVAL_935_1;
        }
        
        /// <summary>
        /// Returns jig.gwf as SetValuesGeneric set it.
        /// </summary>
        public override short ivn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_852_1 = 0;
            short vVAR39_852_5 = 0;
            vVAR39_852_5 = this.jig.gwf;
            vRETVAL_852_1 = vVAR39_852_5;
            return vRETVAL_852_1;
        }
        
        /// <summary>
        /// Same rule as pdh, applied to pxq instead of pxp.
        /// </summary>
        public override bool pit(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_885_1 = false;
            vRETVAL_885_1 = false;
            if (this.qam(ixb, GlobalContext)) {
                if (((this.jig.jii[ixb].pxm.pxq != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[ixb].pxm.pxq.opq(GlobalContext))) {
                    vRETVAL_885_1 = this.jig.jii[ixb].pxm.pxq.opp(GlobalContext);
                }
            }
            
            return vRETVAL_885_1;
        }
        
        /// <summary>
        /// The base class moves to row jgu first. pyd receives the same row only when oon is true,
        /// so both then agree on the first visible row.
        /// </summary>
        public override void piv(short jgu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.piv(jgu, GlobalContext);
            if (this.pyd.oon(GlobalContext)) {
                this.pyd.oob(jgu, GlobalContext);
            }
        }
        
        /// <summary>
        /// Returns jot.ilt.
        /// </summary>
        public override bool pbk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_507_1 = false;
            bool vVAR40_507_5 = false;
            vVAR40_507_5 = this.jot.ilt;
            vRETVAL_507_1 = vVAR40_507_5;
            return vRETVAL_507_1;
        }
        
        /// <summary>
        /// True when jig.jii differs from NullObject; the entries inside the array are not checked.
        /// </summary>
        public override bool jfx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            bool vRETVAL_387_1 = false;
            bool vVAR41_387_5 = false;
            vVAR41_387_5 = (this.jig.jii != vInstance.Visuelembase.Constants2.NullObject);
            vRETVAL_387_1 = vVAR41_387_5;
            return vRETVAL_387_1;
        }

        /// <summary>
        /// baj is ignored, and the result is false in every case.
        /// </summary>
        public override bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_841_1 = false;
            return vRETVAL_841_1;
        }
        
        /// <summary>
        /// Calls Initialize on column ixb only; other columns keep their state.
        /// </summary>
        public override void jaq(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.jig.jii[ixb].Initialize(GlobalContext);
        }
        
        /// <summary>
        /// Same masking as jem, applied to ill: an ill of -2 gives 4294967294.
        /// </summary>
        public override long iyj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            long vRETVAL_352_1 = 0;
            long vVAR42_2230_5 = 0;
            vVAR42_2230_5 = (this.jot.ill & 4294967295);
            vRETVAL_352_1 = (vVAR42_2230_5 & 4294967295);
            return vRETVAL_352_1;
        }
        
        /// <summary>
        /// Passes hxy through pxq of column ixb. Its low 32 bits are written to eh, alb runs, and
        /// eh is read back and masked again. When qam rejects the column, pxq is NullObject or opq
        /// is false, hxy is returned masked but otherwise unchanged. Example: in that case hxy
        /// 4294967301 comes back as 5.
        /// </summary>
        public override long pge(short ixb, long hxy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            long vRETVAL_892_1 = 0;
            long vVAR43_892_5 = 0;
            long vVAR44_892_9 = 0;
            vVAR43_892_5 = (hxy & 4294967295);
            if (this.qam(ixb, GlobalContext)) {
                if (((this.jig.jii[ixb].pxm.pxq != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[ixb].pxm.pxq.opq(GlobalContext))) {
                    vVAR44_892_9 = (hxy & 4294967295);
                    this.jig.jii[ixb].pxm.pxq.eh = vVAR44_892_9;
                    this.jig.jii[ixb].pxm.pxq.alb(GlobalContext);
                    vVAR44_892_9 = this.jig.jii[ixb].pxm.pxq.eh;
                    vVAR44_892_9 = this.jig.jii[ixb].pxm.pxq.eh;
                    vVAR43_892_5 = (vVAR44_892_9 & 4294967295);
                }
            }
            
            vRETVAL_892_1 = (vVAR43_892_5 & 4294967295);
            return vRETVAL_892_1;
        }
        
        /// <summary>
        /// Replaces column fuh with a deep copy of column fuf, and the object that was at fuh
        /// leaves the array. When jii is the caller's array from SetValuesGeneric, that array
        /// changes as well.
        /// </summary>
        public override void jak(short fuh, short fuf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.jig.jii[fuh] = ((Pwl)(this.jig.jii[fuf].__getDeepCopy(GlobalContext)));
        }

        /// <summary>
        /// Header switch. When it is true, pzw subtracts one row height, and iwn forwards it to the
        /// columns.
        /// </summary>
        public override bool iza(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_323_1 = false;
            bool vVAR45_2230_5 = false;
            vVAR45_2230_5 = this.pwh.jor;
            vRETVAL_323_1 = vVAR45_2230_5;
            return vRETVAL_323_1;
        }
        
        /// <summary>
        /// Returns pwh.pwj.
        /// </summary>
        public override bool pli(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_427_1 = false;
            bool vVAR46_427_5 = false;
            vVAR46_427_5 = this.pwh.pwj;
            vRETVAL_427_1 = vVAR46_427_5;
            return vRETVAL_427_1;
        }
        
        /// <summary>
        /// Runs while Commands.IsRunning is true and works out which row is selected and where the
        /// visible window starts. An empty data block clears the selection with -1 and ends the
        /// call. Later steps fill kaq, exchange oty and otz with pyd, and finish with qay.
        /// </summary>
        public override void pkk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vVAR47_823_55 = 0;
            short vVAR48_823_59 = 0;
            short vVAR49_823_63 = 0;
            short vVAR50_823_67 = 0;
            bool vVAR51_823_71 = false;
            bool vVAR52_823_75 = false;
            bool vVAR53_823_79 = false;
            short vVAR54_823_83 = 0;
            short vVAR55_823_87 = 0;
            short vVAR56_823_91 = 0;
            short vVAR57_823_95 = 0;
            short vVAR58_823_99 = 0;
            // oug is cleared on every call, so it only reflects the decision made in this call.
            this.fzt.oug = false;
            if (vInstance.Visuelembase.Commands.IsRunning) {
                // The row count from qab and the visible count from pid are read once and used
                // throughout the call.
                vVAR48_823_59 = this.qab(GlobalContext);
                vVAR47_823_55 = this.pid(GlobalContext);
                if ((0 == vVAR48_823_59)) {
                    this.pgh(-1, GlobalContext);
                    this.phz(-1, GlobalContext);
                    return;
                }
                // If the earlier selection sat further below the earlier first row than rows now
                // remain below the current first row, the last row is selected. Example: ktw.oud
                // 30 and ktw.iqn 25 give 5. With 28 rows and iqn 25, only 28 - 25 - 1 = 2 remain,
                // so row 27 is chosen through pgh, and also through phz when jot.pxz is true.
                if ((0 <= this.fzt.ktw.oud)) {
                    vVAR56_823_91 = ((short)((this.fzt.ktw.oud - this.fzt.ktw.iqn)));
                    vVAR57_823_95 = ((short)((vVAR48_823_59 - this.fzt.iqn - 1)));
                    if ((vVAR57_823_95 < vVAR56_823_91)) {
                        this.pgh(((short)((vVAR48_823_59 - 1))), GlobalContext);
                        if (this.jot.pxz(GlobalContext)) {
                            this.phz(((short)((vVAR48_823_59 - 1))), GlobalContext);
                        }
                    }
                }

                // Target sources in priority order: first, jot.imj when jot.imk is true and the
                // value differs from ktw.ouf. Next, when oum is set, the first visible row + oul.
                // Last, when jot.imk is false and oud differs from ktw.oud, the first visible row
                // + oud. If none applies, the selection is left alone.
                if (this.jot.imk(GlobalContext)) {
                    this.fzt.ouf = this.jot.imj(GlobalContext);
                    if ((this.fzt.ktw.ouf != this.fzt.ouf)) {
                        vVAR50_823_67 = this.fzt.ouf;
                        vVAR51_823_71 = true;
                    }
                }

                if ((vVAR51_823_71 == false)) {
                    if (this.fzt.oum) {
                        vVAR50_823_67 = ((short)((this.otd.__getFirstVisibleRow(GlobalContext) + this.fzt.oul)));
                        vVAR51_823_71 = true;
                    }
                }

                if ((vVAR51_823_71 == false)) {
                    if ((this.jot.imk(GlobalContext) == false)) {
                        if ((this.fzt.ktw.oud != this.fzt.oud)) {
                            vVAR50_823_67 = ((short)((this.otd.__getFirstVisibleRow(GlobalContext) + this.fzt.oud)));
                            vVAR51_823_71 = true;
                        }
                    }
                }

                if (vVAR51_823_71) {
                    // Only a target in 0..rows - 1 is kept. Anything else becomes -1, which phz
                    // turns into ID 0 and a false flag.
                    if (((0 <= vVAR50_823_67) 
                                && (vVAR50_823_67 < vVAR48_823_59))) {
                        // pik is asked only for a valid target. When it is true and the target
                        // lies outside iqn..iqn + visible - 1, oug is set and blocks the pgh and
                        // phz calls below.
                        vVAR52_823_75 = this.pik(GlobalContext);
                        if (vVAR52_823_75) {
                            if ((vVAR50_823_67 < this.fzt.iqn)) {
                                this.fzt.oug = true;
                            }
                            else {
                                if (((this.fzt.iqn + vVAR47_823_55) <= vVAR50_823_67)) {
                                    this.fzt.oug = true;
                                }
                            }
                        }

                        // When the target is outside the visible window, the window scrolls to it,
                        // but never further than rows - visible, so the last page stays full.
                        // Example: 50 rows, 10 visible, first row 0 and target 45: 50 - 10 = 40 is
                        // not above 45, so piv(40) shows rows 40..49. Target 12 gives piv(12).
                        if ((((this.otd.__getFirstVisibleRow(GlobalContext) <= vVAR50_823_67) 
                                    && (vVAR50_823_67 < (this.otd.__getFirstVisibleRow(GlobalContext) + vVAR47_823_55))) 
                                    == false)) {
                            vVAR55_823_87 = ((short)((vVAR48_823_59 - vVAR47_823_55)));
                            if ((vVAR55_823_87 <= vVAR50_823_67)) {
                                this.piv(vVAR55_823_87, GlobalContext);
                            }
                            else {
                                this.piv(vVAR50_823_67, GlobalContext);
                            }

                            // After piv, pyd is told the first visible row again when oon is true;
                            // the row is read back from otd after the scroll.
                            if (this.pyd.oon(GlobalContext)) {
                                this.pyd.oob(this.otd.__getFirstVisibleRow(GlobalContext), GlobalContext);
                            }
                        }
                    }
                    else {
                        vVAR50_823_67 = -1;
                    }

                    if ((this.fzt.oug == false)) {
                        this.pgh(vVAR50_823_67, GlobalContext);
                        this.phz(vVAR50_823_67, GlobalContext);
                        // oul is stored as target - first visible row. It is the value read back
                        // by the oum branch above, which adds the first visible row again. The two
                        // steps must be changed together.
                        this.fzt.oul = ((short)((vVAR50_823_67 - this.otd.__getFirstVisibleRow(GlobalContext))));
                    }
                }

                if (this.pyd.oon(GlobalContext)) {
                    // kaq is the smaller of the last row and iqn + visible. Example: 50 rows, iqn
                    // 45 and 10 visible give min(49, 55) = 49.
                    this.fzt.kaq = System.Math.Min(((short)((vVAR48_823_59 - 1))), ((short)((this.fzt.iqn + vVAR47_823_55))));
                }

                // When oua is set, fzt's oty and otz are pushed into pyd and oua is cleared.
                // Otherwise they are read back from pyd: oty only when pco accepts it, after which
                // pfu runs, and otz only when oog is true.
                if (this.fzt.oua) {
                    this.pyd.ooi(this.fzt.oty, GlobalContext);
                    this.pyd.ony(this.fzt.otz, GlobalContext);
                    this.fzt.oua = false;
                    vVAR53_823_79 = true;
                }
                else {
                    if (this.pyd.onz(GlobalContext)) {
                        vVAR58_823_99 = this.pyd.ooh(GlobalContext);
                        if (this.pco(vVAR58_823_99, GlobalContext)) {
                            this.fzt.oty = vVAR58_823_99;
                            this.pfu(GlobalContext);
                        }
                    }

                    if (this.pyd.oog(GlobalContext)) {
                        this.fzt.otz = this.pyd.ooo(GlobalContext);
                    }

                    // oub is true when oty matches ktw.oty and otz differs from ktw.otz. The
                    // single & evaluates both sides, which gives the same result here because
                    // neither comparison has an effect.
                    this.fzt.oub = ((this.fzt.oty == this.fzt.ktw.oty) 
                                & (this.fzt.otz != this.fzt.ktw.otz));
                }

                // qay receives oty and a ShortWrapper starting at 0. The wrapper's value is read
                // back after the call, together with qay's return value.
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper vTmpVar0_IN = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(((short)(0)));
                short vTmpVar1_RETVAL = vInstance.Visuelemsalarm.qay(this.fzt.oty, vTmpVar0_IN, GlobalContext);
                vVAR49_823_63 = vTmpVar0_IN.value;
                vVAR54_823_83 = vTmpVar1_RETVAL;
            }

        }
        
        /// <summary>
        /// Same flow as pge, using pxp of column ixb instead of pxq.
        /// </summary>
        public override long pkn(short ixb, long hxy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            long vRETVAL_816_1 = 0;
            long vVAR60_816_5 = 0;
            long vVAR61_816_9 = 0;
            vVAR60_816_5 = (hxy & 4294967295);
            if (this.qam(ixb, GlobalContext)) {
                if (((this.jig.jii[ixb].pxm.pxp != vInstance.Visuelembase.Constants2.NullObject) 
                            && this.jig.jii[ixb].pxm.pxp.opq(GlobalContext))) {
                    vVAR61_816_9 = (hxy & 4294967295);
                    this.jig.jii[ixb].pxm.pxp.eh = vVAR61_816_9;
                    this.jig.jii[ixb].pxm.pxp.alb(GlobalContext);
                    vVAR61_816_9 = this.jig.jii[ixb].pxm.pxp.eh;
                    vVAR61_816_9 = this.jig.jii[ixb].pxm.pxp.eh;
                    vVAR60_816_5 = (vVAR61_816_9 & 4294967295);
                }
            }
            
            vRETVAL_816_1 = (vVAR60_816_5 & 4294967295);
            return vRETVAL_816_1;
        }
        
        /// <summary>
        /// Writes jmi of column ixb, which jao reads back. The result is false in every case.
        /// </summary>
        public override bool ivl(short ixb, bool jge, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_1716_1 = false;
            this.jig.jii[ixb].jmi = jge;
            return vRETVAL_1716_1;
        }
        
        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public override bool pkt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_486_1 = false;
            bool vVAR62_486_5 = false;
            vVAR62_486_5 = true;
            vRETVAL_486_1 = vVAR62_486_5;
            return vRETVAL_486_1;
        }
        
        /// <summary>
        /// Returns oxx of column ixb.
        /// </summary>
        public override short pku(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_1708_1 = 0;
            vRETVAL_1708_1 = this.jig.jii[ixb].oxx;
            return vRETVAL_1708_1;
        }
        
        /// <summary>
        /// Returns pwh.iuj.
        /// </summary>
        public override short otu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_611_1 = 0;
            short vVAR63_2230_5 = 0;
            vVAR63_2230_5 = this.pwh.iuj;
            vRETVAL_611_1 = vVAR63_2230_5;
            return vRETVAL_611_1;
        }
        
        /// <summary>
        /// Finds the row whose alarm ID equals paa and selects it, unless pik is true. The search
        /// asks the data block with first row 0, so the indices are absolute. The first matching
        /// row wins, so with duplicate IDs the lowest index is selected. Without a match, and when
        /// jot.pxz is true, phz receives oud when it is below the row count, otherwise the row
        /// count.
        /// </summary>
        public virtual void jel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            short vVAR64_836_1 = 0;
            short vVAR65_836_5 = 0;
            PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 vVAR66_836_9 = null;
            if (this.pik(GlobalContext)) {
            }
            else {
                // The row count stays 0 when there is no data block, and the loop then does not
                // run.
                if ((this.bff.opw != vInstance.Visuelembase.Constants2.NullObject)) {
                    vVAR65_836_5 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(this.bff.opw)).GetCountRows(GlobalContext);
                }

                vVAR64_836_1 = 0;
                // The bound is exclusive, so the loop asks only for existing row indices.
                for (
                ; (vVAR64_836_1 < vVAR65_836_5);
                vVAR64_836_1 = ((short)((vVAR64_836_1 + 1)))) {
                    vVAR66_836_9 = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)(this.bff.opw)).GetAlarmMetaObjectStub(vVAR64_836_1, 0, GlobalContext);
                    if (((vInstance.Visuelembase.Constants2.NullObject != vVAR66_836_9) && (this.paa == vVAR66_836_9.GetID(GlobalContext)))) {
                        // phz runs before pgh, and the method then returns without reaching the
                        // fallback below.
                        this.phz(vVAR64_836_1, GlobalContext);
                        this.pgh(vVAR64_836_1, GlobalContext);
                        return;
                    }
                }

                if (this.jot.pxz(GlobalContext)) {
                    if ((vVAR65_836_5 > this.fzt.oud)) {
                        this.phz(this.fzt.oud, GlobalContext);
                    }
                    else {
                        this.phz(vVAR65_836_5, GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// Forwards baq to pxd of column ixb.
        /// </summary>
        public override void jcj(short ixb, bool baq, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.jig.jii[ixb].pxd(baq, GlobalContext);
        }
        
        /// <summary>
        /// Returns bye of column ixb.
        /// </summary>
        public override short jbx(short ixb, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short vRETVAL_1086_1 = 0;
            vRETVAL_1086_1 = this.jig.jii[ixb].bye;
            return vRETVAL_1086_1;
        }
        
        /// <summary>
        /// Forwards the answer of pyd.ooa.
        /// </summary>
        public override bool plb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_2056_1 = false;
            bool vVAR67_2056_5 = false;
            vVAR67_2056_5 = this.pyd.ooa(GlobalContext);
            vRETVAL_2056_1 = vVAR67_2056_5;
            return vRETVAL_2056_1;
        }
        
        /// <summary>
        /// Base drawing runs first. When iza and jal are both true, the corner cell left of the
        /// first column and above the first row is filled. While Commands.IsRunning is false, it
        /// also draws a row-number column left of column 0 for rows 0..pzw, with each cell's index
        /// as its text.
        /// </summary>
        public override void plh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext vInstance;
            vInstance = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vVAR68_812_1 = null;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots vVAR69_812_5 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
            short vVAR70_812_9 = 0;
            short vVAR71_812_13 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString vVAR72_812_17 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString vVAR73_812_21 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, this.oxm , GlobalContext);
            char[] vVAR74_812_25 = ((char[])(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_24(new int[] {
                        161}, GlobalContext)));
            short vVAR75_812_29 = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet vVAR76_812_33 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme vVAR77_812_37 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook vVAR78_812_41 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            short vVAR79_812_45 = 160;
            base.plh(GlobalContext);
            // The single & evaluates both iza and jal. They only read pwh, so the result equals
            // that of &&.
            if ((this.iza(GlobalContext) 
                        & this.jal(GlobalContext))) {
                vVAR68_812_1 = this.pkx(0, 0, GlobalContext);
                vVAR69_812_5 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(vVAR68_812_1.__getDeepCopy(GlobalContext)));
                // Collapses the row 0 rectangle to its top-left point, then pulls the top and left
                // sides to one unit inside Bounds. Example: Bounds top-left (10, 10) and row 0
                // top-left (40, 30) give the cell (11, 11) to (40, 30).
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopRight].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X;
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].X;
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].Y;
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y;
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X = ((short)((this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X + 1)));

                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X;
                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].Y = ((short)((this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].Y + 1)));

                vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopRight].Y = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].Y;
                vInstance.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(vVAR69_812_5, false, true, false, true, this.Data, this.gcj.owk(GlobalContext), false, GlobalContext);
            }

            if ((vInstance.Visuelembase.Commands.IsRunning == false)) {
                // The text buffer is bound with length vVAR79 + 1 = 161, matching the size
                // argument 161 given when vVAR74 was created. oxm is passed to SetBuffer as its
                // last value.
                vVAR73_812_21.SetBuffer(vVAR74_812_25, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short)((vVAR79_812_45 + 1)))), this.oxm, GlobalContext);
                vVAR75_812_29 = this.pzw(GlobalContext);
                vVAR70_812_9 = 0;
                vVAR71_812_13 = 0;
                for (
                ; (vVAR71_812_13 <= vVAR75_812_29);
                vVAR71_812_13 = ((short)((vVAR71_812_13 + 1)))) {
                    // vVAR70_812_9 and vVAR71_812_13 advance together, so the number drawn in each
                    // cell is the row whose rectangle is taken.
                    vVAR68_812_1 = this.pkx(vVAR70_812_9, 0, GlobalContext);
                    vVAR69_812_5 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(vVAR68_812_1.__getDeepCopy(GlobalContext)));
                    // The cell keeps the row's vertical span and runs from one unit inside the
                    // left edge of Bounds to the left edge of column 0. Both bottom corners move
                    // down by 1. Example: Bounds left 10 and a row rectangle with left 40, top 70
                    // and bottom 90 give x 11..40 and y 70..91.
                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopRight].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X;
                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].X;
                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X = ((short)((this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X + 1)));

                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].X = vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerTopLeft].X;
                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y = ((short)((vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y + 1)));

                    vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y = ((short)((vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y + 1)));
                    // As in pdx, a bottom that reaches or passes the element's bottom is clipped
                    // to it.
                    if ((vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y >= this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y)) {
                        vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y = this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y;
                        vVAR69_812_5.Items[vInstance.Visuelembase.Constants2.CornerBottomLeft].Y = this.Bounds.Items[vInstance.Visuelembase.Constants2.CornerBottomRight].Y;
                    }

                    vVAR76_812_33 = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet)(this.gcj.owk(GlobalContext).__getDeepCopy(GlobalContext)));
                    // For isr 8, tw is replaced by the SecondaryColor of the fill scheme that owo
                    // gives for this row, masked to 32 bits. That value is drawn through the
                    // DrawWithDefaultColorsSimple branch, because 8 is neither 9 nor 10.
                    if ((this.isr == 8)) {
                        vVAR77_812_37 = this.gcj.owo(vVAR76_812_33.tw, vVAR71_812_13, (this.bff.opz != vInstance.Visuelembase.Constants2.NullObject), GlobalContext);
                        vVAR76_812_33.tw = vVAR77_812_37.SecondaryColor & 4294967295;
                    }

                    // For isr 9 or 10, the cell is drawn with owo's fill scheme and a fresh
                    // ElementLook. The single | evaluates both comparisons and gives the same
                    // result as ||.
                    if ((this.isr == 9 
                                | this.isr == 10)) {
                        vVAR77_812_37 = this.gcj.owo(vVAR76_812_33.tw, vVAR71_812_13, (this.bff.opz != vInstance.Visuelembase.Constants2.NullObject), GlobalContext);
                        this.Data.GlobalData.ChartMath.DrawElementFrame(vVAR69_812_5, 0, vVAR78_812_41, vVAR77_812_37, this.Data, this.Data.PaintBuffer, GlobalContext);
                    }
                    else {
                        vInstance.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple(vVAR69_812_5, false, true, false, true, this.Data, vVAR76_812_33, false, GlobalContext);
                    }

                    // The row index is turned into text, copied into the character buffer and
                    // drawn with fqd.Font. DrawText receives whether oxm equals 17, and 5 is
                    // passed as given.
                    vVAR72_812_17.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(vVAR71_812_13));
                    vVAR73_812_21.FromString(vVAR72_812_17.GetString(), GlobalContext);
                    this.Data.GlobalData.ChartMath.DrawText(vVAR69_812_5, this.fqd.Font, vVAR73_812_21.chars, this.oxm == 17, 5, this.Data, this.Data.PaintBuffer, GlobalContext);
                    vVAR70_812_9 = ((short)((vVAR70_812_9 + 1)));
                }
            }

        }
        
        /// <summary>
        /// Forwards baj to arn of column ixb and discards its answer. The result is false in every
        /// case.
        /// </summary>
        public override bool pgi(short ixb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool vRETVAL_402_1 = false;
            this.jig.jii[ixb].arn(baj, GlobalContext);
            return vRETVAL_402_1;
        }
    }
}
