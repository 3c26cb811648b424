/*
 * Holds the state of a vector and polynomial math library plus a root finder that takes one step
 * per call. vec is a six-slot double array with a count n, Vpoly holds ten vec entries and a count
 * deg, and DynVState holds four vec values; these sizes match max_vec_dim and max_vpoly_deg + 1 in
 * Rbase_constants. Each state class follows the same lifecycle: the constructor calls FB_Init,
 * which calls __init to allocate and zero every field. __getDeepCopy builds a fresh instance and
 * then fills it through __MOVE.
 */
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;



namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase
{
    public class DynVState
    {
        public vec v;
        public vec v_s;
        public vec v_ss;
        public vec v_sss;
        public DynVState(IGlobalContext globalContext)
        {
            // The cast throws InvalidCastException if the context is some other IGlobalContext
            // implementation, so every class here needs a __GlobalContext.
            var globalContext__hideVar = (__GlobalContext)globalContext;
            #pragma warning disable 168
            // The bool returned by FB_Init is discarded, so construction only serves to run
            // __init.
            FB_Init(false, false, globalContext);
            #pragma warning restore 168
        }
        
        public virtual void __init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            v = new vec(globalContext);
            v_s = new vec(globalContext);
            v_ss = new vec(globalContext);
            v_sss = new vec(globalContext);
        }
        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            DynVState cpy = new DynVState(globalContext);
            cpy.__MOVE(this, globalContext);
            return cpy;
        }
        /// <summary>
        /// Each field is replaced with a new deep copy rather than written into the existing vec
        /// objects, so later changes to src do not reach this instance.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            DynVState src = (DynVState) obj;
            v = (vec)src.v.__getDeepCopy(globalContext);
            v_s = (vec)src.v_s.__getDeepCopy(globalContext);
            v_ss = (vec)src.v_ss.__getDeepCopy(globalContext);
            v_sss = (vec)src.v_sss.__getDeepCopy(globalContext);
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
        {
            __init(globalContext);
            return false;
        }
    }

    /// <summary>
    /// Runs a bracketing root search over [a, b] that advances once per __main call. Nothing in the
    /// class ever assigns fc, so the caller must store f(c) in fc before each later call.
    /// </summary>
    public class FindRoot_RF
    {
        public bool benableold;
        public double a;
        public double b;
        public double fa;
        public double fb;
        public double fepsquot;
        public bool benable;
        public double da_in;
        public double db_in;
        public double dfa_in;
        public double dfb_in;
        public double depsx;
        public double depsf;
        public double fc;
        public bool bbusy;
        public bool bdone;
        public double c;
        public FindRoot_RF(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            #pragma warning disable 168
            FB_Init(false, false, globalContext);
            #pragma warning restore 168
        }
        
        public virtual void __init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            benableold = (bool) false;
            a = (double) 0;
            b = (double) 0;
            fa = (double) 0;
            fb = (double) 0;
            fepsquot = (double) 0;
            benable = (bool) false;
            da_in = (double) 0;
            db_in = (double) 0;
            dfa_in = (double) 0;
            dfb_in = (double) 0;
            depsx = (double) 0;
            depsf = (double) 0;
            fc = (double) 0;
            bbusy = (bool) false;
            bdone = (bool) false;
            c = (double) 0;
        }
        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            FindRoot_RF cpy = new FindRoot_RF(globalContext);
            cpy.__MOVE(this, globalContext);
            return cpy;
        }
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            FindRoot_RF src = (FindRoot_RF) obj;
            benableold = src.benableold;
            a = src.a;
            b = src.b;
            fa = src.fa;
            fb = src.fb;
            fepsquot = src.fepsquot;
            benable = src.benable;
            da_in = src.da_in;
            db_in = src.db_in;
            dfa_in = src.dfa_in;
            dfb_in = src.dfb_in;
            depsx = src.depsx;
            depsf = src.depsf;
            fc = src.fc;
            bbusy = src.bbusy;
            bdone = src.bdone;
            c = src.c;
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
        {
            __init(globalContext);
            return false;
        }
        
        /// <summary>
        /// Produces the secant point through (a, fa) and (b, fb). When one |f| is at most fepsquot
        /// times the other, the smaller side's partner is first replaced by sqrt(|fa|*|fb|), scaled
        /// by Sgn of its old value. Example: fa = 1e-10, fb = 1, fepsquot = 1e-4 gives fb =
        /// Sgn(1)*1e-5. These writes change the fields, so they carry into later steps.
        /// </summary>
        public virtual double ComputeC(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            double rx = (double) 0;
            double ry = (double) 0;
            rx = (double) System.Math.Abs(fa);
            ry = (double) System.Math.Abs(fb);
            if (rx <= (fepsquot * ry)) {
                fb = ((double) globalContext__hideVar.Sm3rbase.Sgn(fb, globalContext)) * ((double) System.Math.Sqrt((double) (rx * (double)ry)));
            } else {
                if (ry <= (fepsquot * rx)) {
                    fa = ((double) globalContext__hideVar.Sm3rbase.Sgn(fa, globalContext)) * ((double) System.Math.Sqrt((double) (rx * (double)ry)));
                }
            }
            return (double) (this.a - (this.fa * ((this.b - this.a) / (this.fb - (double)this.fa))));
        }
        
        /// <summary>
        /// A rising edge of benable loads the inputs and computes the first c. Each later call
        /// while enabled tests for convergence and otherwise narrows the bracket.
        /// </summary>
        public virtual void __main(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            double rxpq = (double) 0;
            if (this.benable && (!this.benableold)) {
                this.bdone = (bool) false;
                this.bbusy = (bool) true;
    
                //muss nur ein mal ausgf√ºhrt werden
    
                this.fepsquot = (double) System.Math.Sqrt((double) (double) this.depsx);
    
                this.a = (double) this.da_in;
                this.b = (double) this.db_in;
                this.fa = (double) this.dfa_in;
                this.fb = (double) this.dfb_in;
    
                // An endpoint that is already an exact root becomes c directly, which skips
                // ComputeC.
                if (this.fa == (double) 0) {
                    this.c = (double) this.a;
                } else {
                    if (this.fb == (double) 0) {
                        this.c = (double) this.b;
                    } else {
                        this.c = (double) ComputeC(globalContext);
                    }
                }
    
                // Setting benableold here means the next call falls into the step branch even
                // though benable stays true.
                this.benableold = (bool) true;
    
            } else {
                // benableold is updated before the early return, so dropping benable and raising
                // it again starts a new search.
                this.benableold = (bool) this.benable;
                if ((!this.benable) | this.bdone) {
                  return;
                }
    
                // The non-short-circuit | calls Closerel on every step, even when |fc| alone
                // already meets depsf.
                this.bdone = (bool) (((double) System.Math.Abs(this.fc) <= this.depsf) | (bool) globalContext__hideVar.Sm3rbase.Closerel(this.a, this.b, this.depsx, globalContext));
                if (this.bdone) {
                    this.bbusy = (bool) false;
                    return;
                }
    
                // A sign change between fb and fc puts the root between b and c, so the old b
                // becomes the new a.
                if ((double) (this.fc * this.fb) < (double) 0) {
                    this.a = (double) this.b;
                    this.fa = (double) this.fb;
                    this.b = (double) this.c;
                    this.fb = (double) this.fc;
                } else {
                    // If there is no sign change, a stays fixed and fa is scaled down. Example: fb
                    // = 2, fc = 1 gives rxpq = 2/3, so fa = -3 becomes -2, and the next secant
                    // lands nearer a.
                    rxpq = (double) (this.fb / (this.fb + this.fc));
    
                    this.fa = (double) (rxpq * this.fa);
                    this.b = (double) this.c;
                    this.fb = (double) this.fc;
                }
    
                this.c = (double) ComputeC(globalContext);
            }
        }
    }
    
    
    /// <summary>
    /// Fixed tolerances and limits. They are set in the constructor, and __Init leaves them
    /// unchanged.
    /// </summary>
    public class Rbase_constants
    { 
        public double g_eps;
        public int max_vec_dim;
        public long max_vpoly_deg;
        public double g_eps_x_root;
        public double g_eps_f_root;
        public double pi;
        public Rbase_constants(IGlobalContext globalContext)
        {
            g_eps = (double) 1.00000000E-15;
            max_vec_dim = (int) 6;
            max_vpoly_deg = (long) 9;
            g_eps_x_root = (double) 1.00000000E-15;
            // The function tolerance is five orders of magnitude tighter than the x tolerance
            // above it.
            g_eps_f_root = (double) 1.00000000E-20;
            pi = (double) 3.14159265358979; // constant

        }

        public void __Init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
        }
    }
    
    /// <summary>
    /// n is the count of used entries, so it should stay between 0 and the six slots allocated in
    /// __init.
    /// </summary>
    public class vec : PELTELOR.ElreVia.ConvertedIECCode.IDeepCopy
    {
        /// <summary>
        /// n... gesamtlaenge von vec
        /// </summary>
        public double[] a;
        public int n;
        public vec(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            #pragma warning disable 168
            FB_Init(false, false, globalContext);
            #pragma warning restore 168
        }
        
        public virtual void __init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            // The six slots correspond to max_vec_dim, but the two are not tied together, so a
            // change to one must also be made to the other.
            a = __ArrayCopy.__CREATE_0(new int[]{6}, globalContext);
            n = (int) 0;
        }
        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            vec cpy = new vec(globalContext);
            cpy.__MOVE(this, globalContext);
            return cpy;
        }
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            vec src = (vec) obj;
            // Unlike DynVState.__MOVE, this keeps its own array object and passes it as the copy
            // target, so code that holds a reference to a keeps seeing it.
            __ArrayCopy.__MOVE(src.a, this.a, globalContext);
            n = src.n;
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
        {
            __init(globalContext);
            return false;
        }
    }


    /// <summary>
    /// ad has ten slots, one more than max_vpoly_deg, so indices 0 to 9 fit a degree of up to 9.
    /// </summary>
    public class Vpoly
    {
        public vec[] ad;

        public long deg;
        public Vpoly(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            #pragma warning disable 168
            FB_Init(false, false, globalContext);
            #pragma warning restore 168
        }
        
        public virtual void __init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            // __CREATE_11 only supplies the array; the loop below then fills each of the ten slots
            // with its own vec, so no two slots share one.
            ad = __ArrayCopy.__CREATE_11(new int[]{10}, globalContext);
            for (int idx = 0; idx < 10; idx++) {
                ad[idx] = new vec(globalContext);
            }
            deg = (long) 0;
        }
        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            Vpoly cpy = new Vpoly(globalContext);
            cpy.__MOVE(this, globalContext);
            return cpy;
        }
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            Vpoly src = (Vpoly) obj;
            // The ad array is passed to __ArrayCopy.__MOVE as the target, just as vec.__MOVE does
            // with its doubles, so this instance's array reference does not change.
            __ArrayCopy.__MOVE(src.ad, this.ad, globalContext);
            deg = src.deg;
        }
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext)
        {
            __init(globalContext);
            return false;
        }
    }
}
