/*
 * Holds data records for 3D path visual elements and a visual element base, along with 2D line
 * geometry and press tracking. Most record classes share one lifecycle: the constructor that takes
 * a context calls arm, arm calls __init to reset each field declared in the class, and
 * __getDeepCopy builds a new instance into which __MOVE copies the source's fields. Anw describes
 * a line or segment by an origin, a direction and a parameter range. Its jld, jlq, jle and jlh
 * methods work together to measure point distances and to intersect lines, and jhv applies that
 * intersection to the four sides of a quadrilateral. Aqt matches mouse events against the hit
 * stored at press time, using a lookup on the shared context, and Bcy keeps the largest count it
 * has seen from another context lookup. The remaining classes are groups of short constants, a
 * parameter object exposed through interface getters and setters, and a frame of three unit axis
 * vectors.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using System.Linq;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Record of one Vector3D and two longs; __init sets jix to a newly constructed Vector3D and
    /// both longs to 0.
    /// </summary>
    public class Anh
    {
        public Vector3D jix;
        public long jiy;
        public long jiz;
        /// <summary>
        /// Runs arm, which only resets the fields through __init. The cast to __GlobalContext
        /// throws InvalidCastException if some other IGlobalContext implementation is passed, and
        /// the same cast recurs in most methods below.
        /// </summary>
        public Anh(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.jix = new Vector3D(GlobalContext);
            this.jiy = (long)0;
            this.jiz = (long)0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            // The new instance is fully initialised by its constructor before __MOVE overwrites
            // each field, so the Vector3D created in __init is thrown away and replaced by the
            // copy.
            Anh __tmp = new Anh(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Anh src = (Anh)obj;
            // jix is deep-copied, so the copy owns its own Vector3D.
            this.jix = (Vector3D)src.jix.__getDeepCopy(GlobalContext);
            this.jiy = src.jiy;
            this.jiz = src.jiz;
        }
        /// <summary>
        /// Both flags are ignored and the result is always false. The call re-runs __init, so
        /// calling arm on a live object discards its current values.
        /// </summary>
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Four named short values, 0 to 3; the class carries only constants, and its instances hold no
    /// state.
    /// </summary>
    public class Ani
    {
        public const short Anj = (short)0;
        public const short Ank = (short)1;
        public const short Anl = (short)2;
        public const short Anm = (short)3;
        public Ani()
        {
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Record holding a reference to an Ang, a long and a short; __init leaves jjh null and gives
    /// jji and jjj fixed starting values.
    /// </summary>
    public class Ann
    {
        public Ang jjh;
        public long jji;
        public short jjj;
        public Ann(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.jjh = null;
            this.jji = (long)4280295679;
            this.jjj = (short)2;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Ann __tmp = new Ann(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Ann src = (Ann)obj;
            // jjh is copied as a reference, so a deep copy and its source share the same Ang
            // object, and a change made through one is visible through the other.
            this.jjh = src.jjh;
            this.jji = src.jji;
            this.jjj = src.jjj;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Holds a single reference to an Anp, which is null after __init.
    /// </summary>
    public class Ano
    {
        public Anp jjl;
        public Ano(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.jjl = null;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Ano __tmp = new Ano(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Ano src = (Ano)obj;
            // Only the reference is copied, not the Anp behind it, so both objects point at the
            // same Anp.
            this.jjl = src.jjl;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Record of six shorts and three flags, all 0 or false after __init.
    /// </summary>
    public class Anp
    {
        public short vf;
        public short vg;
        public short jjm;
        public short jjn;
        public short jjo;
        public short jjp;
        public bool jjq;
        public bool jjr;
        public bool jjs;
        public Anp(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// This parameterless constructor skips arm and __init; __getDeepCopy uses it because
        /// __MOVE then assigns all nine fields anyway.
        /// </summary>
        public Anp()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.vf = (short)0;
            this.vg = (short)0;
            this.jjm = (short)0;
            this.jjn = (short)0;
            this.jjo = (short)0;
            this.jjp = (short)0;
            this.jjq = false;
            this.jjr = false;
            this.jjs = false;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            // If a field is added to Anp, __MOVE must also copy it, because this instance never
            // passes through __init and would otherwise keep the CLR default for that field.
            Anp __tmp = new Anp();
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Anp src = (Anp)obj;
            this.vf = src.vf;
            this.vg = src.vg;
            this.jjm = src.jjm;
            this.jjn = src.jjn;
            this.jjo = src.jjo;
            this.jjp = src.jjp;
            this.jjq = src.jjq;
            this.jjr = src.jjr;
            this.jjs = src.jjs;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Two flags that start true and a long that starts at a fixed value.
    /// </summary>
    public class Anq
    {
        public bool jju;
        public bool jjv;
        public long jjw;
        public Anq(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Lets __getDeepCopy skip __init, since __MOVE sets jju, jjv and jjw straight afterwards.
        /// </summary>
        public Anq()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.jju = true;
            this.jjv = true;
            this.jjw = (long)4288716960;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Anq __tmp = new Anq();
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Anq src = (Anq)obj;
            this.jju = src.jju;
            this.jjv = src.jjv;
            this.jjw = src.jjw;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Two named short values, 0 and 1.
    /// </summary>
    public class Ans
    {
        public const short Ant = (short)0;
        public const short Anu = (short)1;
        public Ans()
        {
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Record whose __init departs from the all-zero pattern: vi starts at 1 and jkc at a fixed
    /// long, while agx starts at 0 and jkb at false.
    /// </summary>
    public class Anv
    {
        public short vi;
        public short agx;
        public bool jkb;
        public long jkc;
        public Anv(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.vi = (short)1;
            this.agx = (short)0;
            this.jkb = false;
            this.jkc = (long)4291875071;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Anv __tmp = new Anv(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Anv src = (Anv)obj;
            this.vi = src.vi;
            this.agx = src.agx;
            this.jkb = src.jkb;
            this.jkc = src.jkc;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// A line in the plane given as origin jfx, direction jla and a parameter range from jlb to jlc
    /// along jla. jld fills all four fields, jlq measures how far a point lies from the part of the
    /// line inside that range, and jlh intersects two such lines.
    /// </summary>
    public class Anw
    {
        public Vector2D jfx;
        public Vector2D jla;
        public double jlb;
        public double jlc;
        public Anw(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.jfx = new Vector2D(GlobalContext);
            this.jla = new Vector2D(GlobalContext);
            this.jlb = (double)0.0;
            this.jlc = (double)0.0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Anw __tmp = new Anw(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Anw src = (Anw)obj;
            // Both points are deep-copied so the copy shares no Vector2D instance with the source.
            this.jfx = (Vector2D)src.jfx.__getDeepCopy(GlobalContext);
            this.jla = (Vector2D)src.jla.__getDeepCopy(GlobalContext);
            this.jlb = src.jlb;
            this.jlc = src.jlc;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        /// <summary>
        /// jls and jlt choose whether each end is bounded. With jls false the lower bound is -1e20,
        /// and with jlt false the upper bound is 1e20, so the range checks in jlq trigger on that
        /// side only beyond those values. For example, jlr=(1,1) and jlo=(4,5) give jla=(3,4)
        /// before rse runs, and jlc=5 when jlt is true. __result is never set, so jld returns
        /// false.
        /// </summary>
        public virtual bool jld(Vector2D jlr, Vector2D jlo, bool jls, bool jlt, IGlobalContext GlobalContext)
        {
            bool __result = false;
            // jfx is a deep copy, so later changes to the caller's jlr do not move this line. jla
            // keeps its existing Vector2D instance and only has its X and Y overwritten.
            this.jfx = (Vector2D)jlr.__getDeepCopy(GlobalContext);
            this.jla.X = (double)((double)((double)jlo.X - (double)jlr.X));
            this.jla.Y = (double)((double)((double)jlo.Y - (double)jlr.Y));
            this.jlb = (double)(((bool)jls) ? ((double)0.0) : ((double)-1.0E20));
            // This must run before rse on the next line, because it needs the un-normalised length
            // to be the segment length.
            this.jlc = (double)(((bool)jlt) ? ((double)this.jla.Length(GlobalContext)) : ((double)1.0E+20));
            this.jla.rse(GlobalContext);
            return __result;
        }
        /// <summary>
        /// True when the point lies closer than jlu to the bounded line. Because jlq returns 0
        /// whenever jla is not within 1e-6 of unit length, jle is then true for any positive jlu.
        /// </summary>
        public virtual bool jle(Vector2D jgi, double jlu, IGlobalContext GlobalContext)
        {
            bool __result = false;
            __result = ((double)this.jlq(jgi, GlobalContext) < (double)((double)jlu));
            return __result;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Finds where jlv crosses this line and writes that point into jgi. It returns true only
        /// when the point is within 1e-10 of both bounded lines; when it returns false, jgi is left
        /// untouched. xTau is the parameter along jlv at which jlv meets the unbounded extension of
        /// this line.
        /// </summary>
        public virtual bool jlh(Anw jlv, Vector2D jgi, IGlobalContext GlobalContext)
        {
            bool __result = false;
            double xTau = (double)0.0;
            double xDenom = (double)0.0;
            Vector2D pN = new Vector2D(GlobalContext);
            xTau = (double)0.0;
            // Takes the slope of this line against its larger direction component, which keeps the
            // division jla.Y/jla.X (or jla.X/jla.Y in the other branch) away from a zero
            // denominator. Substituting jlv.jfx + t*jlv.jla into this line's equation gives t =
            // xTau/xDenom.
            if ((double)System.Math.Abs((double)this.jla.X) > (double)System.Math.Abs((double)this.jla.Y))
            {
                // Example: this line runs from (0,0) along (1,0), and jlv runs from (2,-1) along
                // (0,1). The slope is 0, xDenom = -1 and the numerator is -1, so xTau = 1, which
                // is the step along jlv that reaches y = 0.
                xDenom = (double)((double)((double)((double)this.jla.Y/this.jla.X)*jlv.jla.X) - (double)jlv.jla.Y);
                // A denominator this small means the directions are parallel or nearly so. The
                // method then reports no intersection instead of dividing, even when the two lines
                // overlap and are collinear.
                if ((double)System.Math.Abs(xDenom) < (double)1.0E-09)
                {
                    return __result;
                }
                xTau = (double)((double)((double)jlv.jfx.Y - (double)this.jfx.Y) - (double)((double)((double)this.jla.Y/this.jla.X)*((double)jlv.jfx.X - (double)this.jfx.X)));
                xTau = (double)xTau/xDenom;
            }
            else
            {
                // Reached when |jla.X| <= |jla.Y|. If jla.Y is also zero, the direction is the
                // zero vector, no line is defined, and the method returns false.
                if ((double)((double)this.jla.Y) != (double)((double)0.0))
                {
                    xDenom = (double)((double)((double)((double)this.jla.X/this.jla.Y)*jlv.jla.Y) - (double)jlv.jla.X);
                    if ((double)System.Math.Abs(xDenom) < (double)1.0E-09)
                    {
                        return __result;
                    }
                    // Mirrors the branch above with the roles of X and Y swapped, using
                    // jla.X/jla.Y as the slope.
                    xTau = (double)((double)((double)jlv.jfx.X - (double)this.jfx.X) - (double)((double)((double)this.jla.X/this.jla.Y)*((double)jlv.jfx.Y - (double)this.jfx.Y)));
                    xTau = (double)xTau/xDenom;
                }
                else
                {
                    return __result;
                }
            }
            // Working on a copy of jlv's origin keeps the next call from changing jlv itself.
            pN = (Vector2D)jlv.jfx.__getDeepCopy(GlobalContext);
            pN.AddScaled(jlv.jla, xTau, GlobalContext);
            // Both bounded lines are checked with jle instead of xTau alone, so a crossing outside
            // either range is rejected. The non-short-circuit & evaluates both jle calls every
            // time.
            if ((bool)((bool)this.jle(pN, (double)1.0E-10, GlobalContext)) & (bool)((bool)jlv.jle(pN, (double)1.0E-10, GlobalContext)))
            {
                jgi.X = (double)pN.X;
                jgi.Y = (double)pN.Y;
                __result = true;
            }
            return __result;
        }
        /// <summary>
        /// Tests this line against the four sides of the quadrilateral whose corners are
        /// og.Items[0] to og.Items[3], in the order 1-0, 1-2, 2-3, 0-3. It returns at the first
        /// side it crosses, so jgi receives that side's crossing, which is not necessarily the
        /// nearest one. og.Items must hold at least four entries.
        /// </summary>
        public virtual bool jhv(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots og, Vector2D jgi, IGlobalContext GlobalContext)
        {
            bool __result = false;
            double xTau = (double)0.0;
            Vector2D vA = new Vector2D(GlobalContext);
            Vector2D vB = new Vector2D(GlobalContext);
            Vector2D vC = new Vector2D(GlobalContext);
            Vector2D vD = new Vector2D(GlobalContext);
            // One Anw is reused for all four sides. Each jld call overwrites its origin, direction
            // and both bounds, so no value from the previous side carries over.
            Anw pLineAB = new Anw(GlobalContext);
            vB.X = (double)og.Items[0].X;
            vB.Y = (double)og.Items[0].Y;
            vA.X = (double)og.Items[1].X;
            vA.Y = (double)og.Items[1].Y;
            vD.X = (double)og.Items[2].X;
            vD.Y = (double)og.Items[2].Y;
            vC.X = (double)og.Items[3].X;
            vC.Y = (double)og.Items[3].Y;
            // Both bounds are on, so each side is treated as a segment from its first corner to
            // its second.
            pLineAB.jld(vA, vB, true, true, GlobalContext);
            if (this.jlh(pLineAB, jgi, GlobalContext))
            {
                __result = true;
                return __result;
            }
            pLineAB.jld(vA, vD, true, true, GlobalContext);
            if (this.jlh(pLineAB, jgi, GlobalContext))
            {
                __result = true;
                return __result;
            }
            pLineAB.jld(vD, vC, true, true, GlobalContext);
            if (this.jlh(pLineAB, jgi, GlobalContext))
            {
                __result = true;
                return __result;
            }
            pLineAB.jld(vB, vC, true, true, GlobalContext);
            if (this.jlh(pLineAB, jgi, GlobalContext))
            {
                __result = true;
                return __result;
            }
            return __result;
        }
        /// <summary>
        /// Returns the distance from jgi to the part of this line whose parameter lies between jlb
        /// and jlc; when the foot of the perpendicular falls outside that range, it measures to the
        /// nearer end instead. It returns 0 when jla is not unit length to within 1e-6, so jla must
        /// be unit length before any distance is measured.
        /// </summary>
        public virtual double jlq(Vector2D jgi, IGlobalContext GlobalContext)
        {
            double __result = (double)0.0;
            Vector2D NormalVector = new Vector2D(GlobalContext);
            Vector2D PointOnLine = new Vector2D(GlobalContext);
            Vector2D NearestPointOnLine = new Vector2D(GlobalContext);
            double rDistance = (double)0.0;
            double rFootPoi = (double)0.0;
            double rNearestLineDim = (double)0.0;
            if ((double)System.Math.Abs((double)(1.0 - (double)this.jla.Length(GlobalContext))) > (double)((double)1.0E-06))
            {
                return __result;
            }
            // (-jla.Y, jla.X) is jla turned a quarter turn counter-clockwise, which is a unit
            // normal when jla has unit length.
            NormalVector.X = (double)((double)0.0 - (double)this.jla.Y);
            NormalVector.Y = (double)this.jla.X;
            rDistance = (double)NormalVector.rtu(this.jfx, GlobalContext);
            // rFootPoi compares jgi with jfx through the normal; its absolute value is the result
            // when the foot lies inside the range.
            rFootPoi = (double)((double)rDistance - (double)NormalVector.rtu(jgi, GlobalContext));
            PointOnLine = (Vector2D)NormalVector.__getDeepCopy(GlobalContext);
            PointOnLine.rsh(rFootPoi, GlobalContext);
            PointOnLine.rsf(jgi, GlobalContext);
            rNearestLineDim = (double)0.0;
            // Divides by the larger component of jla. For a unit vector that component is at least
            // 1/√2, about 0.707, so the division never uses a value near zero.
            if ((double)System.Math.Abs((double)this.jla.X) >= (double)System.Math.Abs((double)this.jla.Y))
            {
                rNearestLineDim = (double)((double)((double)PointOnLine.X - (double)this.jfx.X)/this.jla.X);
            }
            else
            {
                rNearestLineDim = (double)((double)((double)PointOnLine.Y - (double)this.jfx.Y)/this.jla.Y);
            }
            // Example with jlb = 0 and jlc = 4: a foot at parameter -2 is measured from jfx, a
            // foot at 6 from the end point at parameter jlc, and a foot at 2 uses the
            // perpendicular distance |rFootPoi|.
            if ((double)rNearestLineDim < (double)this.jlb)
            {
                __result = (double)this.jfx.rtv(jgi, GlobalContext);
            }
            else
            {
                if ((double)rNearestLineDim > (double)this.jlc)
                {
                    // Copies jla so that building the end point does not alter the line's own
                    // direction.
                    NearestPointOnLine = (Vector2D)this.jla.__getDeepCopy(GlobalContext);
                    NearestPointOnLine.rsh(this.jlc, GlobalContext);
                    NearestPointOnLine.rsf(this.jfx, GlobalContext);
                    __result = (double)NearestPointOnLine.rtv(jgi, GlobalContext);
                }
                else
                {
                    __result = (double)System.Math.Abs(rFootPoi);
                }
            }
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath
{
    /// <summary>
    /// Holds three Vector3D fields, set in the constructor to the unit axes (1,0,0), (0,1,0) and
    /// (0,0,1). Unlike the other records it has no arm, __init or deep copy, and __Init only
    /// performs the context cast.
    /// </summary>
    public class Anx
    {
        public Vector3D jmu;
        public Vector3D jmv;
        public Vector3D jmw;
        public Anx(IGlobalContext GlobalContext)
        {
            this.jmu = new Vector3D(GlobalContext);
            this.jmu.X = (double)1.0;
            this.jmu.Y = (double)0.0;
            this.jmu.Z = (double)0.0;
            this.jmv = new Vector3D(GlobalContext);
            this.jmv.X = (double)0.0;
            this.jmv.Y = (double)1.0;
            this.jmv.Z = (double)0.0;
            this.jmw = new Vector3D(GlobalContext);
            this.jmw.X = (double)0.0;
            this.jmw.Y = (double)0.0;
            this.jmw.Z = (double)1.0;
        }
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Remembers, from a mouse-down, whether the context lookup cqd found a hit (kdd) and at which
    /// index (kde), while kdg marks a press in progress. kdj and kdk compare later events against
    /// that stored state.
    /// </summary>
    public class Aqt
    {
        public bool kdd;
        public int kde;
        public bool kdf;
        public bool kdg;
        public Aqt(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.kdd = false;
            this.kde = 0;
            this.kdf = false;
            this.kdg = false;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Aqt __tmp = new Aqt(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Aqt src = (Aqt)obj;
            this.kdd = src.kdd;
            this.kde = src.kde;
            this.kdf = src.kdf;
            this.kdg = src.kdg;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        /// <summary>
        /// Compares the current lookup result from cqd against the state stored at the press event.
        /// When bls.Source equals Fd.akg and kdl is set, it records the flag and index and marks kdg.
        /// For any other event, it succeeds only when the flag matches the stored one and, if that
        /// flag is set, the index matches too.
        /// </summary>
        public virtual bool kdj(bool kdl, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            bool __result = false;
            bool xValue = false;
            int diValue = (int)0;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vars = bls;
            IntWrapper diIndex = new IntWrapper((int)0);
            BoolWrapper boundsViolation = new BoolWrapper(false);
            // cqd is a lookup on the shared context's Visuelembase part; it returns the hit flag
            // and reports the index through diIndex, which is read after the call.
            bool __cnt = __context.Visuelembase.cqd(vars, diIndex, boundsViolation, GlobalContext);
            diValue = (int)diIndex.value;
            xValue = __cnt;
            // A MouseDown with kdl false stores nothing and returns false, leaving any earlier
            // stored press in place.
            if (((int)bls.Source) == __context.Cmpvisuhandler.EventKind.MouseDown)
            {
                if (((bool)kdl))
                {
                    this.kdd = __cnt;
                    // The index passes through a ushort cast, which keeps only its low 16 bits:
                    // 70000 becomes 4464 and -1 becomes 65535. The later comparison uses the raw
                    // diValue, so only indices from 0 to 65535 can match a stored press.
                    this.kde = (int)((int)(((ushort)diValue)));
                    this.kdg = true;
                    __result = true;
                }
            }
            else
            {
                if (((bool)((bool)this.kdd == (bool)xValue)))
                {
                    // With no hit stored (kdd false), any event that also finds no hit matches
                    // regardless of index; with a hit stored, the event must also report the same
                    // index.
                    if ((bool)((bool)((bool)!((bool)this.kdd)) | (bool)((((int)diValue) == this.kde))))
                    {
                        __result = true;
                    }
                }
            }
            return __result;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Runs kdj and returns its result. On a match, kdk ends the press by clearing kdg on a
        /// MouseUp, or on any event when kdl is false and kdf is set. A MouseUp over a different
        /// target makes kdj fail, so kdg stays true. Nothing in this class sets kdf except __init
        /// and __MOVE.
        /// </summary>
        public virtual bool kdk(bool kdl, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent bls, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            bool __result = false;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent vars = bls;
            // kdl is passed on unchanged, so a MouseDown with kdl false fails here as well and kdg
            // is left as it was.
            bool xOK = this.kdj(kdl, vars, GlobalContext);
            if (((bool)xOK))
            {
                if ((bool)((bool)((bool)!((bool)kdl)) & (bool)((bool)this.kdf)) | (bool)((((int)bls.Source) == __context.Cmpvisuhandler.EventKind.MouseUp)))
                {
                    this.kdg = false;
                }
                __result = true;
            }
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Holds one long, vy, which is reset to 0; the value methods below return fixed results
    /// without reading vy.
    /// </summary>
    public class Bat
    {
        public long vy;
        public Bat(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.vy = (long)0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Bat __tmp = new Bat(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Bat src = (Bat)obj;
            this.vy = src.vy;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        public virtual void SetValue(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString enp, IGlobalContext GlobalContext)
        {
            enp = enp.__getDeepCopy();
        }
        public virtual long cs(IGlobalContext GlobalContext)
        {
            long __result = (long)0;
            int __cnt;
            return __result;
        }
        public virtual global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValue(IGlobalContext GlobalContext)
        {
            // Each call builds a new __IecString with the argument 255, so every caller gets a
            // separate instance and no stored value.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __result = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            return __result;
        }
        public virtual bool alv(IVisualElementIEC alw, IGlobalContext GlobalContext)
        {
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Parameter record behind IVisuStructTwoDimensionalArrayElementCallParam. nla to nlg are
    /// exposed through getters only; nli, nlj, nll and nlm through setters only; and nlh, euk and
    /// nlk through both. Through the interface, the first group can therefore only be read and the
    /// second only written.
    /// </summary>
    public class Bcc : global::PELTELOR.ElreVia.VisuInterfaceExtensions.IVisuStructTwoDimensionalArrayElementCallParam
    {
        public short nla;
        public global::PELTELOR.ElreVia.VisuInterfaceExtensions.IVisuFbAnalyzeTwoDimensionalArray nlb;
        public bool nlc;
        public int nld;
        public int nle;
        public int nlf;
        public int nlg;
        public short nlh;
        public bool nli;
        public string nlj;
        public float euk;
        public Object nlk;
        public bool nll;
        public int nlm;
        public Bcc(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.nla = (short)0;
            this.nlb = null;
            this.nlc = false;
            this.nld = (int)0;
            this.nle = (int)0;
            this.nlf = (int)0;
            this.nlg = (int)0;
            this.nlh = (short)0;
            this.nli = false;
            this.nlj = (string)"";
            this.euk = (float)0.0;
            this.nlk = null;
            this.nll = false;
            this.nlm = (int)0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Bcc __tmp = new Bcc(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Bcc src = (Bcc)obj;
            this.nla = src.nla;
            // nlb and nlk are copied as references, so the copy shares the analyzer and the value
            // object with its source. nlj needs no copy because .NET strings are immutable.
            this.nlb = src.nlb;
            this.nlc = src.nlc;
            this.nld = src.nld;
            this.nle = src.nle;
            this.nlf = src.nlf;
            this.nlg = src.nlg;
            this.nlh = src.nlh;
            this.nli = src.nli;
            this.nlj = src.nlj;
            this.euk = (float)src.euk;
            this.nlk = src.nlk;
            this.nll = src.nll;
            this.nlm = src.nlm;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        public short Get_m_icalltype()
        {
            return this.nla;
        }
        public global::PELTELOR.ElreVia.VisuInterfaceExtensions.IVisuFbAnalyzeTwoDimensionalArray Get_m_pvisufbanalyzetwodimensionalarray()
        {
            return this.nlb;
        }
        public bool Get_m_xenablemonitoring()
        {
            return this.nlc;
        }
        public int Get_m_diyindexfrom()
        {
            return this.nld;
        }
        public int Get_m_diyindexto()
        {
            return this.nle;
        }
        public int Get_m_diindexx()
        {
            return this.nlf;
        }
        public int Get_m_diindexy()
        {
            return this.nlg;
        }
        /// <summary>
        /// The value is stored as given, with no range check.
        /// </summary>
        public void Set_m_itype(short m_itype)
        {
            this.nlh = (short)m_itype;
        }
        public short Get_m_itype()
        {
            return this.nlh;
        }
        public void Set_m_xindexoutofbounds(bool m_xindexoutofbounds)
        {
            this.nli = (bool)m_xindexoutofbounds;
        }
        public void Set_m_svalue(String m_svalue)
        {
            this.nlj = (String)m_svalue;
        }
        public void Set_m_rvalue(System.Single m_rvalue)
        {
            this.euk = (System.Single)m_rvalue;
        }
        public System.Single Get_m_rvalue()
        {
            return this.euk;
        }
        /// <summary>
        /// Stores the reference as passed without cloning it, so later changes to that object show
        /// through Get_m_pbyvalue.
        /// </summary>
        public void Set_m_pbyvalue(Object m_pbyvalue)
        {
            this.nlk = (Object)m_pbyvalue;
        }
        public Object Get_m_pbyvalue()
        {
            return this.nlk;
        }
        public void Set_m_xtypemismatch(bool m_xtypemismatch)
        {
            this.nll = (bool)m_xtypemismatch;
        }
        public void Set_m_dichecksum(int m_dichecksum)
        {
            this.nlm = (int)m_dichecksum;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Eleven named short values, consecutive from 0 to 10 with no gaps.
    /// </summary>
    public class Bcd
    {
        public const short bhh = (short)0;
        public const short Initialize = (short)1;
        public const short Bce = (short)2;
        public const short Bcf = (short)3;
        public const short Bcg = (short)4;
        public const short Bch = (short)5;
        public const short Bci = (short)6;
        public const short Bcj = (short)7;
        public const short Bck = (short)8;
        public const short Bcl = (short)9;
        public const short Bcm = (short)10;
        public Bcd()
        {
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Four named short values, 0 to 3.
    /// </summary>
    public class Bco
    {
        public const short Bcp = (short)0;
        public const short Bcq = (short)1;
        public const short Bcr = (short)2;
        public const short Bcs = (short)3;
        public Bco()
        {
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// A pair of ints, both 0 after __init. As with Anp and Anq, the parameterless constructor
    /// serves __getDeepCopy, where __MOVE sets both fields.
    /// </summary>
    public class Bct
    {
        public int nmw;
        public int nmx;
        public Bct(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public Bct()
        {
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.nmw = (int)0;
            this.nmx = (int)0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Bct __tmp = new Bct();
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            Bct src = (Bct)obj;
            this.nmw = src.nmw;
            this.nmx = src.nmx;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
    }
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Extends Pn and keeps in nth the largest count that fk has seen.
    /// </summary>
    public class Bcy : Pn
    {
        public int nth;
        public Bcy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.arm(false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            this.nth = (int)0;
        }
        public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            Bcy __tmp = new Bcy(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
        {
            // Copies only nth; nothing inherited from Pn is copied by this method.
            Bcy src = (Bcy)obj;
            this.nth = src.nth;
        }
        public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool __result = false;
            return __result;
        }
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Asks the context lookup fex for a count from cxe and Count, and raises nth to that count
        /// when it is larger; nth never decreases except through __init. Example: with nth at 3, a
        /// count of 5 sets nth to 5, and a later count of 2 leaves it at 5.
        /// </summary>
        public virtual void fk(IVisualisationIEC[] cxe, short Count, IGlobalContext GlobalContext)
        {
            __GlobalContext __context = ((__GlobalContext)GlobalContext);
            int iCount = (int)0;
            iCount = (int)__context.Visuelembase.fex(cxe, Count, GlobalContext);
            if (((int)iCount > this.nth))
            {
                this.nth = iCount;
            }
        }
    }
}
