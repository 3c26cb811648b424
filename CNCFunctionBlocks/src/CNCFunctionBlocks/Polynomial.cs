/*
 * Represents a real polynomial by its coefficient array, lowest power first, so m_coeff[i]
 * multiplies x^i. No member changes a polynomial after construction: the constructors copy their
 * input, and every operator and Derivative return a new Polynomial. Eval uses Horner's scheme, Pow
 * uses repeated squaring, and ToString prints the terms from the highest power down through a
 * reversing enumerator.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class Polynomial
    {
        /// <summary>
        /// Never empty, because the array constructor rejects length 0, so Degree never underflows.
        /// </summary>
        private double[] m_coeff;

        /// <summary>
        /// Copies coeff and keeps trailing zeros, so {1, 0} has degree 1.
        /// </summary>
        public Polynomial(double[] coeff)
        {
            if (coeff.Length == 0)
            {
                throw new ArgumentException("Polynomial with negative degree");
            }
            m_coeff = coeff.Clone() as double[];
        }

        public Polynomial(double c)
        {
            m_coeff = new double[1];
            m_coeff[0] = c;
        }

        /// <summary>
        /// i is the power of x and must not exceed Degree.
        /// </summary>
        public double Co(uint i)
        {
            System.Diagnostics.Trace.Assert(i < m_coeff.Length);
            return m_coeff[i];
        }

        public uint Degree()
        {
            return (uint)(m_coeff.Length - 1);
        }

        /// <summary>
        /// Horner's scheme: for {1, 2, 3} at x = 2, res goes 3, then 3*2+2 = 8, then 8*2+1 = 17,
        /// which matches 1 + 4 + 12.
        /// </summary>
        public double Eval(double x)
        {
            double res = 0;
            for (int i = m_coeff.Length - 1; i >= 0; --i)
            {
                res = res * x + m_coeff[i];
            }
            return res;
        }

        /// <summary>
        /// Coefficient i+1 times i+1 becomes coefficient i, so {1, 2, 3} gives {2, 6}. A constant
        /// returns {0}, since an empty result array would be rejected.
        /// </summary>
        public Polynomial Derivative()
        {
            if (m_coeff.Length == 1) // d(const)/dx = 0
            {
                return new Polynomial(new double[] { 0 });
            }
            double[] res = new double[m_coeff.Length - 1];
            for (int i = 0; i != res.Length; ++i)
            {
                res[i] = m_coeff[i + 1] * (i + 1);
            }
            return new Polynomial(res);
        }

        /// <summary>
        /// Convolution: the product of terms x^i and x^j adds to slot i + j, so {1, 1} * {1, 1}
        /// gives {1, 2, 1}.
        /// </summary>
        public static Polynomial operator *(Polynomial lhs, Polynomial rhs)
        {
            double[] res = new double[lhs.Degree() + rhs.Degree() + 1];
            for (int i = 0; i != res.Length; ++i)
                res[i] = 0;
            for (uint i = 0; i <= lhs.Degree(); ++i)
            {
                for (uint j = 0; j <= rhs.Degree(); ++j)
                {
                    res[i + j] += lhs.Co(i) * rhs.Co(j);
                }
            }
            return new Polynomial(res);
        }

        public static Polynomial operator *(double r, Polynomial rhs)
        {
            double[] res = new double[rhs.Degree() + 1];
            for (uint i = 0; i <= rhs.Degree(); ++i)
            {
                res[i] = rhs.Co(i) * r;
            }
            return new Polynomial(res);
        }

        public static Polynomial operator *(Polynomial lhs, double r)
        {
            return r * lhs;
        }

        public static Polynomial operator /(Polynomial lhs, double r)
        {
            System.Diagnostics.Trace.Assert(r != 0);
            return 1 / r * lhs;
        }

        /// <summary>
        /// Adds the common low coefficients, then copies the longer operand's tail: {1, 2} + {3, 4,
        /// 5} gives {4, 6, 5}. Cancelling top terms stay as zeros, so the degree does not drop.
        /// </summary>
        public static Polynomial operator +(Polynomial lhs, Polynomial rhs)
        {
            uint maxCommon = Math.Min(lhs.Degree(), rhs.Degree());
            double[] res = new double[Math.Max(lhs.Degree(), rhs.Degree()) + 1];
            for (uint i = 0; i <= maxCommon; ++i)
            {
                res[i] = lhs.Co(i) + rhs.Co(i);
            }
            for (uint i = maxCommon + 1; i <= lhs.Degree(); ++i)
            {
                res[i] = lhs.Co(i);
            }
            for (uint i = maxCommon + 1; i <= rhs.Degree(); ++i)
            {
                res[i] = rhs.Co(i);
            }

            return new Polynomial(res);
        }

        public static Polynomial operator -(Polynomial p)
        {
            return -1 * p;
        }

        public static Polynomial operator -(Polynomial lhs, Polynomial rhs)
        {
            return lhs + -rhs;
        }

        public static Polynomial operator +(Polynomial lhs, double r)
        {
            // Only the constant term changes, and the clone leaves lhs untouched.
            double[] newC = lhs.m_coeff.Clone() as double[];
            newC[0] += r;
            return new Polynomial(newC);
        }

        public static Polynomial operator +(double r, Polynomial rhs)
        {
            return rhs + r;
        }

        public static Polynomial operator -(double r, Polynomial rhs)
        {
            // This returns r - rhs.
            return -rhs + r;
        }

        public static Polynomial operator -(Polynomial lhs, double r)
        {
            return lhs + -r;
        }

        /// <summary>
        /// In C#, ^ binds more weakly than + and *, so p ^ 2 + 1 means p ^ 3; put parentheses
        /// around powers.
        /// </summary>
        public static Polynomial operator ^(Polynomial p, int n)
        {
            return Pow(p, n);
        }

        /// <summary>
        /// An even exponent is halved while the base squares; an odd exponent drops by one while
        /// res takes one factor of the base. For n = 5: res = p with exponent 4, base p² with
        /// exponent 2, base p⁴ with exponent 1, then res = p·p⁴. n = 0 gives 1.
        /// </summary>
        public static Polynomial Pow(Polynomial lhs, int n)
        {
            System.Diagnostics.Trace.Assert(n >= 0);

            int exponent = n;
            Polynomial res = new Polynomial(1);
            Polynomial basis = lhs;
            while (exponent != 0)
            {
                if (IsEven(exponent))
                {
                    exponent /= 2;
                    basis *= basis;
                }
                else
                {
                    exponent--;
                    res *= basis;
                }
            }
            return res;
        }

        static bool IsEven(int i)
        {
            return (i & 1) == 0;
        }

        public static Polynomial Id()
        {
            return new Polynomial(new double[] { 0, 1 });
        }

        public override string ToString()
        {
            // Zero terms are skipped except a lone constant. The leading plus and a coefficient of
            // 1 on non-constant terms are omitted, so {-1, 0, 1} prints "x² - 1" and {0, 0} prints
            // "0".
            int deg = m_coeff.Length - 1;
            StringBuilder res = new StringBuilder(10 * (deg + 1));
            bool firstCo = true;
            foreach (double c in Reverse(m_coeff))
            {
                // unterdruecke vorangehende Nullsummanden
                if (c != 0 || deg == 0 && firstCo)
                {
                    char sign = c < 0 ? '-' : '+';
                    // Plus-Zeichen wird unterdrueckt, wenn der Koeff das erste Summandenvorkommnis ist
                    if (sign == '-' || !firstCo)
                    {
                        if (!firstCo)
                            res.Append(' ');// Blank vor dem Vorzeichen, wenn schon ein Summand im Aufbau ist
                        res.Append(sign);
                        if (!firstCo)
                            res.Append(' ');// Blank nach dem Vorzeichen, wenn schon ein Summand im Aufbau ist
                    }
                    double posC = Math.Abs(c);
                    // The round-trip format with the invariant culture always writes '.' as the
                    // decimal separator.
                    string sCo = posC.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo);
                    // lasse 1.0 als Koeffizienten unter (auch bei unterdruecktem 1er)
                    if (sCo != "1" || deg == 0)
                    {
                        res.Append(sCo);
                        if (deg != 0)
                            res.Append(' ');// nach Mult-Zeichen ein Blank setzen
                    }
                    switch (deg)
                    {
                        case 1: res.AppendFormat("x", deg); break;
                        case 2: res.AppendFormat("x²", deg); break;
                        case 3: res.AppendFormat("x³", deg); break;
                        case 0: break;
                        default: res.AppendFormat("x^{0}", deg); break;
                    }
                    firstCo = false;
                }
                --deg;
            }
            return res.ToString();
        }

        private IEnumerable<T> Reverse<T>(T[] ts)
        {
            return new ReverseE<T>(ts);
        }

        /// <summary>
        /// Enumerates the array lazily from last to first without copying it.
        /// </summary>
        class ReverseE<T> : System.Collections.Generic.IEnumerable<T>
        {
            T[] m_ts;

            public ReverseE(T[] ts)
            {
                m_ts = ts;
            }

            public IEnumerator<T> GetEnumerator()
            {
                for (int i = m_ts.Length; i != 0; --i)
                {
                    yield return m_ts[i - 1];
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
