/*
 * Holds the state of a visual element that is filled from a Hashtable keyed by long ids, and
 * reports parts of that state back through overridden accessors. Construction runs the base
 * constructor first, then arm, which calls __init to reset this class's fields after the inherited
 * ones. SetValuesGeneric writes into fod and ehg without null checks, so CreateAnimationInstances,
 * which creates them when they are null, needs to run first with the same values. __getDeepCopy
 * builds a fresh element and fills it through __MOVE, which deep-copies some members but shares
 * fod and ehg by reference. glx, gmg and gly return fod, gmi and gmh, and gma returns the low 32
 * bits of the value glz computes from few.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
    using System;
    using System.Collections;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.ConvertedIECCode;
    using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using _3S.ElreVia.IntegratedVisu.__Generated;
    using _3S.ElreVia.IntegratedVisu.__Generated.fileutilities;
    using _3S.ElreVia.IntegratedVisu.__Generated.functionblocks;
    using _3S.ElreVia.IntegratedVisu.__Generated.functions;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses.dropdown;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses.grid;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses.imagelistbox;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses.listbox;
    using _3S.ElreVia.IntegratedVisu.__Generated.guiclasses.tree;
    using _3S.ElreVia.IntegratedVisu.__Generated.imagepool;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.character;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.conversion;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.angleandpoint;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.numeric;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.print;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.randomnumbergeneration;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.stringfunctions;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.textoutput;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.timedate;
    using _3S.ElreVia.IntegratedVisu.__Generated.internalfunctions.timeinformation;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.animations;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.animparbase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.animparthemed;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.animparvector;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.visuelemsanimpars;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsanimations.visuelemsexpression;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsbase;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsbasicshape;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelembutton.buttons;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscrosstables;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsrecipe;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsscrollableelements.singletonvisuitem;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemssymbols;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstext.fontdefinitions;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuelemstext.textoutput;
    using _3S.ElreVia.IntegratedVisu.__Generated.visuinputs;
    public class Adb : Acl, IVisualElementIECGenericAccess
    {
        /// <summary>
        /// Null after every __init. CreateAnimationInstances creates it when id 743958181 or
        /// 652264245 is present, SetValuesGeneric writes into it, and glx returns it.
        /// </summary>
        public Fj fod;
        /// <summary>
        /// Replaced by a new instance in every __init. SetValuesGeneric sets several of its
        /// members, and gma hands it to glz.
        /// </summary>
        public Acr few;
        /// <summary>
        /// Set from id 1931512087 and returned unchanged by gly.
        /// </summary>
        public short gmh;
        /// <summary>
        /// Set from id 300685745 and returned unchanged by gmg.
        /// </summary>
        public bool gmi;
        /// <summary>
        /// Written only by SetErrorState. Neither __init nor __MOVE touches it, so it survives a
        /// later arm call, and a deep copy starts again at 0.
        /// </summary>
        protected long eih = 0;
        /// <summary>
        /// Written only by SetErrorText. Like eih, it is not reset by __init and not copied by
        /// __MOVE, so a copy starts with "???".
        /// </summary>
        protected string eii = "???";
        
        public Adb(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast throws InvalidCastException when the context passed in is not a
            // __GlobalContext.
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // Runs after the base constructor has finished, so this class's fields get their start
            // values through __init. The result of arm is discarded.
            arm(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            // The base reset comes first, so inherited fields are in their start state before this
            // class's own fields are set.
            base.__init(GlobalContext);
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // Drops any instance CreateAnimationInstances made, so that method must run again
            // before SetValuesGeneric can set id 743958181.
            fod = null;
            few = new Acr(GlobalContext);
            gmh = ((short)(0));
            gmi = false;
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // The constructor already resets every field, and __MOVE then overwrites them from
            // this element.
            Adb _temp = new Adb(GlobalContext);
            _temp.__MOVE(this, GlobalContext);
            return _temp;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // A source that is not an Adb throws InvalidCastException before any field changes.
            Adb _source = ((Adb)(obj));
            ami = _source.ami;
            amj = _source.amj;
            amk = _source.amk;
            aml = _source.aml;
            amm = _source.amm;
            amn = _source.amn;
            amo = _source.amo;
            // Each member copied through __getDeepCopy must be non-null in the source. A
            // NullReferenceException here stops the copy with the earlier fields already
            // overwritten.
            amg = ((Eo)(_source.amg.__getDeepCopy(GlobalContext)));
            amh = ((Em)(_source.amh.__getDeepCopy(GlobalContext)));
            // These members are updated through their own __MOVE on the target's existing object
            // instead of being reassigned.
            fns.__MOVE(_source.fns);
            glq.__MOVE(_source.glq);
            glr.__MOVE(_source.glr);
            gls.__MOVE(_source.gls);
            ege = ((Eg)(_source.ege.__getDeepCopy(GlobalContext)));
            fvn = ((Ed)(_source.fvn.__getDeepCopy(GlobalContext)));
            glk = _source.glk;
            gll = _source.gll;
            glm = ((Vb)(_source.glm.__getDeepCopy(GlobalContext)));
            ehh = _source.ehh;
            egs = _source.egs;
            egt = ((Ex)(_source.egt.__getDeepCopy(GlobalContext)));
            // Plain reference assignment, so source and copy share one ehg, and a later
            // SetValuesGeneric write through ehg on either element is seen by both.
            ehg = _source.ehg;
            eig = ((Ef)(_source.eig.__getDeepCopy(GlobalContext)));
            ayw.__MOVE(_source.ayw);
            fug = ((Zp)(_source.fug.__getDeepCopy(GlobalContext)));
            // Shared as well. When SetValuesGeneric runs on either element, the shared fod gets ea
            // set to that element, so ea points at whichever element wrote last.
            fod = _source.fod;
            // The source's few is taken through __getDeepCopy rather than shared by reference,
            // unlike fod and ehg.
            few = ((Acr)(_source.few.__getDeepCopy(GlobalContext)));
            gmh = _source.gmh;
            gmi = _source.gmi;
        }
        
        /// <summary>
        /// Applies each known id in a fixed order and leaves the fields of missing ids unchanged.
        /// Keys must be boxed long values: a boxed int 743958181 does not equal the long key in a
        /// Hashtable, so it is not found. The first cast or conversion that fails jumps to the
        /// catch, so the ids after it are skipped while those before it stay applied.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // Declared outside the try so the catch can report which id and value failed.
            object _id = null;
            object _value = null;
            try
            {
                _id = 743958181L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // fod is null after __init, so this throws unless CreateAnimationInstances ran
                    // first with a table holding this id.
                    fod.dy = ((string)(_value));
                    // Stores this element in fod after each text assignment.
                    fod.ea = this;
                }
                _id = 296037572L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Wraps the incoming string in a new __IecString instead of storing the string
                    // itself.
                    few.gmc = new __IecString(((string)(_value)));
                }
                _id = 427565733L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    few.gmd = new __IecString(((string)(_value)));
                }
                _id = 3148411668L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    few.gme = new __IecString(((string)(_value)));
                }
                _id = 1357176423L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Unboxing with (bool) needs a boxed bool. A string "true" or a null value
                    // throws and ends processing.
                    few.bbw = ((bool)(_value));
                }
                _id = 318782457L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Convert.ToInt64 accepts any numeric type or numeric string, and a null value
                    // gives 0.
                    few.bbx = Convert.ToInt64(_value);
                }
                _id = 977183128L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Convert.ToInt16 rounds fractional values to the nearest even integer, so 2.5
                    // gives 2 and 3.5 gives 4. It throws OverflowException outside -32768 to
                    // 32767, for example for 40000.
                    few.afi = Convert.ToInt16(_value);
                }
                _id = 1485826586L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    few.bby = Convert.ToInt16(_value);
                }
                _id = 658287759L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    few.bbz = Convert.ToInt16(_value);
                }
                _id = 1931512087L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    gmh = Convert.ToInt16(_value);
                }
                _id = 300685745L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    gmi = ((bool)(_value));
                }
                _id = 4062784938L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    fug.fuh = new __IecString(((string)(_value)));
                }
                _id = 3438453433L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Stored as a char array produced by __toCharArray rather than as an
                    // __IecString.
                    egs = __IecString.__toCharArray(((string)(_value)));
                }
                _id = 390574330L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    egt.np = __IecString.__toCharArray(((string)(_value)));
                }
                _id = 571893170L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    egt.agz = __IecString.__toCharArray(((string)(_value)));
                }
                _id = 2880254039L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Writes through ehg, which CreateAnimationInstances creates when it is null
                    // for this id and the next two.
                    ehg.ei.ue = ((bool)(_value));
                }
                _id = 2496894244L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    ehg.ei.agy = ((bool)(_value));
                }
                _id = 1992176533L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    ehg.ej = Convert.ToInt32(_value);
                }
                _id = 1649127785L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // amg is not created by CreateAnimationInstances, so these five ids rely on it
                    // already being set.
                    amg.vf = Convert.ToInt16(_value);
                }
                _id = 357335551L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    amg.vg = Convert.ToInt16(_value);
                }
                _id = 2422045748L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    amg.uc = Convert.ToInt16(_value);
                }
                _id = 2134141914L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    amg.ud = Convert.ToInt16(_value);
                }
                _id = 3719097617L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    amg.ahw = Convert.ToInt16(_value);
                }
            }
            catch (System.Exception ex)
            {
                // Prints, for example, "Invalid assignment: id = 977183128, value = 40000", then
                // the stack trace. The exception is not rethrown.
                System.Console.WriteLine(("Invalid assignment: id = " 
                                + (_id + (", value = " + _value))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Creates members only when they are null, so repeated calls, or several matching ids,
        /// keep the first instance and whatever values it already holds. Only the keys of the table
        /// are checked; its values are not read.
        /// </summary>
        public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object _id = null;
            try
            {
                _id = 743958181L;
                if (values.ContainsKey(_id))
                {
                    if ((null == fod))
                    {
                        fod = new Fj(GlobalContext);
                    }
                }
                // This id also creates fod, so either of the two ids is enough.
                _id = 652264245L;
                if (values.ContainsKey(_id))
                {
                    if ((null == fod))
                    {
                        fod = new Fj(GlobalContext);
                    }
                }
                // Any of these three ids creates ehg, matching the three ehg writes in
                // SetValuesGeneric.
                _id = 2880254039L;
                if (values.ContainsKey(_id))
                {
                    if ((null == ehg))
                    {
                        ehg = new Ai(GlobalContext);
                    }
                }
                _id = 2496894244L;
                if (values.ContainsKey(_id))
                {
                    if ((null == ehg))
                    {
                        ehg = new Ai(GlobalContext);
                    }
                }
                _id = 1992176533L;
                if (values.ContainsKey(_id))
                {
                    if ((null == ehg))
                    {
                        ehg = new Ai(GlobalContext);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is printed. Unlike in SetValuesGeneric, the failing id is
                // not reported.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// The try block is empty, so no instances are created and values is not read; a null table
        /// does not throw.
        /// </summary>
        public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
        {
            object _id = null;
            try
            {
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        public void SetErrorState(long dwError)
        {
            eih = dwError;
        }
        
        public void SetErrorText(string stError)
        {
            eii = stError;
        }
        
        /// <summary>
        /// Both flags are ignored. Every call resets the element through __init, which also sets
        /// fod back to null, and the result is always false.
        /// </summary>
        public override bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _fmh_VisualElements = false;
            return _fmh_VisualElements;
        }
        
        /// <summary>
        /// Empty override, so calling it on this element does nothing.
        /// </summary>
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns null until CreateAnimationInstances has created fod.
        /// </summary>
        public override Fi glx(IGlobalContext GlobalContext)
        {
            Fi _fmh_Visuelembase;
            Fi _caseExpr;
            _caseExpr = fod;
            _fmh_Visuelembase = _caseExpr;
            return _fmh_Visuelembase;
        }
        
        public override bool gmg(IGlobalContext GlobalContext)
        {
            bool _fmh_Visuelemsspecialcontrols;
            bool _visible;
            _visible = gmi;
            _fmh_Visuelemsspecialcontrols = _visible;
            return _fmh_Visuelemsspecialcontrols;
        }
        
        public override short gly(IGlobalContext GlobalContext)
        {
            short _fmh_Internalfunctionsnumeric;
            short _connectorfunctionResult;
            _connectorfunctionResult = gmh;
            _fmh_Internalfunctionsnumeric = _connectorfunctionResult;
            return _fmh_Internalfunctionsnumeric;
        }
        
        /// <summary>
        /// Returns false for every value of baj.
        /// </summary>
        public override bool arn(bool baj, IGlobalContext GlobalContext)
        {
            bool _fmh_VisualElements;
            bool _canBeUsed = false;
            _fmh_VisualElements = _canBeUsed;
            return _fmh_VisualElements;
        }
        
        public override long gma(IGlobalContext GlobalContext)
        {
            long _fmh_VisualElements;
            long _CHandle;
            Acr __VAR2 = few;
            _CHandle = glz(__VAR2, GlobalContext);
            // Keeps only the low 32 bits of glz's result: -1 becomes 4294967295 and 0x100000005
            // becomes 5, so the result is never negative.
            _fmh_VisualElements = (_CHandle & 4294967295);
            return _fmh_VisualElements;
        }
    }
}
