/*
 * Holds the state of a visual element set from a Hashtable keyed by long ids. It has two extra
 * settings, gnl and gnm, that gmf turns into the text held by glq and glr. Construction runs the
 * base constructor, then arm, which calls __init to put this class's fields into their start
 * state. CreateAnimationInstances creates fod and ehg when their ids are present and they are
 * null, and it needs to run before SetValuesGeneric, which writes into them without checks. __MOVE
 * copies fields from another Adc, sharing fod and ehg and deep-copying several other members. The
 * remaining overrides return stored values, or a value derived from few.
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
    public class Adc : Acl, IVisualElementIECGenericAccess
    {
        /// <summary>
        /// Starts as null in __init and is only created by CreateAnimationInstances. After a __MOVE
        /// it is the same object as the source's fod.
        /// </summary>
        public Fj fod;
        /// <summary>
        /// A new instance on every __init. It receives text, flag and number values from
        /// SetValuesGeneric and is the argument gma passes to glz.
        /// </summary>
        public Acr few;
        /// <summary>
        /// Filled from id 1931512087; gly returns it as is.
        /// </summary>
        public short gmh;
        /// <summary>
        /// Filled from id 300685745; gmg returns it as is.
        /// </summary>
        public bool gmi;
        /// <summary>
        /// Picks the suffix gmf gives glq: 0 selects "-Left", and any other value, negative ones
        /// included, selects "-Down". Set from id 3400448598.
        /// </summary>
        public short gnl;
        /// <summary>
        /// Picks the suffix gmf gives glr: true selects "-RUp-ColorOff", and false selects
        /// "-RightUp". Set from id 1360784741.
        /// </summary>
        public bool gnm;
        /// <summary>
        /// Changed only by SetErrorState. It keeps its value across __init and arm, and __MOVE
        /// leaves it at the target's own value.
        /// </summary>
        protected long eih = 0;
        /// <summary>
        /// Changed only by SetErrorText. Like eih, it is neither reset by __init nor carried over
        /// by __MOVE.
        /// </summary>
        protected string eii = "???";
        
        public Adc(IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // Throws InvalidCastException if the given context is not a __GlobalContext.
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // Resets this class's fields once the base constructor is done; the returned flag is
            // ignored.
            arm(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext)
        {
            // Inherited fields are reset before the ones below, so the base is in its start state
            // when this class's fields are set.
            base.__init(GlobalContext);
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // Any fod created earlier is discarded, so CreateAnimationInstances has to run again
            // before fod can be written.
            fod = null;
            // A new few, so values set earlier through SetValuesGeneric are lost after a reset.
            few = new Acr(GlobalContext);
            gmh = ((short)(0));
            gmi = false;
            gnl = ((short)(0));
            gnm = false;
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __CurrentContext = ((__GlobalContext)(GlobalContext));
            // The new element is already reset by its constructor before __MOVE overwrites it from
            // this one.
            Adc _temp = new Adc(GlobalContext);
            _temp.__MOVE(this, GlobalContext);
            return _temp;
        }
        
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException for a source that is not an Adc, before anything is
            // copied.
            Adc _source = ((Adc)(obj));
            ami = _source.ami;
            amj = _source.amj;
            amk = _source.amk;
            aml = _source.aml;
            amm = _source.amm;
            amn = _source.amn;
            amo = _source.amo;
            // A null member in the source throws NullReferenceException here, leaving the fields
            // above already copied.
            amg = ((Eo)(_source.amg.__getDeepCopy(GlobalContext)));
            amh = ((Em)(_source.amh.__getDeepCopy(GlobalContext)));
            // Updated in place through their own __MOVE rather than by assigning a new object.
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
            // Copied by reference, so both elements write to the same ehg when SetValuesGeneric
            // runs on either.
            ehg = _source.ehg;
            eig = ((Ef)(_source.eig.__getDeepCopy(GlobalContext)));
            ayw.__MOVE(_source.ayw);
            fug = ((Zp)(_source.fug.__getDeepCopy(GlobalContext)));
            // Also shared. The ea member of the shared fod ends up holding whichever element last
            // received id 743958181.
            fod = _source.fod;
            // Taken from __getDeepCopy rather than shared by reference, unlike fod and ehg.
            few = ((Acr)(_source.few.__getDeepCopy(GlobalContext)));
            gmh = _source.gmh;
            gmi = _source.gmi;
            // The two settings used by gmf are copied, so a copy builds the same glq and glr
            // suffixes.
            gnl = _source.gnl;
            gnm = _source.gnm;
        }
        
        /// <summary>
        /// Walks the known ids in a fixed order; ids absent from the table leave their fields as
        /// they are. Keys must be boxed longs, because a boxed int with the same number is a
        /// different Hashtable key. A failing cast or conversion stops the walk at that id, and
        /// everything assigned before it stays in place.
        /// </summary>
        public virtual void SetValuesGeneric(Hashtable values)
        {
            // Kept outside the try so the catch can print the id and value that failed.
            object _id = null;
            object _value = null;
            try
            {
                _id = 743958181L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Throws NullReferenceException while fod is still null, which stops every
                    // later id in this call.
                    fod.dy = ((string)(_value));
                    // Links fod back to this element each time its text is set.
                    fod.ea = this;
                }
                _id = 296037572L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // The incoming string is wrapped in a new __IecString.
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
                    // Needs a boxed bool: a boxed int 1 or a string "true" throws
                    // InvalidCastException, and null throws NullReferenceException.
                    few.bbw = ((bool)(_value));
                }
                _id = 318782457L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Numeric strings and numeric types are accepted, and null becomes 0.
                    few.bbx = Convert.ToInt64(_value);
                }
                _id = 977183128L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Fractions round half to even, so 2.5 gives 2 and 3.5 gives 4. Values outside
                    // -32768 to 32767, such as 40000, throw OverflowException.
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
                _id = 3400448598L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    // Any value converting to a nonzero short makes gmf choose "-Down".
                    gnl = Convert.ToInt16(_value);
                }
                _id = 1360784741L;
                if (values.ContainsKey(_id))
                {
                    _value = values[_id];
                    gnm = ((bool)(_value));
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
                    // Stored as the char array returned by __toCharArray.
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
                    // Needs ehg to exist; CreateAnimationInstances creates it for this id and the
                    // two after it.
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
                    // amg is never created in this class, so these ids rely on it being set
                    // elsewhere.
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
                // For a bad id the output reads, for example, "Invalid assignment: id =
                // 3400448598, value = 40000", followed by the stack trace. Nothing is rethrown.
                System.Console.WriteLine(("Invalid assignment: id = " 
                                + (_id + (", value = " + _value))));
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Checks keys only. A member is created only while it is null, so later calls and further
        /// matching ids keep the existing object with its values.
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
                // A second id that also creates fod; either one suffices.
                _id = 652264245L;
                if (values.ContainsKey(_id))
                {
                    if ((null == fod))
                    {
                        fod = new Fj(GlobalContext);
                    }
                }
                // Each of these three ids guards creation of ehg, matching the three writes
                // through ehg in SetValuesGeneric.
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
                // Prints only the stack trace, without the id being processed.
                System.Console.WriteLine(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// The try body is empty: no instances are created and values is never touched, so even a
        /// null table is harmless.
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
        /// Both flags are unused. Each call resets the element through __init, clearing fod and
        /// replacing few, and false is always returned.
        /// </summary>
        public override bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _fmh_VisualElements = false;
            return _fmh_VisualElements;
        }
        
        public override Fi glx(IGlobalContext GlobalContext)
        {
            Fi _fmh_Visuelembase;
            Fi _caseExpr;
            // Null until CreateAnimationInstances has run with one of fod's ids.
            _caseExpr = fod;
            _fmh_Visuelembase = _caseExpr;
            return _fmh_Visuelembase;
        }
        
        /// <summary>
        /// Rebuilds glq and glr from fqk's result on each call and always returns false. If fqk
        /// returns "X" with gnl 2 and gnm false, glq becomes "X-Down" and glr "X-RightUp"; with gnl
        /// 0 and gnm true they become "X-Left" and "X-RUp-ColorOff". Only glq depends on gnl, and
        /// only glr depends on gnm.
        /// </summary>
        public override bool gmf(IGlobalContext GlobalContext)
        {
            bool _fmh_Visuelemsspecialcontrols = false;
            if ((gnl == 0))
            {
                if (gnm)
                {
                    // fqk is called once per assignment, so it runs twice on each gmf call. The
                    // results go into the existing glq and glr through __MOVE.
                    glq.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-Left"));
                    glr.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-RUp-ColorOff"));
                }
                else
                {
                    glq.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-Left"));
                    glr.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-RightUp"));
                }
            }
            else
            {
                if (gnm)
                {
                    glq.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-Down"));
                    glr.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-RUp-ColorOff"));
                }
                else
                {
                    glq.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-Down"));
                    glr.__MOVE(__IecString.__CONCAT(fqk(GlobalContext), "-RightUp"));
                }
            }
            return _fmh_Visuelemsspecialcontrols;
        }
        
        /// <summary>
        /// Returns gmi, as set from id 300685745.
        /// </summary>
        public override bool gmg(IGlobalContext GlobalContext)
        {
            bool _fmh_Visuelemsspecialcontrols;
            bool _visible;
            _visible = gmi;
            _fmh_Visuelemsspecialcontrols = _visible;
            return _fmh_Visuelemsspecialcontrols;
        }
        
        /// <summary>
        /// The body is empty, so calling it on this element has no effect.
        /// </summary>
        public override void alb(IGlobalContext GlobalContext)
        {
        }
        
        /// <summary>
        /// Returns gmh, as set from id 1931512087.
        /// </summary>
        public override short gly(IGlobalContext GlobalContext)
        {
            short _fmh_Internalfunctionsnumeric;
            short _connectorfunctionResult;
            _connectorfunctionResult = gmh;
            _fmh_Internalfunctionsnumeric = _connectorfunctionResult;
            return _fmh_Internalfunctionsnumeric;
        }
        
        /// <summary>
        /// The result is false whatever baj holds.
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
            Acr __VAR4 = few;
            _CHandle = glz(__VAR4, GlobalContext);
            // Masks glz's result to its low 32 bits, so -1 becomes 4294967295 and 0x100000005
            // becomes 5; the result is never negative.
            _fmh_VisualElements = (_CHandle & 4294967295);
            return _fmh_VisualElements;
        }
    }
}
