/*
 * Numeric helpers for polynomials and vectors, provided as instance methods on nested parts of
 * __GlobalContext. They cover a real-root finder for a polynomial on an interval, 2D and 3D vector
 * arithmetic, box widening for points and circular arcs, 2D rotation and normals, and evaluation
 * of a vector-valued polynomial with its first three derivatives. Each method receives the global
 * context and casts it to reach sibling helpers through Sm3math and Sm3rbase, along with shared
 * tolerances such as g_fsmc_cnc_eps_froot and g_fsmc_cnc_eps_xroot and the degree limit
 * smc_max_poly_degree. Results go back mainly through InOut or Output parameters that are changed
 * in place, and most bool return values are left at their default. Smc_calcroot builds a chain of
 * derivatives and solves from the quadratic upward, with each degree's roots bracketing the next.
 * Vpoly_evalderivs chains Vec_assign, Vec_madd and Vec_mult, and relies on them to accept a
 * destination that is also an input.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Collections;
    using global::System.Text;
    using global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes;
    
    public partial class __GlobalContext : global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext {
        public partial class __Sm3math {
            
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public short Smc_calcroot( [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial pp, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] double[] p, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double t1, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double t2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // The interface-typed context is cast to the concrete __GlobalContext to reach the
                // sibling helpers and the shared tolerances and constants. Every helper call below
                // still passes the original globalContext along.
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                // m, n and k are reused across stages. n first walks the derivative orders and
                // then the degrees being solved. k first holds the quadratic solver's root count
                // and then the number of roots found in each pass. m walks quadratic roots, then
                // pieces, then the final copy.
                short m = 0;
                short n = 0;
                short k = 0;
                short o = 0;
                // i is the running count of bounds in r[q], and at the end it is the returned
                // number of roots. Every path either sets it or leaves it at 0.
                short i = 0;
                // j and l are the left end of the current piece and the polynomial's value there;
                // u and v are the right end and its value.
                double j = 0;
                double l = 0;
                double u = 0;
                double v = 0;
                // s[k] holds the k-th derivative of pp. Only indices 0 to o-2 are filled, so with
                // 9 slots o can reach 10.
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial[] s = global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_5(new int[] {
                            9}, globalContext);
                #region var-init section with user code
                // Initialize variable section
                for (int _global_code_init_ = 0; _global_code_init_ < 9; _global_code_init_++) { s[_global_code_init_] = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial(globalContext); } 
                #endregion
                // r is two ping-pong buffers of 13 roots each. Row q holds the sorted roots of the
                // current derivative, and the other row receives the roots of the next-lower
                // derivative.
                double[][] r = global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_6(new int[] {
                            2,
                            13}, globalContext);
                // q selects which row of r holds the current sorted roots. It only ever takes the
                // values 0 and 1.
                short q = 0;
                // P is the first index in r[q] used as a piece boundary. It is 0, or 1 when the
                // first bound coincides with t1.
                short P = 0;
                // t is two-slot scratch space. It holds the linear root, or the roots returned by
                // Smc_solvequadratic, whose count comes back in k.
                double[] t = global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {
                            2}, globalContext);
                // Drops zero leading coefficients so o is the effective degree. For example, a deg
                // of 4 with ad[4] = ad[3] = 0 gives o = 2. If deg is above smc_max_poly_degree the
                // loop stops at once, none of the branches below apply, and 0 is returned.
                o = pp.deg;
                // The degree bound is tested before ad[o] is read, so the coefficient array is
                // indexed only for 1 <= o <= smc_max_poly_degree. A negative deg skips the loop,
                // matches neither the constant nor the linear case, and fails the later degree
                // check, leaving i at 0.
                for (; ((0 < o) 
                            && ((o <= __globalContext.Sm3math.Global_Constants.smc_max_poly_degree) 
                            && ((pp.ad)[((int)(o))] == 0.0)))
                            ; o = ((short)((o - 1)))) {
                }
                // A constant polynomial has a root only if it is zero within eps_froot. In that
                // case the whole interval qualifies, and t1 is reported as the single root.
                if ((o == 0)) {
                    // The test on ad[0] is absolute and uses the same function-value tolerance as
                    // the interval scan. A tiny nonzero constant therefore counts as zero whenever
                    // its magnitude is below g_fsmc_cnc_eps_froot.
                    if (((global::System.Math.Abs((pp.ad)[((int)(0))]) < __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_froot))) {
                        // p must have room for at least one element here, because a single root is
                        // written.
                        p[((int)(0))] = t1;
                        i = 1;
                    }
                    else {
                        // A nonzero constant has no roots, and nothing is written to p.
                        i = 0;
                    }
                }
                else {
                    // For the linear case, with ad[1] known to be nonzero, the root is
                    // -ad[0]/ad[1]. For example, 2t - 1 gives 0.5, which is kept only if t1 <= 0.5
                    // <= t2. Otherwise i stays 0.
                    if ((o == 1)) {
                        // The quotient is kept in the scratch slot t[0]. p is written only after
                        // the range check, so a root outside [t1, t2] leaves p untouched.
                        t[((int)(0))] = ((0 - (pp.ad)[((int)(0))]) 
                                    / (pp.ad)[((int)(1))]);
                        // Both bounds are inclusive, so a root exactly at t1 or t2 counts. If t1 >
                        // t2, nothing can pass and 0 is returned.
                        if (((t[((int)(0))] >= t1) 
                                    && (t[((int)(0))] <= t2))) {
                            p[((int)(0))] = t[((int)(0))];
                            i = 1;
                        }
                    }
                    else {
                        // Past the constant and linear cases, o is either at least 2, above the
                        // maximum, or negative. This check admits only 2 to smc_max_poly_degree,
                        // which keeps indices within the fixed sizes of s and r. The first step
                        // deep-copies pp into s[0], so the derivatives are built from a private
                        // polynomial and not from pp itself.
                        if (((0 < o) 
                                    && (o <= __globalContext.Sm3math.Global_Constants.smc_max_poly_degree))) {
                            #region step begin

                            (s[((int)(0))]) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_polynomial)(pp.__getDeepCopy(globalContext)));
                            #endregion step end

                            // This builds the derivatives from the first up to s[o-2], which is
                            // quadratic. When o = 2 the loop does not run, and s[0] itself is the
                            // quadratic.
                            n = ((short)((o - 1)));
#line 101 "sm3math.cc.st"
                            // Example with o = 4: n starts at 3 and writes s[1] as the derivative
                            // of s[0]. Then n = 2 writes s[2] from s[1], so s[2] is the quadratic
                            // second derivative, and the loop stops at n = 1. Each step reads the
                            // entry written by the step before, so the entries must be filled from
                            // s[0] upward.
                            for (; (n >= 2); n = ((short)((n - 1)))) {
#line 102 "sm3math.cc.st"
                                (s[((int)((o - n)))]) = __globalContext.Sm3math.Smc_derivepolynomial(s[((int)((o - n - 1)))], globalContext);
#line 103 "sm3math.cc.st"
                            }
                            #region step begin

                            // Row 0 receives the quadratic's roots. Later passes alternate between
                            // the two rows.
                            q = 0;
                            #endregion step end

                            // i is reset here because it will count how many quadratic roots fall
                            // inside [t1, t2].
                            i = 0;
#line 105 "sm3math.cc.st"
                            #region step begin

                            // The roots of the quadratic s[o-2] seed the scan. Only those inside
                            // [t1, t2] are stored in r[q], and they are assumed to come back in
                            // ascending order, because later steps treat them as interval bounds.
                            k = __globalContext.Sm3math.Smc_solvequadratic(((s[((int)((o - 2)))]).ad)[((int)(2))], ((s[((int)((o - 2)))]).ad)[((int)(1))], ((s[((int)((o - 2)))]).ad)[((int)(0))], t, __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_xroot, globalContext);
                            #endregion step end

#line 106 "sm3math.cc.st"
                            // m walks the first k entries of t, which has two slots, one for each
                            // root a quadratic can have.
                            m = 0;
#line 106 "sm3math.cc.st"
                            for (; (m <= (k - 1)); m = ((short)((m + 1)))) {
#line 107 "sm3math.cc.st"
                                // Roots outside the interval are dropped, because only pieces
                                // within [t1, t2] are scanned later. If no root lies inside, the
                                // next degree is scanned as one single piece from t1 to t2.
                                if (((t1 <= t[((int)(m))]) 
                                            && (t[((int)(m))] <= t2))) {
#line 108 "sm3math.cc.st"
                                    (r[((int)(q))])[((int)(i))] = t[((int)(m))];
#line 109 "sm3math.cc.st"
                                    // At most two bounds can be stored at this stage, one per
                                    // quadratic root.
                                    i = ((short)((i + 1)));
                                }
#line 111 "sm3math.cc.st"
                            }
#line 112 "sm3math.cc.st"
                            // When o = 2 the loop below does not run. s[0] is pp's copy, so the
                            // quadratic roots already in r[0] are the answer and are copied out at
                            // the end. Worked example: pp = t³ − t on [−2, 2] has the quadratic
                            // derivative 3t² − 1, with roots ±0.577. One pass with n = 3 then
                            // scans the pieces [−2, −0.577], [−0.577, 0.577] and [0.577, 2].
                            n = 3;
#line 112 "sm3math.cc.st"
                            // Each pass handles s[o-n], whose degree is n. The sorted roots in
                            // r[q] belong to its derivative and split [t1, t2] into monotone
                            // pieces, so each piece holds at most one root.
                            for (; (n <= o); n = ((short)((n + 1)))) {
#line 113 "sm3math.cc.st"
                                // k counts the roots found in this pass. They are written to the
                                // other row, index (q + 1) & 1, so the bounds in r[q] are not
                                // overwritten while they are still being read.
                                k = 0;
#line 114 "sm3math.cc.st"
                                #region step begin

                                // P starts at 0, so by default the first derivative root is the
                                // first inner boundary.
                                P = 0;
                                #endregion step end

#line 115 "sm3math.cc.st"
                                // A derivative root that equals t1 (within the relative tolerance)
                                // would create an empty first piece [t1, t1]. It is skipped by
                                // starting at P = 1.
                                if (((i > 0) 
                                            && __globalContext.Sm3math.Smc_closerel((r[((int)(q))])[((int)(0))], t1, __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_xroot, globalContext))) {
#line 116 "sm3math.cc.st"
                                    // The root at t1 stays in r[q] but is ignored, so the first
                                    // piece runs from t1 to r[q][1].
                                    P = 1;
                                }
#line 118 "sm3math.cc.st"
                                // Likewise, a last derivative root at t2 is dropped, so the final
                                // piece does not collapse to [t2, t2]. The check uses i > P, so a
                                // single root is not removed twice.
                                if (((i > P) 
                                            && __globalContext.Sm3math.Smc_closerel((r[((int)(q))])[((int)((i - 1)))], t2, __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_xroot, globalContext))) {
#line 119 "sm3math.cc.st"
                                    // Lowering i leaves out that last entry, so the final piece
                                    // runs from the previous bound to t2. With a single stored
                                    // root at t1, P becomes 1, and i > P then fails, which leaves
                                    // one piece [t1, t2].
                                    i = ((short)((i - 1)));
                                }
#line 121 "sm3math.cc.st"
                                #region step begin

                                // The first piece always starts at t1, whatever P is.
                                j = t1;
                                #endregion step end

#line 122 "sm3math.cc.st"
                                // j is the left end of the current piece and l is the polynomial's
                                // value there. Both are carried forward, so each end is evaluated
                                // only once.
                                l = __globalContext.Sm3math.Smc_polynomialvalue(s[((int)((o - n)))], j, globalContext);
#line 123 "sm3math.cc.st"
                                // Starting at P skips a bound that coincides with t1.
                                m = P;
#line 123 "sm3math.cc.st"
                                // m runs from P to i, which gives i - P + 1 pieces. The last piece
                                // always ends at t2.
                                for (; (m <= i); m = ((short)((m + 1)))) {
#line 124 "sm3math.cc.st"
                                    // m equal to i means every stored bound has been used, so this
                                    // piece is closed by t2.
                                    if ((m == i)) {
#line 125 "sm3math.cc.st"
                                        #region step begin

                                        // The final piece's right end is the interval end itself.
                                        u = t2;
                                        #endregion step end
                                    }
                                    else {
#line 127 "sm3math.cc.st"
                                        #region step begin

                                        // Inner pieces end at the m-th derivative root, taken in
                                        // ascending order.
                                        u = (r[((int)(q))])[((int)(m))];
                                        #endregion step end
                                    }
#line 128 "sm3math.cc.st"
                                    #region step begin

                                    // In the worked example, the piece [−2, −0.577] has l = −6 at
                                    // −2 and v ≈ 0.385 at −0.577. Since l·v < 0, that piece holds
                                    // the root near −1.
                                    v = __globalContext.Sm3math.Smc_polynomialvalue(s[((int)((o - n)))], u, globalContext);
                                    #endregion step end

#line 129 "sm3math.cc.st"
                                    // If the left end is already a root it is recorded. A root at
                                    // an inner right end is not recorded here, because the next
                                    // piece starts there and catches it. This keeps a shared end
                                    // from being counted twice.
                                    if ((global::System.Math.Abs(l) < __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_froot)) {
#line 130 "sm3math.cc.st"
                                        (r[((int)((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short)((q + 1)))) & 1)))])[((int)(k))] = j;
#line 131 "sm3math.cc.st"
                                        // The left end j is stored as a root without any sign
                                        // test, because its value is already within eps_froot of
                                        // zero.
                                        k = ((short)((k + 1)));
                                    }
                                    else {
#line 132 "sm3math.cc.st"
                                        // A root at the right end is recorded only on the last
                                        // piece (u = t2), since no later piece starts there.
                                        if ((global::System.Math.Abs(v) < __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_froot)) {
#line 133 "sm3math.cc.st"
                                            // For an inner piece, a near-zero v is left to the
                                            // next piece, whose l will be that same v.
                                            if ((m == i)) {
#line 134 "sm3math.cc.st"
                                                (r[((int)((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short)((q + 1)))) & 1)))])[((int)(k))] = u;
#line 135 "sm3math.cc.st"
                                                // This is the only place where a root lying at t2
                                                // itself is recorded.
                                                k = ((short)((k + 1)));
                                            }
                                        }
                                        else {
#line 137 "sm3math.cc.st"
                                            // Inside the piece, a strict sign change between the
                                            // ends guarantees a single root, which regula falsi
                                            // refines in at most 50 steps. Without a sign change
                                            // the piece has no root, because the polynomial is
                                            // monotone there.
                                            if (((l * v) < 0)) {
#line 138 "sm3math.cc.st"
                                                #region step begin

                                                (r[((int)((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short)((q + 1)))) & 1)))])[((int)(k))] = __globalContext.Sm3math.Smc_regulafalsi(s[((int)((o - n)))], j, u, l, v, __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_xroot, __globalContext.Sm3math.Globals.g_fsmc_cnc_eps_froot, ((int)(50)), globalContext);
                                                #endregion step end

#line 140 "sm3math.cc.st"
                                                // After the two tolerance tests, neither l nor v is
                                                // zero, so l·v < 0 is a strict sign change. Each
                                                // piece adds at most one root, so a pass adds at
                                                // most i − P + 1 entries.
                                                k = ((short)((k + 1)));
                                            }
                                        }
                                    }
#line 142 "sm3math.cc.st"
                                    #region step begin

                                    // Advancing j to u makes consecutive pieces share an end
                                    // point. The left-end rule above counts that shared point
                                    // once.
                                    j = u;
                                    #endregion step end

#line 143 "sm3math.cc.st"
                                    // Reusing v as l is what lets a root at an inner bound show up
                                    // as the next piece's left-end root.
                                    l = v;
#line 145 "sm3math.cc.st"
                                }
#line 147 "sm3math.cc.st"
                                // This swaps buffers: (q + 1) & 1 toggles 0 and 1. The roots just
                                // found become the bounds for the next higher degree.
                                q = global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(((ushort)(((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(((short)((q + 1)))) & 1)))));
#line 148 "sm3math.cc.st"
                                // The count of roots of this degree becomes the number of bounds
                                // for the next pass. After the last pass, i is the count for pp
                                // itself.
                                i = k;
#line 149 "sm3math.cc.st"
                            }
#line 150 "sm3math.cc.st"
                            // With o = 2, this copies the quadratic roots from r[0]. Otherwise
                            // r[q] is the row written by the last pass, which solved s[0], the
                            // copy of pp.
                            m = 0;
#line 150 "sm3math.cc.st"
                            // At most smc_max_poly_degree + 1 roots are copied into p, so p must
                            // hold at least that many. The returned i is not reduced to match.
                            for (; (m <= global::System.Math.Min(__globalContext.Sm3math.Global_Constants.smc_max_poly_degree, ((short)((i - 1))))); m = ((short)((m + 1)))) {
#line 151 "sm3math.cc.st"
                                // In the worked example, this copies roots near −1, 0 and 1 into
                                // p[0..2]. They come out in ascending order because pieces are
                                // scanned from left to right.
                                p[((int)(m))] = (r[((int)(q))])[((int)(m))];
#line 152 "sm3math.cc.st"
                            }
                        }
                    }
                }
                // The worked example returns 3. A constant within tolerance returns 1 with p[0] =
                // t1.
                return i;
            }
            
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Smc_norm2d([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // The cast gives access to Smc_sq and to the null constant used in the check
                // below.
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                double Smc_norm2d = default(double);
                // A vector equal to the null constant gives length 0 instead of having its fields
                // read.
                if (((object)(pvec) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 161 "sm3math.cc.st"
                    #region step begin

                    // Only dx and dy are used, so dz does not affect the length. For example, (3,
                    // 4, 12) gives 5.
                    Smc_norm2d = global::System.Math.Sqrt(((__globalContext.Sm3math.Smc_sq((pvec).dx, globalContext) + __globalContext.Sm3math.Smc_sq((pvec).dy, globalContext))));
                    #endregion step end
                }
                else {
#line 164 "sm3math.cc.st"
                    #region step begin

                    Smc_norm2d = 0;
                    #endregion step end
                }
                return Smc_norm2d;
            }
            
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_multvector([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvSrc, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvDst, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // The bool result is never assigned, so the method returns false; its output is
                // the scaled pvDst. Each component of pvSrc is read before the same component of
                // pvDst is written, so both may be the same vector. For example, (1, −2, 3) scaled
                // by 2 becomes (2, −4, 6).
                bool Smc_multvector = default(bool);
                #region step begin

                (pvDst).dx = ((pvSrc).dx * d);
                #endregion step end

#line 173 "sm3math.cc.st"
                #region step begin

                (pvDst).dy = ((pvSrc).dy * d);
                #endregion step end

#line 174 "sm3math.cc.st"
                #region step begin

                (pvDst).dz = ((pvSrc).dz * d);
                #endregion step end

#line 176 "sm3math.cc.st"
                return Smc_multvector;
            }
            
            /// <summary>
            /// Returns d cubed using two multiplications. The sign is kept, so −2 gives −8.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Smc_cub([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                #region step begin

                return (((d * d) * d));
                #endregion step end
            }
            
            /// <summary>
            /// Returns the x component of pvec's x/y direction scaled to unit length, which is the
            /// cosine of its angle in the plane. For (3, 4, z) that is 3 / 5 = 0.6.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Smc_xnormed([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                double Smc_xnormed = default(double);
                double l = 0;
#line 189 "sm3math.cc.st"
                #region step begin

                // The length uses only dx and dy, so dz never affects the result.
                l = global::System.Math.Sqrt(((__globalContext.Sm3math.Smc_sq((pvec).dx, globalContext) + __globalContext.Sm3math.Smc_sq((pvec).dy, globalContext))));
                #endregion step end

#line 190 "sm3math.cc.st"
                // A zero-length x/y projection, such as (0, 0, 7), would divide by zero, so it
                // yields 0 instead.
                if ((l != 0)) {
#line 191 "sm3math.cc.st"
                    #region step begin

                    // For finite inputs this quotient lies in [−1, 1], since |dx| can never exceed
                    // the x/y length.
                    Smc_xnormed = ((pvec).dx / l);
                    #endregion step end
                }
                else {
#line 193 "sm3math.cc.st"
                    if ((l == 0)) {
#line 194 "sm3math.cc.st"
                        #region step begin

                        Smc_xnormed = 0;
                        #endregion step end
                    }
                }
                return Smc_xnormed;
            }
            
            /// <summary>
            /// Mirrors Smc_xnormed for y: it returns dy divided by the x/y length. That is 0.8 for
            /// (3, 4, z), and 0 when dx and dy are both 0.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Smc_ynormed([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                double Smc_ynormed = default(double);
                double l = 0;
#line 202 "sm3math.cc.st"
                #region step begin

                // As in Smc_xnormed, dz does not enter the length.
                l = global::System.Math.Sqrt(((__globalContext.Sm3math.Smc_sq((pvec).dx, globalContext) + __globalContext.Sm3math.Smc_sq((pvec).dy, globalContext))));
                #endregion step end

#line 203 "sm3math.cc.st"
                if ((l != 0)) {
#line 204 "sm3math.cc.st"
                    #region step begin

                    Smc_ynormed = ((pvec).dy / l);
                    #endregion step end
                }
                else {
#line 206 "sm3math.cc.st"
                    if ((l == 0)) {
#line 207 "sm3math.cc.st"
                        #region step begin

                        Smc_ynormed = 0;
                        #endregion step end
                    }
                }
                return Smc_ynormed;
            }
            
            /// <summary>
            /// This widens the box pMin/pMax so it holds the circular arc that turns from direction
            /// v0 to direction v1 at radius m, the larger of the two lengths. That includes each
            /// axis's extremum reached inside the arc, not only the end points. A null pMin or pMax
            /// is skipped.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_getmaxcomponents2([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v0, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v1, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pMin, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pMax, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // The cast gives access to the 3D norm, normalisation and dot-product helpers and
                // to smc_pi.
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                bool Smc_getmaxcomponents2 = default(bool);
                // Av is a cross-product block used twice. Its inputs v1 and v2 are set, __main is
                // run, and the result is read from Av.v.
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_crossproduct Av = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_crossproduct(globalContext);
                // s will hold the unit vector perpendicular to v0 that lies within the arc's
                // plane.
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d s = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
                // r is the arc angle, t is a candidate angle for one axis's extremum, and u is the
                // sweep direction.
                double r = 0;
                double t = 0;
                bool u = false;
                // n and p hold the unit-circle coordinate at t for one axis. o and q are the
                // lengths of v0 and v1 before normalising, and m is the radius used.
                double n = 0;
                double p = 0;
                double q = 0;
                double o = 0;
                double m = 0;
                #region step begin

                // These deep copies keep the normalising below from changing the caller's v0 and
                // v1.
                v0 = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(v0.__getDeepCopy(globalContext)));
                #endregion step end
                #region step begin

                v1 = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(v1.__getDeepCopy(globalContext)));
                #endregion step end

#line 213 "sm3math.cc.st"
                // The lengths are measured before Smc_makenormed3d rescales v0 and v1 in place
                // below.
                o = __globalContext.Sm3math.Smc_norm3d(v0, globalContext);
#line 214 "sm3math.cc.st"
                q = __globalContext.Sm3math.Smc_norm3d(v1, globalContext);
#line 215 "sm3math.cc.st"
                #region step begin

                // Both ends are treated as lying on a circle of this single radius, even if their
                // lengths differ.
                m = global::System.Math.Max(((double)(o)), ((double)(q)));
                #endregion step end
#line 216 "sm3math.cc.st"
                // From here on, v0 and v1 are used as unit vectors. Each arc end point is rebuilt
                // as its unit direction times m.
                __globalContext.Sm3math.Smc_makenormed3d(v0, globalContext);
#line 217 "sm3math.cc.st"
                __globalContext.Sm3math.Smc_makenormed3d(v1, globalContext);
#line 218 "sm3math.cc.st"
                #region step begin

                (Av.v1) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(v0.__getDeepCopy(globalContext)));
                #endregion step end
#line 219 "sm3math.cc.st"
                #region step begin

                (Av.v2) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(v1.__getDeepCopy(globalContext)));
                #endregion step end
#line 220 "sm3math.cc.st"
                // (v0 × v1) × v0 gives s, the in-plane direction perpendicular to v0 that points
                // toward v1. Points on the arc are then m·(v0·cos t + s·sin t).
                Av.__main(globalContext);
#line 221 "sm3math.cc.st"
                #region step begin

                (Av.v1) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)((Av.v).__getDeepCopy(globalContext)));
                #endregion step end
#line 222 "sm3math.cc.st"
                #region step begin

                (Av.v2) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(v0.__getDeepCopy(globalContext)));
                #endregion step end
#line 223 "sm3math.cc.st"
                // This second call takes the first product as Av.v1 and v0 as Av.v2.
                Av.__main(globalContext);
#line 224 "sm3math.cc.st"
                #region step begin

                (s) = ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)((Av.v).__getDeepCopy(globalContext)));
                #endregion step end
#line 225 "sm3math.cc.st"
                // Normalising s makes v0 and s an orthonormal pair in the arc's plane, which the
                // cos/sin form of arc points needs. Example: v0 = (1, 0, 0) and v1 = (−1, 1, 0)
                // give s = (0, 1, 0).
                __globalContext.Sm3math.Smc_makenormed3d(s, globalContext);
#line 226 "sm3math.cc.st"
                // r is the arc's opening angle. The dot product is clamped to [-1, 1] first,
                // because rounding can push it past that range and make Acos return NaN.
                r = global::System.Math.Acos(global::System.Math.Min(((double)(1)), ((double)(global::System.Math.Max(((double)(-1)), ((double)(__globalContext.Sm3math.Smc_scalprod3d(v0, v1, globalContext))))))));
#line 227 "sm3math.cc.st"
                // u marks that v1 lies on the negative side of s, so the arc runs through negative
                // angles t from 0 to -r.
                u = (__globalContext.Sm3math.Smc_scalprod3d(v1, s, globalContext) < 0);
#line 233 "sm3math.cc.st"
                // The two end points, scaled to radius m, are added to the box first. In the
                // example m = √2 (v1's length), so the end points are (√2, 0, 0) and (−1, 1, 0).
                if (((object)(pMin) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 234 "sm3math.cc.st"
                    (pMin).dx = global::System.Math.Min(((double)((pMin).dx)), ((double)((v0.dx * m))));
#line 235 "sm3math.cc.st"
                    (pMin).dx = global::System.Math.Min(((double)((pMin).dx)), ((double)((v1.dx * m))));
#line 236 "sm3math.cc.st"
                    (pMin).dy = global::System.Math.Min(((double)((pMin).dy)), ((double)((v0.dy * m))));
#line 237 "sm3math.cc.st"
                    (pMin).dy = global::System.Math.Min(((double)((pMin).dy)), ((double)((v1.dy * m))));
#line 238 "sm3math.cc.st"
                    (pMin).dz = global::System.Math.Min(((double)((pMin).dz)), ((double)((v0.dz * m))));
#line 239 "sm3math.cc.st"
                    (pMin).dz = global::System.Math.Min(((double)((pMin).dz)), ((double)((v1.dz * m))));
                }
#line 243 "sm3math.cc.st"
                // pMax is widened with the same two scaled end points. In the example, pMax.dx
                // becomes at least √2 and pMax.dy at least 1 at this stage.
                if (((object)(pMax) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 244 "sm3math.cc.st"
                    (pMax).dx = global::System.Math.Max(((double)((pMax).dx)), ((double)((v0.dx * m))));
#line 245 "sm3math.cc.st"
                    (pMax).dx = global::System.Math.Max(((double)((pMax).dx)), ((double)((v1.dx * m))));
#line 246 "sm3math.cc.st"
                    (pMax).dy = global::System.Math.Max(((double)((pMax).dy)), ((double)((v0.dy * m))));
#line 247 "sm3math.cc.st"
                    (pMax).dy = global::System.Math.Max(((double)((pMax).dy)), ((double)((v1.dy * m))));
#line 248 "sm3math.cc.st"
                    (pMax).dz = global::System.Math.Max(((double)((pMax).dz)), ((double)((v0.dz * m))));
#line 249 "sm3math.cc.st"
                    (pMax).dz = global::System.Math.Max(((double)((pMax).dz)), ((double)((v1.dz * m))));
                }
#line 253 "sm3math.cc.st"
                // Setting the derivative of v0.dx·cos t + s.dx·sin t to zero gives tan t = s.dx /
                // v0.dx. When v0.dx is 0 the ratio is infinite and Atan gives ±π/2. Only when s.dx
                // is also 0 is this axis skipped, and then the end points above bound it.
                if (((v0.dx != 0) || (s.dx != 0))) {
#line 256 "sm3math.cc.st"
                    #region step begin

                    // Atan returns an angle in (-π/2, π/2). Shifting by π picks the solution on
                    // the arc's side, so t has the same sign as the sweep direction.
                    t = global::System.Math.Atan(((s.dx / v0.dx)));
                    #endregion step end
#line 257 "sm3math.cc.st"
                    // In the example, r = 3π/4 and u is false. For x, s.dx = 0 gives t = 0, which
                    // is not strictly inside the sweep, so x is bounded by the end points alone.
                    if ((u 
                                && (t > 0))) {
#line 258 "sm3math.cc.st"
                        #region step begin

                        // Subtracting π keeps the same tangent, because tan has period π, but
                        // moves t to the negative side to match a sweep through negative angles.
                        t = (t - __globalContext.Sm3math.Global_Constants.smc_pi);
                        #endregion step end
                    }
                    else {
#line 259 "sm3math.cc.st"
                        if ((!(u) 
                                    && (t < 0))) {
#line 260 "sm3math.cc.st"
                            #region step begin

                            // Adding π likewise moves a negative t to the positive side for a
                            // forward sweep, with tan t unchanged.
                            t = (t + __globalContext.Sm3math.Global_Constants.smc_pi);
                            #endregion step end
                        }
                    }
#line 262 "sm3math.cc.st"
                    // The extremum counts only if it lies strictly inside the swept angle: 0 < t <
                    // r forward, or -r < t < 0 when u is set.
                    if ((((u && (t < 0)) 
                                    && (t > (0 - r))) 
                                    || ((!(u) && (t > 0)) 
                                    && (t < r)))) {
#line 263 "sm3math.cc.st"
                        // n is the unit-circle x coordinate at the stationary angle t, so n·m is
                        // the arc's farthest x in one direction. Both bounds are offered this
                        // value, and only the one it lies beyond changes.
                        n = ((v0.dx * global::System.Math.Cos(t)) + (s.dx * global::System.Math.Sin(t)));
#line 264 "sm3math.cc.st"
                        // A null pMin is skipped here as well, so one side of the box can be
                        // collected alone.
                        if (((object)(pMin) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 265 "sm3math.cc.st"
                            (pMin).dx = global::System.Math.Min(((double)((pMin).dx)), ((double)((n * m))));
                        }
#line 267 "sm3math.cc.st"
                        if (((object)(pMax) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 268 "sm3math.cc.st"
                            (pMax).dx = global::System.Math.Max(((double)((pMax).dx)), ((double)((n * m))));
                        }
                    }
                }
#line 271 "sm3math.cc.st"
                // For y in the example, v0.dy = 0 and s.dy = 1, so the division gives +∞ and t =
                // π/2. That lies inside (0, 3π/4).
                if (((v0.dy != 0) || (s.dy != 0))) {
#line 274 "sm3math.cc.st"
                    #region step begin

                    // This repeats the x-axis steps for y.
                    t = global::System.Math.Atan(((s.dy / v0.dy)));
                    #endregion step end
#line 275 "sm3math.cc.st"
                    if ((u 
                                && (t > 0))) {
#line 276 "sm3math.cc.st"
                        #region step begin

                        t = (t - __globalContext.Sm3math.Global_Constants.smc_pi);
                        #endregion step end
                    }
                    else {
#line 277 "sm3math.cc.st"
                        if ((!(u) 
                                    && (t < 0))) {
#line 278 "sm3math.cc.st"
                            #region step begin

                            t = (t + __globalContext.Sm3math.Global_Constants.smc_pi);
                            #endregion step end
                        }
                    }
#line 280 "sm3math.cc.st"
                    if ((((u && (t < 0)) 
                                    && (t > (0 - r))) 
                                    || ((!(u) && (t > 0)) 
                                    && (t < r)))) {
#line 281 "sm3math.cc.st"
                        // In the example, p = sin(π/2) = 1, so pMax.dy grows to m = √2. That is
                        // the top of the arc, which neither end point reaches.
                        p = ((v0.dy * global::System.Math.Cos(t)) + (s.dy * global::System.Math.Sin(t)));
#line 282 "sm3math.cc.st"
                        if (((object)(pMin) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 283 "sm3math.cc.st"
                            (pMin).dy = global::System.Math.Min(((double)((pMin).dy)), ((double)((p * m))));
                        }
#line 285 "sm3math.cc.st"
                        if (((object)(pMax) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 286 "sm3math.cc.st"
                            (pMax).dy = global::System.Math.Max(((double)((pMax).dy)), ((double)((p * m))));
                        }
                    }
                }
#line 289 "sm3math.cc.st"
                // In the example, v0.dz and s.dz are both 0, so z is left to the end points.
                if (((v0.dz != 0) || (s.dz != 0))) {
#line 292 "sm3math.cc.st"
                    #region step begin

                    // This repeats the x-axis steps for z.
                    t = global::System.Math.Atan(((s.dz / v0.dz)));
                    #endregion step end
#line 293 "sm3math.cc.st"
                    if ((u 
                                && (t > 0))) {
#line 294 "sm3math.cc.st"
                        #region step begin

                        t = (t - __globalContext.Sm3math.Global_Constants.smc_pi);
                        #endregion step end
                    }
                    else {
#line 295 "sm3math.cc.st"
                        if ((!(u) 
                                    && (t < 0))) {
#line 296 "sm3math.cc.st"
                            #region step begin

                            t = (t + __globalContext.Sm3math.Global_Constants.smc_pi);
                            #endregion step end
                        }
                    }
#line 298 "sm3math.cc.st"
                    if ((((u && (t < 0)) 
                                    && (t > (0 - r))) 
                                    || ((!(u) && (t > 0)) 
                                    && (t < r)))) {
#line 299 "sm3math.cc.st"
                        // n is reused for z, because the x value is no longer needed.
                        n = ((v0.dz * global::System.Math.Cos(t)) + (s.dz * global::System.Math.Sin(t)));
#line 300 "sm3math.cc.st"
                        if (((object)(pMin) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 301 "sm3math.cc.st"
                            (pMin).dz = global::System.Math.Min(((double)((pMin).dz)), ((double)((n * m))));
                        }
#line 303 "sm3math.cc.st"
                        if (((object)(pMax) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 304 "sm3math.cc.st"
                            (pMax).dz = global::System.Math.Max(((double)((pMax).dz)), ((double)((n * m))));
                        }
                    }
                }
                // The bool result is never assigned and stays false. The output is the updated
                // pMin and pMax.
                return Smc_getmaxcomponents2;
            }
            
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_addvector([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv1, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv2, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvDst, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // Sums pv1 and pv2 componentwise into pvDst. Each component of the inputs is read
                // before that component of pvDst is written, so pvDst may be either input. For
                // example, (1, 2, 3) + (4, 5, 6) gives (5, 7, 9). The result flag stays false.
                bool Smc_addvector = default(bool);
                #region step begin

                (pvDst).dx = ((pv1).dx + (pv2).dx);
                #endregion step end

#line 314 "sm3math.cc.st"
                #region step begin

                (pvDst).dy = ((pv1).dy + (pv2).dy);
                #endregion step end

#line 315 "sm3math.cc.st"
                #region step begin

                (pvDst).dz = ((pv1).dz + (pv2).dz);
                #endregion step end

#line 317 "sm3math.cc.st"
                return Smc_addvector;
            }
            
            /// <summary>
            /// This widens pMin/pMax componentwise to include the point pv. A null pMin or pMax is
            /// left out.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_getmaxcomponents([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pv, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pMin, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pMax, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                bool Smc_getmaxcomponents = default(bool);
#line 326 "sm3math.cc.st"
                // Because the box only grows, its starting values take part in the result. For
                // example, pMin = (0, 0, 0) and pv = (−1, 2, 3) give pMin = (−1, 0, 0), so a box
                // seeded at the origin always contains the origin.
                if (((object)(pMin) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 327 "sm3math.cc.st"
                    #region step begin

                    (pMin).dx = global::System.Math.Min(((double)((pMin).dx)), ((double)(pv.dx)));
                    #endregion step end
#line 328 "sm3math.cc.st"
                    #region step begin

                    (pMin).dy = global::System.Math.Min(((double)((pMin).dy)), ((double)(pv.dy)));
                    #endregion step end
#line 329 "sm3math.cc.st"
                    #region step begin

                    (pMin).dz = global::System.Math.Min(((double)((pMin).dz)), ((double)(pv.dz)));
                    #endregion step end
                }
#line 333 "sm3math.cc.st"
                // With pMax = (0, 0, 0), the same pv gives pMax = (0, 2, 3).
                if (((object)(pMax) != __globalContext.Sm3math.Constants.null_Renamed)) {
#line 334 "sm3math.cc.st"
                    #region step begin

                    (pMax).dx = global::System.Math.Max(((double)((pMax).dx)), ((double)(pv.dx)));
                    #endregion step end
#line 335 "sm3math.cc.st"
                    #region step begin

                    (pMax).dy = global::System.Math.Max(((double)((pMax).dy)), ((double)(pv.dy)));
                    #endregion step end
#line 336 "sm3math.cc.st"
                    #region step begin

                    (pMax).dz = global::System.Math.Max(((double)((pMax).dz)), ((double)(pv.dz)));
                    #endregion step end
                }
                // The flag is never set, so the call returns false. The effect lies in pMin and
                // pMax.
                return Smc_getmaxcomponents;
            }
            
            /// <summary>
            /// Sets pvec1 to a vector of length |icorr·dr| at right angles to the direction angle
            /// of pvec2. The sign of icorr picks which side. pvec1.dz is not written. If n is 0,
            /// icorr = 1 and dr = 2, pvec1 becomes (0, 2).
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_calcnormvec([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec1, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec2, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double dr, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] short icorr, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                bool Smc_calcnormvec = default(bool);
                double n = 0;
#line 349 "sm3math.cc.st"
                #region step begin

                // n is the angle Smc_atan2 returns for pvec2's dy and dx, and pvec2.dz plays no
                // part. The pair (−sin n, cos n) is that unit direction turned by +90°, and it is
                // scaled by icorr·dr. Example: n = π/2, icorr = −1 and dr = 3 give pvec1 = (3, 0).
                n = __globalContext.Sm3math.Smc_atan2((pvec2).dy, (pvec2).dx, globalContext);
                #endregion step end

#line 350 "sm3math.cc.st"
                #region step begin

                (pvec1).dx = (((0 - icorr) * dr) 
                            * global::System.Math.Sin(n));
                #endregion step end

#line 351 "sm3math.cc.st"
                #region step begin

                (pvec1).dy = ((icorr * dr) 
                            * global::System.Math.Cos(n));
                #endregion step end

#line 353 "sm3math.cc.st"
                // The flag is never assigned, so the call returns false.
                return Smc_calcnormvec;
            }
            
            /// <summary>
            /// Returns the cosine of the 2D angle between pvec1 and pvec2, clamped to [-1, 1]
            /// against rounding. If either vector has zero length in x/y, it returns 0.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Smc_scalprodstand([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec1, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d pvec2, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                double Smc_scalprodstand = default(double);
                double l = 0;
#line 357 "sm3math.cc.st"
                #region step begin

                // l is the product of the two x/y lengths. dz is ignored both here and in the dot
                // product below.
                l = (__globalContext.Sm3math.Smc_norm2d(pvec1, globalContext) 
                            * __globalContext.Sm3math.Smc_norm2d(pvec2, globalContext));
                #endregion step end

#line 358 "sm3math.cc.st"
                // If either vector has zero x/y length, or equals the null constant for which
                // Smc_norm2d returns 0, the division is skipped.
                if ((l != 0)) {
#line 359 "sm3math.cc.st"
                    #region step begin

                    // Example: (1, 0) and (1, 1) give 1 / (1·√2) ≈ 0.707, and (2, 0) with (−3, 0)
                    // gives −1.
                    Smc_scalprodstand = global::System.Math.Max(((double)(global::System.Math.Min(((double)((((pvec1).dx * (pvec2).dx) 
                                            + ((pvec1).dy * (pvec2).dy)) 
                                            / l)), ((double)(1))))), ((double)(-1)));
                    #endregion step end
                }
                else {
#line 361 "sm3math.cc.st"
                    if ((l == 0)) {
#line 362 "sm3math.cc.st"
                        #region step begin

                        Smc_scalprodstand = 0;
                        #endregion step end
                    }
                }
                return Smc_scalprodstand;
            }
            
            /// <summary>
            /// Rotates the point (pdX, pdY) in place by dphi radians, counter-clockwise for
            /// positive angles. For example, (1, 0) rotated by π/2 gives (0, 1) within rounding.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Smc_rotate2d([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper pdX, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper pdY, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double dphi, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // pdX and pdY are wrapper objects, so writing their value fields changes the
                // values the caller sees.
                bool Smc_rotate2d = default(bool);
                double l = 0;
                double n = 0;
                double m = 0;
#line 373 "sm3math.cc.st"
                #region step begin

                // The cosine and sine are computed once and used for both coordinates.
                l = global::System.Math.Cos(dphi);
                #endregion step end

#line 374 "sm3math.cc.st"
                #region step begin

                n = global::System.Math.Sin(dphi);
                #endregion step end

#line 375 "sm3math.cc.st"
                #region step begin

                // The new X is held in m, because the new Y below still needs the old pdX.value.
                m = ((pdX.value * l) - (pdY.value * n));
                #endregion step end

#line 376 "sm3math.cc.st"
                #region step begin

                // pdX.value still holds the old X here, because the new X is stored only after
                // this line.
                pdY.value = ((pdX.value * n) + (pdY.value * l));
                #endregion step end

#line 377 "sm3math.cc.st"
                #region step begin

                // Example: (2, 1) rotated by π gives (−2, −1) within rounding.
                pdX.value = m;
                #endregion step end

#line 379 "sm3math.cc.st"
                // The flag is never set, so the call returns false.
                return Smc_rotate2d;
            }
        }
        
        public partial class __Sm3rbase {
            
            /// <summary>
            /// Returns d squared, so −3 gives 9.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public double Sq([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
#line 83 "sm3rbase.cc.st"
                #region step begin

                return ((d * d));
                #endregion step end
            }
            
            /// <summary>
            /// Returns 1, -1 or 0. A NaN input fails both comparisons and gives 0.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public short Sgn([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // Because Sgn starts at 0, any input that matches neither comparison, including
                // −0.0, returns 0.
                short Sgn = default(short);
                #region step begin

                Sgn = 0;
                #endregion step end

#line 89 "sm3rbase.cc.st"
                if ((d > 0)) {
#line 90 "sm3rbase.cc.st"
                    #region step begin

                    Sgn = 1;
                    #endregion step end
                }
                else {
#line 92 "sm3rbase.cc.st"
                    if ((d < 0)) {
#line 93 "sm3rbase.cc.st"
                        #region step begin

                        Sgn = -1;
                        #endregion step end
                    }
                    else {
#line 95 "sm3rbase.cc.st"
                        #region step begin

                        Sgn = 0;
                        #endregion step end
                    }
                }
                return Sgn;
            }
            
            /// <summary>
            /// Forwards a, b and eps to Sm3math.Smc_closerel, so both helpers give the same result
            /// for the same arguments.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Closerel([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double a, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double b, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double eps, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
#line 100 "sm3rbase.cc.st"
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                
#line 108 "sm3rbase.cc.st"
                return __globalContext.Sm3math.Smc_closerel(a, b, eps, globalContext);
#line 109 "sm3rbase.cc.st"
            }
            
            /// <summary>
            /// Returns b unchanged and has no other effect. A caller that ignores the result is not
            /// stopped by a false value.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Assert([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] bool b, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                bool Assert = default(bool);
#line 115 "sm3rbase.cc.st"
                if (!(b)) {
#line 116 "sm3rbase.cc.st"
                    #region step begin

                    Assert = false;
                    #endregion
                }
                else {
#line 118 "sm3rbase.cc.st"
                    #region step begin

                    Assert = true;
                    #endregion step end
                }
#line 120 "sm3rbase.cc.st"
                return Assert;
            }
            
            /// <summary>
            /// Copies vSrc.n elements into vDst and sets vDst.n to the same count. Elements of vDst
            /// beyond that count keep their old values, and vDst.a needs at least vSrc.n slots.
            /// With n = 0, only the count is copied.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Vec_assign([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Output)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vDst, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vSrc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                bool Vec_assign = default(bool);
                int k = 0;
                int j = 0;
#line 123 "sm3rbase.cc.st"
                #region step begin

                // The count is read once into k before vDst.n is written, so vDst and vSrc may be
                // the same vector.
                k = ((vSrc).n);
                #endregion step end

#line 125 "sm3rbase.cc.st"
                #region step begin

                ((vDst).n) = k;
                #endregion step end

#line 126 "sm3rbase.cc.st"
                j = 0;
#line 126 "sm3rbase.cc.st"
                for (; (j < k); j = (j + 1)) {
#line 127 "sm3rbase.cc.st"
                    #region step begin

                    ((vDst).a)[((int)(j))] = ((vSrc).a)[((int)(j))];
                    #endregion step end
#line 128 "sm3rbase.cc.st"
                }
                return Vec_assign;
            }
            
            /// <summary>
            /// Computes vDst = vLhs + d·vRhs element by element, over vLhs.n elements. vDst may be
            /// the same object as vLhs or vRhs, because each element is read before it is written.
            /// The Assert result is not used, so it does not stop the loop.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Vec_madd([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Output)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vDst, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vLhs, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vRhs, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                // The cast is needed to reach Assert through Sm3rbase.
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                bool Vec_madd = default(bool);
                int m = 0;
                int l = 0;
#line 131 "sm3rbase.cc.st"
                #region step begin

                // The element count comes from vLhs, and vRhs is compared with it through Assert
                // below.
                m = ((vLhs).n);
                #endregion step end

#line 133 "sm3rbase.cc.st"
                __globalContext.Sm3rbase.Assert((m == (vRhs).n), globalContext);
#line 134 "sm3rbase.cc.st"
                #region step begin

                ((vDst).n) = m;
                #endregion step end

#line 135 "sm3rbase.cc.st"
                l = 0;
#line 135 "sm3rbase.cc.st"
                // Example: d = 2, vLhs = (1, 1) and vRhs = (3, −1) give vDst = (7, −1).
                for (; (l < m); l = (l + 1)) {
#line 136 "sm3rbase.cc.st"
                    #region step begin

                    ((vDst).a)[((int)(l))] = (((vLhs).a)[((int)(l))] 
                                + (d * ((vRhs).a)[((int)(l))]));
                    #endregion step end
#line 138 "sm3rbase.cc.st"
                }
                return Vec_madd;
            }
            
            /// <summary>
            /// Scales vSrc by d into vDst and copies the count from vSrc; vDst may be vSrc. d = 0
            /// gives a zero vector of the same length, which Vpoly_evalderivs uses for derivatives
            /// above the polynomial's degree.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Vec_mult([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double d, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Output)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vDst, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec vSrc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                bool Vec_mult = default(bool);
                int k = 0;
                int j = 0;
#line 143 "sm3rbase.cc.st"
                #region step begin

                k = ((vSrc).n);
                #endregion step end

#line 144 "sm3rbase.cc.st"
                #region step begin

                ((vDst).n) = k;
                #endregion step end

#line 145 "sm3rbase.cc.st"
                j = 0;
#line 145 "sm3rbase.cc.st"
                for (; (j < k); j = (j + 1)) {
#line 146 "sm3rbase.cc.st"
                    #region step begin

                    ((vDst).a)[((int)(j))] = (d * ((vSrc).a)[((int)(j))]);
                    #endregion step end
#line 147 "sm3rbase.cc.st"
                }
                return Vec_mult;
            }
            
            /// <summary>
            /// Evaluates the vector polynomial p at dx, together with its first three derivatives,
            /// using Horner's scheme with four chained accumulators. d is the value, e the first
            /// derivative, m half the second derivative and n one sixth of the third. v.v, v.v_s,
            /// v.v_ss and v.v_sss receive the value and the derivatives.
            /// </summary>
            [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUGenerationDataAttribute()]
            public bool Vpoly_evalderivs([global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] double dx, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.InOut)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.DynVState v, [global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.Attributes.POUVariableGenerationDataAttribute(global::PELTELOR.ElreVia.ConvertedIECCode.Compatibility.POUVariableKind.Input)] global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.Vpoly p, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
                __GlobalContext __globalContext = ((__GlobalContext)(globalContext));
                bool Vpoly_evalderivs = default(bool);
                // d, e, m and n are local work vectors. Each is filled by Vec_assign below before
                // it is used.
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec d = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec e = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec m = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
                global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec n = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase.vec(globalContext);
                // l walks the coefficient indices downward from deg − 1, stopping above 2 because
                // the lowest three coefficients are folded in by the degree checks below.
                int l = 0;
#line 158 "sm3rbase.cc.st"
                // All four accumulators start at the leading coefficient. For a cubic a0 + a1·x +
                // a2·x² + a3·x³, the steps below give m = a2 + 3·a3·x, so v_ss = 2·m = 2·a2 +
                // 6·a3·x, and v_sss = 6·a3.
                __globalContext.Sm3rbase.Vec_assign(d, (p.ad)[((int)(p.deg))], globalContext);
#line 160 "sm3rbase.cc.st"
                // Each accumulator receives its own copy of the element values, so later in-place
                // updates to d do not change e, m or n.
                __globalContext.Sm3rbase.Vec_assign(e, d, globalContext);
#line 162 "sm3rbase.cc.st"
                __globalContext.Sm3rbase.Vec_assign(m, e, globalContext);
#line 164 "sm3rbase.cc.st"
                __globalContext.Sm3rbase.Vec_assign(n, m, globalContext);
#line 165 "sm3rbase.cc.st"
                // p.deg is converted to a signed value first, so deg = 0 gives l = −1 instead of a
                // wrapped unsigned number, and the loop does not run.
                l = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_DINT(p.deg) 
                            - 1);
#line 166 "sm3rbase.cc.st"
                // Each step feeds the freshly updated lower accumulator into the next one, which
                // is repeated synthetic division. The order d, e, m, n must stay as it is.
                for (; (l >= 3); l = (l - 1)) {
#line 168 "sm3rbase.cc.st"
                    // Here vDst and vRhs are both d, so d = ad[l] + dx·d. The next three lines use
                    // the new d, e and m on the right, which keeps each accumulator one derivative
                    // step behind the one above it.
                    __globalContext.Sm3rbase.Vec_madd(dx, d, (p.ad)[((int)(l))], d, globalContext);
#line 169 "sm3rbase.cc.st"
                    __globalContext.Sm3rbase.Vec_madd(dx, e, d, e, globalContext);
#line 170 "sm3rbase.cc.st"
                    __globalContext.Sm3rbase.Vec_madd(dx, m, e, m, globalContext);
#line 171 "sm3rbase.cc.st"
                    __globalContext.Sm3rbase.Vec_madd(dx, n, m, n, globalContext);
#line 172 "sm3rbase.cc.st"
                }
#line 174 "sm3rbase.cc.st"
                // From degree 3 on, n is final here, hence the factor 6 for the third derivative.
                // For lower degrees it is set to zero.
                if ((p.deg >= 3L)) {
#line 175 "sm3rbase.cc.st"
                    // For a cubic the loop did not run, so n still equals ad[3] and v_sss =
                    // 6·ad[3].
                    __globalContext.Sm3rbase.Vec_mult(6, (v.v_sss), n, globalContext);
#line 176 "sm3rbase.cc.st"
                    // These three steps fold in ad[2]. n is not updated because it is already
                    // final.
                    __globalContext.Sm3rbase.Vec_madd(dx, d, (p.ad)[2], d, globalContext);
#line 177 "sm3rbase.cc.st"
                    __globalContext.Sm3rbase.Vec_madd(dx, e, d, e, globalContext);
                    __globalContext.Sm3rbase.Vec_madd(dx, m, e, m, globalContext);
                }
                else {
#line 179 "sm3rbase.cc.st"
                    // Multiplying by 0 instead of leaving v_sss untouched gives a zero vector with
                    // n's element count.
                    __globalContext.Sm3rbase.Vec_mult(0, (v.v_sss), n, globalContext);
                }
#line 181 "sm3rbase.cc.st"
                // m is final once the degree-2 coefficient is folded in. It is doubled to give the
                // second derivative, or set to zero below degree 2.
                if ((p.deg >= 2L)) {
#line 182 "sm3rbase.cc.st"
                    // v_ss is taken now because the steps below change only d and e, so m is
                    // already final.
                    __globalContext.Sm3rbase.Vec_mult(2, (v.v_ss), m, globalContext);
#line 183 "sm3rbase.cc.st"
                    // After these two steps, e holds the first derivative; for a cubic it is ad[1]
                    // + 2·ad[2]·dx + 3·ad[3]·dx².
                    __globalContext.Sm3rbase.Vec_madd(dx, d, (p.ad)[1], d, globalContext);
                    __globalContext.Sm3rbase.Vec_madd(dx, e, d, e, globalContext);
                }
                else {
#line 185 "sm3rbase.cc.st"
                    // Below degree 2, the second derivative is a zero vector sized like m.
                    __globalContext.Sm3rbase.Vec_mult(0, (v.v_ss), m, globalContext);
                }
#line 187 "sm3rbase.cc.st"
                // e is the first derivative once ad[1] is in. Folding in ad[0] completes the value
                // d.
                if ((p.deg >= 1L)) {
#line 188 "sm3rbase.cc.st"
                    // v_s takes e before the final step, which changes only d.
                    __globalContext.Sm3rbase.Vec_assign((v.v_s), e, globalContext);
#line 189 "sm3rbase.cc.st"
                    // This last step completes the value. For a cubic it is ad[0] + ad[1]·dx +
                    // ad[2]·dx² + ad[3]·dx³.
                    __globalContext.Sm3rbase.Vec_madd(dx, d, (p.ad)[0], d, globalContext);
                }
                else {
#line 191 "sm3rbase.cc.st"
                    // For degree 0 the derivative is zero, sized like the constant coefficient.
                    __globalContext.Sm3rbase.Vec_mult(0, (v.v_s), e, globalContext);
                }
#line 193 "sm3rbase.cc.st"
                // v.v receives the value. For degree 0 that is ad[0] itself, because d was never
                // updated.
                __globalContext.Sm3rbase.Vec_assign((v.v), d, globalContext);
#line 195 "sm3rbase.cc.st"
                // The flag is never set, so the call returns false, and the results are in v.
                return Vpoly_evalderivs;
            }
        }
        
    }
}
#pragma warning restore 1591
