/*
 * Provides vector and vector-polynomial arithmetic plus floating-point helpers as nested partial
 * classes of the global context. Each method casts the IGlobalContext argument to __GlobalContext
 * and reaches sibling helpers through its Sm3rbase and Floatingpointutils members, so the Vpoly
 * routines are built from Vec_assign, Vec_zero, Vec_madd and Vec_smadd. A vec holds a length n and
 * an element array a. A Vpoly holds a degree deg and coefficient vectors ad indexed 0..deg. Size
 * limits are checked through Assert against Rbase_constants.
 */
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;


namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext : IGlobalContext3
    {
        #region __Sm3rbase

        public partial class __Sm3rbase
        {
			/// <summary>
			/// Evaluates the polynomial at t in the pattern of Horner's scheme. v is first set to
			/// the highest coefficient, then each lower coefficient is folded in by Vec_madd, with
			/// v passed as both input and output.
			/// </summary>
			public bool Vpoly_eval (double t, sm3rbase.vec v, sm3rbase.Vpoly a, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                bool __result = false;
                int dim = 0;
                sm3rbase.vec __Temp0 = v;
                sm3rbase.vec __Temp1 = a.ad[a.deg];
                context.Sm3rbase.Vec_assign(__Temp0, __Temp1, globalContext);
                // deg is converted to a signed int, so deg 0 starts the loop at -1 and skips it,
                // leaving v equal to ad[0].
                for (dim = __ConversionFunctions.UDINT_TO_DINT(a.deg) - 1; dim >= 0; dim--) {
                    __Temp0 = v;
                    __Temp1 = a.ad[dim];
                    sm3rbase.vec __Temp2 = v;
                    context.Sm3rbase.Vec_madd(t, __Temp0, __Temp1, __Temp2, globalContext);
                }
                return __result;
            }

			/// <summary>
			/// Builds a constant polynomial from a0. An empty a0 returns false and leaves dst
			/// untouched.
			/// </summary>
			public bool Vpoly_create_0 (sm3rbase.Vpoly dst, sm3rbase.vec a0, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                if (a0.n <= 0) {
                    return false;
                }
                dst.deg = 0;
                sm3rbase.vec __Temp0 = dst.ad[0];
                sm3rbase.vec __Temp1 = a0;
                context.Sm3rbase.Vec_assign(__Temp0, __Temp1, globalContext);
                return true;
            }

			public bool Vec_setn (double d, int n, sm3rbase.vec vDst, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                int i = 0;
                // Allows n from 0 up to max_vec_dim; n = 0 yields an empty vector.
                context.Sm3rbase.Assert(n >= 0 & n <= context.Sm3rbase.Rbase_constants.max_vec_dim, globalContext);
                vDst.n = n;
                for (i = 0; i < n; i++) {
                    vDst.a[i] = d;
                }
                return true;
            }

			/// <summary>
			/// The length comes from v1 and must match v2. Two empty vectors give 0.0.
			/// </summary>
			public double Vec_dot (sm3rbase.vec v1, sm3rbase.vec v2, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                double __result = 0.0;
                int n = 0;
                int i = 0;
                n = v1.n;
                context.Sm3rbase.Assert(n == v2.n, globalContext);
                __result = 0.0;
                for (i = 0; i < n; i++) {
                    __result = __result + v1.a[i] * v2.a[i];
                }
                return __result;
            }

			/// <summary>
			/// Builds a degree-1 polynomial a[0] + a[1]·t. It returns false, leaving dst unchanged,
			/// if a[1] is empty or its length differs from a[0].
			/// </summary>
			public bool Vpoly_create_1 (sm3rbase.Vpoly dst, sm3rbase.vec[] a, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                if (a[1].n <= 0 | a[1].n != a[0].n) {
                    return false;
                }
                sm3rbase.vec __Temp2 = a[1];
                sm3rbase.vec __Temp3 = a[1];
                context.Sm3rbase.Vec_dot(__Temp2, __Temp3, globalContext);
                dst.deg = 1;
                sm3rbase.vec __Temp4 = dst.ad[0];
                sm3rbase.vec __Temp5 = a[0];
                context.Sm3rbase.Vec_assign(__Temp4, __Temp5, globalContext);
                sm3rbase.vec __Temp6 = dst.ad[1];
                sm3rbase.vec __Temp7 = a[1];
                context.Sm3rbase.Vec_assign(__Temp6, __Temp7, globalContext);
                return true;
            }

			public bool Vec_zero (int n, sm3rbase.vec v, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                bool __result = false;
                int i = 0;
                context.Sm3rbase.Assert(0 <= n & n <= context.Sm3rbase.Rbase_constants.max_vec_dim, globalContext);
                v.n = n;
                for (i = 0; i < n; i++) {
                    v.a[i] = 0.0;
                }
                return __result;
            }

			/// <summary>
			/// Only ad[0] is zeroed. Higher ad entries keep their contents, but deg 0 places them
			/// outside the polynomial.
			/// </summary>
			public bool Vpoly_zero (int nVecDim, sm3rbase.Vpoly dst, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                sm3rbase.vec __Temp0 = null;
                dst.deg = 0;
                __Temp0 = dst.ad[0];
                context.Sm3rbase.Vec_zero(nVecDim, __Temp0, globalContext);
                return true;
            }

			/// <summary>
			/// Accumulates the element-wise product into vDst, e.g. vDst [1,1], lhs [2,3], rhs
			/// [4,5] gives [9,16].
			/// </summary>
			public bool Vec_smadd (sm3rbase.vec vDst, sm3rbase.vec vLhs, sm3rbase.vec vRhs, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                bool __result = false;
                int n = 0;
                int i = 0;
                n = vLhs.n;
                context.Sm3rbase.Assert(n == vRhs.n, globalContext);
                vDst.n = n;
                for (i = 0; i < n; i++) {
                    vDst.a[i] = vDst.a[i] + vLhs.a[i] * vRhs.a[i];
                }
                return __result;
            }

			/// <summary>
			/// Adds the polynomial product lhs·rhs into dst. Coefficient vectors are combined
			/// element-wise, so the vector lengths must agree.
			/// </summary>
			public bool Vpoly_madd (sm3rbase.Vpoly dst, sm3rbase.Vpoly lhs, sm3rbase.Vpoly rhs, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                long k = 0L;
                long l = 0L;
                sm3rbase.vec __Temp0 = null;
                // Rejects a product whose degree would exceed max_vpoly_deg, before dst is
                // modified.
                if (lhs.deg + rhs.deg > context.Sm3rbase.Rbase_constants.max_vpoly_deg) {
                    return false;
                }
                // The 4294967295 masks keep index arithmetic within the 32-bit unsigned range.
                k = dst.deg + 1L & 4294967295L;
                dst.deg = System.Math.Max(dst.deg, lhs.deg + rhs.deg) & 4294967295L;
                // Zeroes the coefficients that lie above dst's old degree so they can be
                // accumulated into. For example, dst deg 1, lhs deg 2 and rhs deg 1 give a new deg
                // of 3, and ad[2] and ad[3] are zeroed to the length of lhs.ad[0].
                for (; k <= dst.deg; k = k + 1L & 4294967295L) {
                    __Temp0 = dst.ad[k];
                    context.Sm3rbase.Vec_zero(lhs.ad[0].n, __Temp0, globalContext);
                }
                // Convolution: every pair k, l adds lhs.ad[k]·rhs.ad[l] into dst.ad[k+l].
                for (k = 0L; k <= lhs.deg; k = k + 1L & 4294967295L) {
                    for (l = 0L; l <= rhs.deg; l = l + 1L & 4294967295L) {
                        __Temp0 = dst.ad[k + l];
                        sm3rbase.vec __Temp1 = lhs.ad[k];
                        sm3rbase.vec __Temp2 = rhs.ad[l];
                        context.Sm3rbase.Vec_smadd(__Temp0, __Temp1, __Temp2, globalContext);
                    }
                }
                return true;
            }

        }

        #endregion
        #region __Floatingpointutils

        public partial class __Floatingpointutils
        {
			/// <summary>
			/// Thin wrappers over System.Math.Floor and System.Math.Ceiling.
			/// </summary>
			public double Floor (double f, IGlobalContext globalContext) 
            {
                double __result = 0.0;
                __result = System.Math.Floor(f);
                return __result;
            }

			public double Ceil (double f, IGlobalContext globalContext) 
            {
                double __result = 0.0;
                __result = System.Math.Ceiling(f);
                return __result;
            }

        }

        #endregion
        #region __Sm3shared

        public partial class __Sm3shared
        {
			/// <summary>
			/// Floored modulo, where the result takes the sign of m. For example, x = -1 and m = 3
			/// gives -1 - (-1)·3 = 2. A modulus of zero yields 0.
			/// </summary>
			public double Fmod (double x, double m, IGlobalContext globalContext) 
            {
                __GlobalContext context = (__GlobalContext)globalContext;
                double __result = 0.0;
                if (m == 0.0) {
                    __result = 0.0;
                }
                else {
                    __result = x - context.Floatingpointutils.Floor(x / m, globalContext) * m;
                }
                // Rounding can make the result equal m. For example, x = -1e-20 and m = 3 give
                // floor = -1, and x + 3 rounds to 3.0. Mapping that case to 0 keeps the result
                // below m.
                if (__result == m) {
                    __result = 0.0;
                }
                return __result;
            }

        }

        #endregion

    }
}
