/*
 * Defines plain data holders for a plot's configuration (a float pair, pen, marker, gradient and
 * overall plot settings), classes of short code constants, a marker style that draws nothing, and
 * a brush that keeps a 32-bit colour. Each data class follows one lifecycle: the constructor that
 * takes a context calls arm, arm calls __init, and __init sets every field to its start value.
 * __getDeepCopy makes a fresh instance and then fills it through __MOVE, which copies scalars and
 * deep-copies nested objects. Because __MOVE casts its argument to its own class, it throws
 * InvalidCastException if given another type.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    using System;
    using IGlobalContext = PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext;

    /// <summary>
    /// A two-component float vector (pif, pig) used both as marker offsets and as screen points.
    /// </summary>
    public class Pie : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector {
        public float pif;
        public float pig;
        
        public Pie(IGlobalContext GlobalContext) {
            // The context must be a __GlobalContext or null, or this cast throws
            // InvalidCastException before any field is set.
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            // arm ignores both flags and its result is dropped here; its only effect is the reset
            // done by __init.
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves pif and pig at the CLR default 0f, which matches what __init would set, so the
        /// copy path gets the same start state.
        /// </summary>
        public Pie() {
        }

        /// <summary>
        /// Can be called again on a live object to reset both components to zero.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pif = ((float)(0f));
            this.pig = ((float)(0f));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless constructor, so the copy skips __init; __MOVE then sets both
            // fields.
            visufplot.Pie copy = new visufplot.Pie();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        /// <summary>
        /// A null obj passes the cast, but reading cast.pif then throws NullReferenceException, so
        /// neither field changes.
        /// </summary>
        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pie cast = ((visufplot.Pie)(obj));
            this.pif = ((float)(cast.pif));
            this.pig = ((float)(cast.pig));
        }

        /// <summary>
        /// Returns false on every call, whatever the two flags are.
        /// </summary>
        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Writes the field directly, without a context and without going through __init or __MOVE.
        /// </summary>
        public void Set_m_rx(float m_rx) {
            this.pif = m_rx;
        }

        public void Set_m_ry(float m_ry) {
            this.pig = m_ry;
        }
    }

    /// <summary>
    /// Five short codes, 0 to 4. Because they are const, their values are compiled into any code
    /// that uses them.
    /// </summary>
    public class Piz {
        
        /// <summary>
        /// Marker kind codes: 0 none, 1 diamond, 2 cross, followed by two more. They line up with
        /// the pkg branches in Pjp.plp.
        /// </summary>
        public const short Pja = ((short)(0));
        
        public const short Pjb = ((short)(1));
        
        public const short esy = ((short)(2));
        
        public const short Pjc = ((short)(3));
        
        public const short Pjd = ((short)(4));
        
        public Piz() {
        }
    }

    /// <summary>
    /// Aggregates plot settings: a shared plot-data reference, a pen config (pjx), two Pkm entries
    /// (pkl, pko), and a gradient config (pkw), plus short and long scalars.
    /// </summary>
    public class Pjv : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig {
        public PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData pjw;
        public visufplot.Pjy pjx;
        public short pkc;
        public short pkf;
        public short pkg;
        public visufplot.Pkm pkl;
        public visufplot.Pkm pko;
        public short pkp;
        public short pks;
        public long pkv;
        public visufplot.Pkx pkw;
        
        /// <summary>
        /// After this constructor, every nested object exists. Only pjw is null, and it stays null
        /// until Set_m_plotdata assigns it.
        /// </summary>
        public Pjv(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // No plot data is attached at init, so code that reads pjw has to handle null until
            // Set_m_plotdata is called.
            this.pjw = null;
            this.pjx = new visufplot.Pjy(GlobalContext);
            this.pkc = ((short)(0));
            // pkf starts at 1 while every other short field starts at 0.
            this.pkf = ((short)(1));
            this.pkg = ((short)(0));
            this.pkl = new visufplot.Pkm(GlobalContext);
            this.pko = new visufplot.Pkm(GlobalContext);
            this.pkp = ((short)(0));
            this.pks = ((short)(0));
            this.pkv = 0L;
            this.pkw = new visufplot.Pkx(GlobalContext);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // The context constructor runs __init, which allocates pjx, pkl, pko and pkw. __MOVE
            // below then replaces each one with a deep copy of the source's object.
            visufplot.Pjv copy = new visufplot.Pjv(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjv cast = ((visufplot.Pjv)(obj));
            // pjw is shared by reference, while every nested struct is deep-copied.
            this.pjw = cast.pjw;
            // Calls __getDeepCopy on the source's nested object. If the source's pjx were null
            // this would throw, but the context constructor always allocates it.
            this.pjx = ((visufplot.Pjy)(cast.pjx.__getDeepCopy(GlobalContext)));
            this.pkc = ((short)(cast.pkc));
            this.pkf = ((short)(cast.pkf));
            this.pkg = ((short)(cast.pkg));
            // pkl and pko get separate copies, so later changes to the copy's Pkm entries do not
            // reach the source.
            this.pkl = ((visufplot.Pkm)(cast.pkl.__getDeepCopy(GlobalContext)));
            this.pko = ((visufplot.Pkm)(cast.pko.__getDeepCopy(GlobalContext)));
            this.pkp = ((short)(cast.pkp));
            this.pks = ((short)(cast.pks));
            this.pkv = ((long)(cast.pkv));
            this.pkw = ((visufplot.Pkx)(cast.pkw.__getDeepCopy(GlobalContext)));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Stores the reference as given. Copies made afterwards by __MOVE share this same
        /// IPlotData object with the original.
        /// </summary>
        public void Set_m_plotdata(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData m_plotdata) {
            this.pjw = m_plotdata;
        }
    }

    /// <summary>
    /// Pen settings: one long and one short. Both start at zero and both are copied by value.
    /// </summary>
    public class Pjy : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig {
        public long pjz;
        public short pka;
        
        public Pjy(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pjz = (0L);
            this.pka = ((short)(0));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // Unlike Pie and Pkm, this class has no parameterless constructor, so the copy goes
            // through __init first.
            visufplot.Pjy copy = new visufplot.Pjy(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pjy cast = ((visufplot.Pjy)(obj));
            this.pjz = ((long)(cast.pjz));
            this.pka = ((short)(cast.pka));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    /// <summary>
    /// Three short codes, 0 to 2. The name gt also appears in Pkh with the same value, so each use
    /// is told apart only by its class prefix.
    /// </summary>
    public class Pkd {
        
        public const short gt = ((short)(0));
        
        public const short jrr = ((short)(1));
        
        public const short Pke = ((short)(2));
        
        public Pkd() {
        }
    }

    public class Pkh {
        
        /// <summary>
        /// Line kind codes. Pjp.plp tests pkc against 0, 1 and 2 only.
        /// </summary>
        public const short gt = ((short)(0));
        
        /// <summary>
        /// esy is 1 here but 2 in Piz, so a reference to it must be read with its class name.
        /// </summary>
        public const short esy = ((short)(1));
        
        public const short Pki = ((short)(2));
        
        public const short Pkj = ((short)(3));
        
        public const short Pkk = ((short)(4));
        
        public Pkh() {
        }
    }

    /// <summary>
    /// Holds one bool, one float and one long. Pjv keeps two independent instances of it.
    /// </summary>
    public class Pkm {
        public bool pkn;
        public float irn;
        public long pjz;
        
        public Pkm(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves the fields at their CLR defaults (false, 0f, 0L), the same values __init assigns.
        /// </summary>
        public Pkm() {
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            this.pkn = false;
            this.irn = ((float)(0f));
            this.pjz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // The parameterless constructor skips __init; all three fields are overwritten by
            // __MOVE right after.
            visufplot.Pkm copy = new visufplot.Pkm();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pkm cast = ((visufplot.Pkm)(obj));
            this.pkn = ((bool)(cast.pkn));
            this.irn = ((float)(cast.irn));
            this.pjz = ((long)(cast.pjz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    /// <summary>
    /// Gradient colour settings: a nested FilledColorScheme and a nested VisuPoint, plus long and
    /// short scalars.
    /// </summary>
    public class Pkx : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructGradientColor {
        public visuelembase.FilledColorScheme asp;
        public long ean;
        public short wr;
        public cmpvisuhandler.VisuPoint ws;
        public short pky;
        public short asc;
        public short asd;
        public long pkz;
        
        public Pkx(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // __init allocates a new scheme and point on each call, so resetting through arm drops
            // any objects held before.
            this.asp = new visuelembase.FilledColorScheme(GlobalContext);
            this.ean = (0L);
            this.wr = ((short)(0));
            this.ws = new cmpvisuhandler.VisuPoint(GlobalContext);
            this.pky = ((short)(0));
            this.asc = ((short)(0));
            this.asd = ((short)(0));
            this.pkz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Pkx copy = new visufplot.Pkx(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Pkx cast = ((visufplot.Pkx)(obj));
            // asp and ws are deep-copied rather than shared, so a copied gradient can be changed
            // without affecting the source.
            this.asp = ((visuelembase.FilledColorScheme)(cast.asp.__getDeepCopy(GlobalContext)));
            this.ean = ((long)(cast.ean));
            this.wr = ((short)(cast.wr));
            this.ws = ((cmpvisuhandler.VisuPoint)(cast.ws.__getDeepCopy(GlobalContext)));
            this.pky = ((short)(cast.pky));
            this.asc = ((short)(cast.asc));
            this.asd = ((short)(cast.asd));
            this.pkz = ((long)(cast.pkz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }

    /// <summary>
    /// Declares no fields of its own, so __init and __MOVE have nothing to set or copy.
    /// </summary>
    public class Plu : visufplot.Plh {
        public Plu(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Plu copy = new visufplot.Plu(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            // The cast is the only work done here. A wrong-typed obj throws InvalidCastException,
            // while null passes without error.
            visufplot.Plu cast = ((visufplot.Plu)(obj));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// This variant draws no marker; the copied config is not used.
        /// </summary>
        public virtual void Initialize(visufplot.Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDisplayDriver plk, IGlobalContext GlobalContext) {
            // Reassigning the parameter changes only the local variable. The caller's Pjv is left
            // untouched, but the cost of the deep copy is still paid.
            plf = ((visufplot.Pjv)(plf.__getDeepCopy(GlobalContext)));
        }

        /// <summary>
        /// Has no body, so calling it has no effect for this style.
        /// </summary>
        public virtual void alb(IGlobalContext GlobalContext) {
        }

        /// <summary>
        /// Empty, so the no-marker style costs nothing per point.
        /// </summary>
        public virtual void pli(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, visufplot.PlotVector plj, long ane, IGlobalContext GlobalContext) {
        }
    }

    /// <summary>
    /// A brush whose only state is a colour stored in a long.
    /// </summary>
    public class Plz : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush {
        public long pjz;
        
        public Plz(IGlobalContext GlobalContext) {
            __GlobalContext _GlobalContext = ((__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            // A fresh brush has colour 0 until SetColor is called.
            this.pjz = (0L);
        }

        public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __GlobalContext = ((__GlobalContext)(GlobalContext));
            visufplot.Plz copy = new visufplot.Plz(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext) {
            visufplot.Plz cast = ((visufplot.Plz)(obj));
            this.pjz = ((long)(cast.pjz));
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual void alb(IGlobalContext GlobalContext) {
        }

        public virtual void SetColor(long ane, IGlobalContext GlobalContext) {
            // Only the low 32 bits of the colour are kept, so for example 0x1_FF00FF00 is stored
            // as 0xFF00FF00.
            this.pjz = ((ane & 4294967295L));
        }

        /// <summary>
        /// The mask is applied again on read, so a value written straight into the public field is
        /// still cut to 32 bits. For example, pjz = -1 reads back as 4294967295 (0xFFFFFFFF).
        /// Through SetColor, a negative input such as -1 is likewise stored as that same positive
        /// value.
        /// </summary>
        public virtual long GetColor(IGlobalContext GlobalContext) {
            long result = (0L);
            result = ((long)((this.pjz & 4294967295L)));
            return result;
        }
    }
}
