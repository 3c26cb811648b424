/*
 * Computes an integer bounding rectangle for a polyline drawn with a line width, and defines small
 * helper records used alongside it. Ehv walks every vertex through ejy, which widens the running
 * min/max fields ehw, ehx, ehy, ehz by the bare vertex, an end-cap pair (ekf), a pair of offset
 * points (ejp) or a miter tip, choosing per vertex from eia, eib, eic, eid and the corner value;
 * Ehu supplies the vertices from an ArrayElement. Eil is a 2D vector that caches its length and
 * unit components. Enh hands out and frees five boolean slots, and Enm stores a message and later
 * forwards it to a client's chart routine. Every type here builds itself through constructor, arm,
 * __init and copies through __getDeepCopy, __MOVE.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.VisuGenerated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Bounds calculator whose vertex source is the virtual pair ejt/dkh; the base has no vertices,
	/// and subclasses such as Ehu override both.
	/// </summary>
	public class Ehv
	{
		/// <summary>
		/// ehw, ehx, ehy, ehz hold the running minimum X, minimum Y, maximum X and maximum Y; eka
		/// seeds all four from vertex 0, and every later step only widens them through
		/// Math.Min/Math.Max.
		/// </summary>
		public float ehw;
		public float ehx;
		public float ehy;
		public float ehz;
		/// <summary>
		/// Copied from eka's ekp; eia == 1 (the value of Elo.Elp), or a line of exactly 2 vertices,
		/// makes ejy treat vertex 0 and the last vertex as end caps.
		/// </summary>
		public short eia;
		/// <summary>
		/// Line width from ekq: half of it is the offset used in ekf and ejp, and the values 0 or 1
		/// make ejy add only the bare vertex.
		/// </summary>
		public short eib;
		/// <summary>
		/// From ekr; ejy compares eic * sin(angle / 2) against 1 to choose between a miter tip and
		/// the ejp pair.
		/// </summary>
		public float eic;
		/// <summary>
		/// From eks; when true, ejy adds only the bare vertex whatever the width.
		/// </summary>
		public bool eid;
		/// <summary>
		/// arm is virtual, so when a subclass is constructed this call already runs the subclass's
		/// __init.
		/// </summary>
		public Ehv(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.ehw = (Single)0.0F;
			this.ehx = (Single)0.0F;
			this.ehy = (Single)0.0F;
			this.ehz = (Single)0.0F;
			this.eia = (Int16)0;
			this.eib = (Int16)0;
			this.eic = (Single)0.0F;
			this.eid = (Boolean)false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Ehv __copy = new Ehv(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ehv __copy=(Ehv)obj;
			this.ehw = (Single)__copy.ehw;
			this.ehx = (Single)__copy.ehx;
			this.ehy = (Single)__copy.ehy;
			this.ehz = (Single)__copy.ehz;
			this.eia = (Int16)__copy.eia;
			this.eib = (Int16)__copy.eib;
			this.eic = (Single)__copy.eic;
			this.eid = (Boolean)__copy.eid;
		}
		/// <summary>
		/// Resets every field through __init and always returns false; the two flags are not read.
		/// </summary>
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
		/// <summary>
		/// Returns a copy of the next vertex after ekg, walking forward with wraparound, whose
		/// position differs from vertex ekg; skipping duplicates keeps the edge vector from being
		/// zero. If every vertex equals vertex ekg, the walk comes back to ekg and that vertex is
		/// returned. Example: 4 vertices, ekg = 3 and vertex 0 equal to vertex 3 gives tries at 0,
		/// then 1.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D eii(Int16 ekg, IGlobalContext GlobalContext)
		{
			Point2D result=new Point2D(GlobalContext);
			Int16 index=(Int16)0;
			Point2D current=new Point2D(GlobalContext);
			Point2D candidate=new Point2D(GlobalContext);
			current = this.dkh((Int16)ekg, GlobalContext);
			// Modulo ejt wraps the last index to 0; for 4 vertices, (3 + 1) % 4 = 0.
			index = (Int16)((Int16)((Int16)((Int16)ekg + (Int16)1) % (Int16)this.ejt(GlobalContext)));
			candidate = this.dkh((Int16)index, GlobalContext);
			// & is the non-short-circuit bool AND, so all three tests run on each pass; the loop
			// stops at the first vertex differing in X or Y, or once the walk is back at ekg.
			while ((candidate.X == current.X) & (candidate.Y == current.Y) & !(index == ekg))
			{
				index = (Int16)((Int16)((Int16)((Int16)index + (Int16)1) % (Int16)this.ejt(GlobalContext)));
				candidate = this.dkh((Int16)index, GlobalContext);
			}
			result = (Point2D)candidate.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Widens the bounds by two points around vertex ekg, each offset along the corner's
		/// outward bisector plus or minus a normal; ejy calls this when eic * sin(angle / 2) &lt;
		/// 1. toPrevious and toNext both point from a neighbour to the vertex, so the sum of their
		/// unit vectors points away from the inside of the corner.
		/// </summary>
		public virtual void ejp(Int16 ekg, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Point2D point=new Point2D(GlobalContext);
			Point2D previous=new Point2D(GlobalContext);
			Point2D next=new Point2D(GlobalContext);
			Eil toPrevious=new Eil(GlobalContext);
			Eil toNext=new Eil(GlobalContext);
			Single angle=(Single)0.0F;
			Eil outer=new Eil(GlobalContext);
			Eil inner=new Eil(GlobalContext);
			Eil normal=new Eil(GlobalContext);
			Single bisectorLength=(Single)0.0F;
			Single normalLength=(Single)0.0F;
			Point2D outerPoint=new Point2D(GlobalContext);
			Point2D innerPoint=new Point2D(GlobalContext);
			point = this.dkh((Int16)ekg, GlobalContext);
			previous = this.ejs((Int16)ekg, GlobalContext);
			next = this.eii((Int16)ekg, GlobalContext);
			toPrevious.eiv((Single)((Single)((Single)point.X - (Single)previous.X)), (Single)((Single)((Single)point.Y - (Single)previous.Y)), GlobalContext);
			toNext.eiv((Single)((Single)((Single)point.X - (Single)next.X)), (Single)((Single)((Single)point.Y - (Single)next.Y)), GlobalContext);
			{
				Eil tl_arr0_5=toPrevious;
				Eil tl_arr1_5=toNext;
				// The float from ekh on the two edge vectors is what this method and ejy use as
				// angle in the half-angle sine and cosine.
				float tl_arr2_5=gctx.Visuelembase.ekh(tl_arr0_5, tl_arr1_5, GlobalContext);
				angle = (Single)tl_arr2_5;
			}
			// Example: eib = 10 and angle = π/2 give 5 * sin(π/4) ≈ 3.54; the cosine formula for
			// normalLength gives the same 3.54 at that angle.
			bisectorLength = (Single)((Single)((Single)((Single)this.eib / (Single)2.0F) * (Single)System.Math.Sin((double) (Single)((Single)angle / (Single)2.0F))));
			// Sums the cached unit components (eja is eio, eiz is eip), not the raw ones, so both
			// edges weigh the same whatever their length; units (1, 0) and (0, 1) sum to (1, 1),
			// length ≈ 1.414.
			outer.eiv((Single)((Single)((Single)toPrevious.eja(GlobalContext) + (Single)toNext.eja(GlobalContext))), (Single)((Single)((Single)toPrevious.eiz(GlobalContext) + (Single)toNext.eiz(GlobalContext))), GlobalContext);
			// Scaling by bisectorLength / length sets the length to bisectorLength: continuing the
			// example, 3.54 / 1.414 ≈ 2.5 turns (1, 1) into (2.5, 2.5). eiu leaves eio and eip
			// unchanged.
			if (!((Boolean)(((Single)bisectorLength == (Single)outer.eiw(GlobalContext)))))
			{
				outer.eiu((Single)((Single)((Single)bisectorLength / (Single)outer.eiw(GlobalContext))), GlobalContext);
			}
			// inner is copied before the normal is added to outer, so both start from the same
			// scaled bisector.
			inner = (Eil)outer.__getDeepCopy(GlobalContext);
			normalLength = (Single)((Single)((Single)((Single)this.eib / (Single)2.0F) * (Single)System.Math.Cos((double) (Single)((Single)angle / (Single)2.0F))));
			{
				Eil tl_arr0_12=outer;
				// normal is the ekn result for the scaled bisector, then multiplied by
				// normalLength through eiu.
				Eil tl_arr1_12=gctx.Visuelembase.ekn(tl_arr0_12, GlobalContext);
				normal=tl_arr1_12;
			}
			normal.eiu((Single)normalLength, GlobalContext);
			{
				Eil tl_arr0_14=normal;
				// ejb and ejc rebuild the vector through eiv, so its length and unit components
				// are fresh; outer becomes bisector + normal and inner bisector − normal.
				outer.ejb(tl_arr0_14, GlobalContext);
			}
			{
				Eil tl_arr0_15=normal;
				inner.ejc(tl_arr0_15, GlobalContext);
			}
			{
				Point2D tl_arr0_17=point;
				Eil tl_arr1_17=outer;
				// eko combines the vertex with each offset vector to give the two candidate
				// points.
				Point2D tl_arr2_18=gctx.Visuelembase.eko(tl_arr0_17, tl_arr1_17, GlobalContext);
				outerPoint =tl_arr2_18;
			}
			{
				Point2D tl_arr0_19=point;
				Eil tl_arr1_19=inner;
				Point2D tl_arr2_20=gctx.Visuelembase.eko(tl_arr0_19, tl_arr1_19, GlobalContext);
				innerPoint =tl_arr2_20;
			}
			// Both candidates are folded into the running bounds with Min/Max; nothing is
			// replaced.
			this.ehw = (Single)((Single)System.Math.Min((Single)this.ehw, (Single)((Single)System.Math.Min((Single)outerPoint.X, (Single)innerPoint.X))));
			this.ehx = (Single)((Single)System.Math.Min((Single)this.ehx, (Single)((Single)System.Math.Min((Single)outerPoint.Y, (Single)innerPoint.Y))));
			this.ehy = (Single)((Single)System.Math.Max((Single)this.ehy, (Single)((Single)System.Math.Max((Single)outerPoint.X, (Single)innerPoint.X))));
			this.ehz = (Single)((Single)System.Math.Max((Single)this.ehz, (Single)((Single)System.Math.Max((Single)outerPoint.Y, (Single)innerPoint.Y))));
		}
		/// <summary>
		/// Backward counterpart of eii: returns a copy of the nearest earlier vertex, with
		/// wraparound, whose position differs from vertex ekg, or vertex ekg itself if none does.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D ejs(Int16 ekg, IGlobalContext GlobalContext)
		{
			Point2D result=new Point2D(GlobalContext);
			Int16 index=(Int16)0;
			Point2D current=new Point2D(GlobalContext);
			Point2D candidate=new Point2D(GlobalContext);
			current = this.dkh((Int16)ekg, GlobalContext);
			// Adding the count before subtracting 1 keeps the value non-negative for %; with 5
			// vertices and ekg = 0 this gives (0 + 5 − 1) % 5 = 4.
			index = (Int16)((Int16)((Int16)((Int16)ekg + (Int16)this.ejt(GlobalContext)) - (Int16)1) % (Int16)this.ejt(GlobalContext));
			candidate = this.dkh((Int16)index, GlobalContext);
			while ((candidate.X == current.X) & (candidate.Y == current.Y) & !(index == ekg))
			{
				index = (Int16)((Int16)((Int16)((Int16)index + (Int16)this.ejt(GlobalContext)) - (Int16)1) % (Int16)this.ejt(GlobalContext));
				candidate = this.dkh((Int16)index, GlobalContext);
			}
			result = (Point2D)candidate.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Vertex count; the base returns 0, so eka's loop makes no vertex steps for a plain Ehv.
		/// Ehu returns ekt.Index.
		/// </summary>
		public virtual short ejt(IGlobalContext GlobalContext)
		{
			Int16 result=(Int16)0;
			Int16 count=(Int16)0;
			count = (Int16)0;
			result = (Int16)count;
			return (Int16)result;
		}
		/// <summary>
		/// Widens the bounds for one vertex, testing cases in this order: end cap, bare vertex,
		/// nearly straight corner, then ejp pair or miter tip.
		/// </summary>
		public virtual void ejy(Int16 ekg, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Point2D point=new Point2D(GlobalContext);
			Point2D previous=new Point2D(GlobalContext);
			Point2D next=new Point2D(GlobalContext);
			Eil toPrevious=new Eil(GlobalContext);
			Eil toNext=new Eil(GlobalContext);
			Single angle=(Single)0.0F;
			Eil bisector=new Eil(GlobalContext);
			Single miterLength=(Single)0.0F;
			Point2D miterPoint=new Point2D(GlobalContext);
			Single pi=(Single)3.141592F;
			point = this.dkh((Int16)ekg, GlobalContext);
			// End caps apply only to vertex 0 and the last vertex, and only when eia is 1 or there
			// are exactly 2 vertices; otherwise those vertices are treated as corners whose
			// neighbours come from the wraparound in ejs and eii.
			if ((Boolean)((this.eia == (Int16)1) | (this.ejt(GlobalContext) == (Int16)2)) & (Boolean)((ekg == (Int16)0) | (ekg == (Int16)((Int16)this.ejt(GlobalContext) - (Int16)1))))
			{
				this.ekf((Int16)ekg, GlobalContext);
			}
			else
			{
				// With width 0 or 1, or eid set, no offset is applied and the vertex alone is
				// added.
				if ((Boolean)(((Boolean)((this.eib == (Int16)0) | (Boolean)(this.eib == (Int16)1) | (Boolean)this.eid))))
				{
					this.ehw = (Single)((Single)System.Math.Min((Single)this.ehw, (Single)point.X));
					this.ehx = (Single)((Single)System.Math.Min((Single)this.ehx, (Single)point.Y));
					this.ehy = (Single)((Single)System.Math.Max((Single)this.ehy, (Single)point.X));
					this.ehz = (Single)((Single)System.Math.Max((Single)this.ehz, (Single)point.Y));
				}
				else
				{
					previous = this.ejs((Int16)ekg, GlobalContext);
					next = this.eii((Int16)ekg, GlobalContext);
					toPrevious.eiv((Single)((Single)((Single)point.X - (Single)previous.X)), (Single)((Single)((Single)point.Y - (Single)previous.Y)), GlobalContext);
					toNext.eiv((Single)((Single)((Single)point.X - (Single)next.X)), (Single)((Single)((Single)point.Y - (Single)next.Y)), GlobalContext);
					{
						Eil tl_arr0_9=toPrevious;
						Eil tl_arr1_9=toNext;
						float tl_arr2_9=gctx.Visuelembase.ekh(tl_arr0_9, tl_arr1_9, GlobalContext);
						angle = (Single)tl_arr2_9;
					}
					// When pi − angle is under 0.0001 this branch is empty, so the vertex adds
					// nothing in this call; the box then relies on other vertices and the seed
					// from eka.
					if ((Boolean)(((Single)((Single)pi - (Single)angle) < (Single)0.0001F)))
					{
					}
					else
					{
						// Example with eib = 10 and angle = π/2: sin(π/4) ≈ 0.707, so eic = 1
						// gives 0.707 < 1 and calls ejp, while eic = 2 gives 1.414 and takes the
						// miter branch.
						if ((Boolean)((1.0F > (Single)((Single)this.eic * (Single)System.Math.Sin((double) (Single)((Single)angle / (Single)2.0F))))))
						{
							this.ejp((Int16)ekg, GlobalContext);
						}
						else
						{
							// Miter tip distance from the vertex is width / (2 sin(angle / 2)):
							// for eib = 10 and angle = π/2, 10 / 1.414 ≈ 7.07. Smaller angles give
							// longer tips, which the eic test above bounds.
							miterLength = (Single)((Single)((Single)this.eib / (Single)((Single)2.0F * (Single)System.Math.Sin((double) (Single)((Single)angle / (Single)2.0F)))));
							bisector.eiv((Single)((Single)((Single)toPrevious.eja(GlobalContext) + (Single)toNext.eja(GlobalContext))), (Single)((Single)((Single)toPrevious.eiz(GlobalContext) + (Single)toNext.eiz(GlobalContext))), GlobalContext);
							// Same sum-of-unit-vectors bisector as in ejp, scaled here to
							// miterLength before eko places the tip relative to the vertex.
							if (!((Boolean)(((Single)miterLength == (Single)bisector.eiw(GlobalContext)))))
							{
								bisector.eiu((Single)((Single)((Single)miterLength / (Single)bisector.eiw(GlobalContext))), GlobalContext);
							}
							{
								Point2D tl_arr0_24=point;
								Eil tl_arr1_24=bisector;
								Point2D tl_arr2_27=gctx.Visuelembase.eko(tl_arr0_24, tl_arr1_24, GlobalContext);
								miterPoint =tl_arr2_27;
							}
							this.ehw = (Single)((Single)System.Math.Min((Single)this.ehw, (Single)miterPoint.X));
							this.ehx = (Single)((Single)System.Math.Min((Single)this.ehx, (Single)miterPoint.Y));
							this.ehy = (Single)((Single)System.Math.Max((Single)this.ehy, (Single)miterPoint.X));
							this.ehz = (Single)((Single)System.Math.Max((Single)this.ehz, (Single)miterPoint.Y));
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the four style values, seeds the min/max fields with vertex 0, runs ejy for
		/// indices 0 to ejt − 1 and converts the result through REAL_TO_INT. The fields are shared
		/// state across these calls, so ejy, ejp and ekf depend on this seeding having happened
		/// first.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle eka(Int16 ekp, Int16 ekq, Single ekr, Boolean eks, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			Point2D firstPoint=new Point2D(GlobalContext);
			Int16 index=(Int16)0;
			// Seeding from vertex 0 means the box contains that vertex even when no step adds
			// anything.
			firstPoint = this.dkh((Int16)0, GlobalContext);
			this.ehw = (Single)firstPoint.X;
			this.ehy = (Single)firstPoint.X;
			this.ehx = (Single)firstPoint.Y;
			this.ehz = (Single)firstPoint.Y;
			this.eia = (Int16)ekp;
			this.eib = (Int16)ekq;
			this.eic = (Single)ekr;
			this.eid = (Boolean)eks;
			index = (Int16)0;
			while (!(index > (Int16)((Int16)this.ejt(GlobalContext) - (Int16)1)))
			{
				this.ejy((Int16)index, GlobalContext);
				index = (Int16)((Int16)((Int16)index + (Int16)1));
			}
			bounds.TopLeft.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((Single)this.ehw);
			bounds.TopLeft.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((Single)this.ehx);
			// Bottom-right gets 1 added before conversion, so ehy = 9.4 converts as 10.4.
			bounds.BottomRight.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((Single)((Single)((Single)this.ehy + (Double)1.0d)));
			bounds.BottomRight.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT((Single)((Single)((Single)this.ehz + (Double)1.0d)));
			return bounds;
		}
		/// <summary>
		/// Vertex lookup; the base returns a fresh default Point2D for any index, while Ehu reads
		/// ekt.Items.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D dkh(Int16 byd, IGlobalContext GlobalContext)
		{
			Point2D tl_ret=new Point2D(GlobalContext);
			return tl_ret;
		}
		/// <summary>
		/// End-cap pair: offsets vertex ekg by +eib/2 and −eib/2 along the ekn result of the
		/// direction from its one neighbour, and widens the bounds with both points. Only ejy calls
		/// it, for vertex 0 or the last vertex, so one of the two branches below chooses the
		/// neighbour.
		/// </summary>
		public virtual void ekf(Int16 ekg, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Point2D point=new Point2D(GlobalContext);
			Point2D neighbour=new Point2D(GlobalContext);
			Eil offset=new Eil(GlobalContext);
			Eil oppositeOffset=new Eil(GlobalContext);
			Eil direction=new Eil(GlobalContext);
			Point2D sidePoint=new Point2D(GlobalContext);
			Point2D oppositePoint=new Point2D(GlobalContext);
			point = this.dkh((Int16)ekg, GlobalContext);
			// Vertex 0 pairs with vertex 1 and the last vertex with the one before it; with
			// exactly 2 vertices each end uses the other.
			if ((Int32)(Int16)ekg == (Int32)(Int16)((Int16)0))
			{
				neighbour = this.dkh((Int16)((Int16)((Int16)ekg + (Int16)1)), GlobalContext);
			}
			else
			{
				if ((Int32)(Int16)ekg == (Int32)(Int16)((Int16)((Int16)((Int16)this.ejt(GlobalContext) - (Int16)1))))
				{
					neighbour = this.dkh((Int16)((Int16)((Int16)ekg - (Int16)1)), GlobalContext);
				}
			}
			direction.eiv((Single)((Single)((Single)point.X - (Single)neighbour.X)), (Single)((Single)((Single)point.Y - (Single)neighbour.Y)), GlobalContext);
			{
				Eil tl_arr0_4=direction;
				Eil tl_arr1_4=gctx.Visuelembase.ekn(tl_arr0_4, GlobalContext);
				offset =tl_arr1_4;
			}
			// The copy is taken before scaling so both offsets come from the same vector with
			// opposite signs.
			oppositeOffset = (Eil)offset.__getDeepCopy(GlobalContext);
			// Example: eib = 10 scales offset by 5 and oppositeOffset by −5.
			offset.eiu((Single)((Single)((Single)this.eib / (Single)2.0F)), GlobalContext);
			oppositeOffset.eiu((Single)((Single)(-(Single)this.eib) / (Single)2.0F), GlobalContext);
			{
				Point2D tl_arr0_11=point;
				Eil tl_arr1_11=offset;
				Point2D tl_arr2_12=gctx.Visuelembase.eko(tl_arr0_11, tl_arr1_11, GlobalContext);
				sidePoint =tl_arr2_12;
			}
			{
				Point2D tl_arr0_13=point;
				Eil tl_arr1_13=oppositeOffset;
				Point2D tl_arr2_14=gctx.Visuelembase.eko(tl_arr0_13, tl_arr1_13, GlobalContext);
				oppositePoint =tl_arr2_14;
			}
			this.ehw = (Single)((Single)System.Math.Min((Single)this.ehw, (Single)((Single)System.Math.Min((Single)sidePoint.X, (Single)oppositePoint.X))));
			this.ehx = (Single)((Single)System.Math.Min((Single)this.ehx, (Single)((Single)System.Math.Min((Single)sidePoint.Y, (Single)oppositePoint.Y))));
			this.ehy = (Single)((Single)System.Math.Max((Single)this.ehy, (Single)((Single)System.Math.Max((Single)sidePoint.X, (Single)oppositePoint.X))));
			this.ehz = (Single)((Single)System.Math.Max((Single)this.ehz, (Single)((Single)System.Math.Max((Single)sidePoint.Y, (Single)oppositePoint.Y))));
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
	}
	/// <summary>
	/// Ehv whose vertices come from an ArrayElement: ejt reads ekt.Index and dkh reads ekt.Items.
	/// </summary>
	public class Ehu:Ehv
	{
		public ArrayElement ekt;
		/// <summary>
		/// The base constructor's arm call already reaches this class's __init through virtual
		/// dispatch, so __init runs twice and ekt is replaced by a new ArrayElement the second
		/// time.
		/// </summary>
		public Ehu(IGlobalContext GlobalContext):base(GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			// Base fields are reset first, then ekt gets a new ArrayElement, so ekt is set after
			// construction.
			base.__init(GlobalContext);
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.ekt = new ArrayElement(GlobalContext);
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Ehu __copy = new Ehu(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ehu __copy=(Ehu)obj;
			this.ehw = (Single)__copy.ehw;
			this.ehx = (Single)__copy.ehx;
			this.ehy = (Single)__copy.ehy;
			this.ehz = (Single)__copy.ehz;
			this.eia = (Int16)__copy.eia;
			this.eib = (Int16)__copy.eib;
			this.eic = (Single)__copy.eic;
			this.eid = (Boolean)__copy.eid;
			// ekt is deep-copied rather than shared, so later changes to the source's ArrayElement
			// do not reach the copy.
			this.ekt = (ArrayElement)__copy.ekt.__getDeepCopy(GlobalContext);
		}
		public override bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
		public override void alb(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// Keeps a deep copy of qs as the vertex source, then computes the box through eka; qs is
		/// copied on entry and copied again into ekt, so the caller's ArrayElement is not held.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle eku(ArrayElement qs, Int16 ekp, Int16 ekq, Single ekr, Boolean eks, IGlobalContext GlobalContext)
		{
			qs = (ArrayElement)qs.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.ekt = (ArrayElement)qs.__getDeepCopy(GlobalContext);
			bounds = this.eka((Int16)ekp, (Int16)ekq, (Single)ekr, eks, GlobalContext);
			return bounds;
		}
		public override short ejt(IGlobalContext GlobalContext)
		{
			Int16 result=(Int16)0;
			Int16 count=(Int16)0;
			// Index is used directly as the count, so Items 0 to Index − 1 are the vertices dkh
			// reads.
			count = (Int16)ekt.Index;
			result = (Int16)count;
			return (Int16)result;
		}
		public override Point2D dkh(Int16 byd, IGlobalContext GlobalContext)
		{
			Point2D tl_ret=new Point2D(GlobalContext);
			tl_ret.X = ekt.Items[(Int32)byd].X;
			tl_ret.Y = ekt.Items[(Int32)byd].Y;
			return tl_ret;
		}
	}
	/// <summary>
	/// 2D vector that caches its length (eiq) and unit components (eio, eip) beside its raw
	/// components (eim, ein); eiv is the only method that recomputes the unit components.
	/// </summary>
	public class Eil
	{
		public float eim;
		public float ein;
		public float eio;
		public float eip;
		public float eiq;
		public Eil(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.eim = (Single)0.0F;
			this.ein = (Single)0.0F;
			this.eio = (Single)0.0F;
			this.eip = (Single)0.0F;
			this.eiq = (Single)0.0F;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Eil __copy = new Eil(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Eil __copy=(Eil)obj;
			this.eim = (Single)__copy.eim;
			this.ein = (Single)__copy.ein;
			this.eio = (Single)__copy.eio;
			this.eip = (Single)__copy.eip;
			this.eiq = (Single)__copy.eiq;
		}
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
		/// <summary>
		/// Scales the raw components and the cached length but not the unit components: after
		/// eiv(3, 4) then eiu(2), eim, ein, eiq are 6, 8, 10 while eio, eip stay 0.6, 0.8. For a
		/// negative value the unit components then point opposite to eim and ein.
		/// </summary>
		public virtual void eiu(float value, IGlobalContext GlobalContext)
		{
			this.eim = (Single)((Single)((Single)this.eim * (Single)value));
			this.ein = (Single)((Single)((Single)this.ein * (Single)value));
			this.eiq = (Single)((Single)((Single)this.eiq * (Single)value));
		}
		public virtual void eiv(float cml, float cge, IGlobalContext GlobalContext)
		{
			this.eim = (Single)cml;
			this.ein = (Single)cge;
			// Length is Sqrt(x² + y²) computed in double and stored as float.
			this.eiq = (Single)System.Math.Sqrt((double) System.Math.Pow((double) (Single)this.eim, (double) (Single)2.0F) + (double) System.Math.Pow((double) (Single)cge, (double) (Single)2.0F));
			// Lengths under 0.0001 count as zero and all five fields are cleared, so no unit
			// component is computed by dividing by a near-zero length.
			if ((Boolean)(((Boolean)this.eje((Single)this.eiq, GlobalContext))))
			{
				this.eim = (Single)0.0F;
				this.eio = (Single)0.0F;
				this.ein = (Single)0.0F;
				this.eip = (Single)0.0F;
				this.eiq = (Single)0.0F;
			}
			else
			{
				this.eio = (Single)((Single)((Single)this.eim / (Single)this.eiq));
				this.eip = (Single)((Single)((Single)this.ein / (Single)this.eiq));
			}
		}
		/// <summary>
		/// Accessors: eiw is the length, eix raw X, eiy raw Y, eiz unit Y, eja unit X.
		/// </summary>
		public virtual float eiw(IGlobalContext GlobalContext)
		{
			float result=(Single)0.0F;
			float value=(Single)0.0F;
			value = (Single)this.eiq;
			result = (Single)value;
			return (Single)result;
		}
		public virtual float eix(IGlobalContext GlobalContext)
		{
			float result=(Single)0.0F;
			float value=(Single)0.0F;
			value = (Single)this.eim;
			result = (Single)value;
			return (Single)result;
		}
		public virtual float eiy(IGlobalContext GlobalContext)
		{
			float result=(Single)0.0F;
			float value=(Single)0.0F;
			value = (Single)this.ein;
			result = (Single)value;
			return (Single)result;
		}
		public virtual float eiz(IGlobalContext GlobalContext)
		{
			float result=(Single)0.0F;
			float value=(Single)0.0F;
			value = (Single)this.eip;
			result = (Single)value;
			return (Single)result;
		}
		public virtual float eja(IGlobalContext GlobalContext)
		{
			float result=(Single)0.0F;
			float value=(Single)0.0F;
			value = (Single)this.eio;
			result = (Single)value;
			return (Single)result;
		}
		/// <summary>
		/// Adds the other vector's raw components and rebuilds through eiv, so length and unit
		/// components match the sum; ejc below does the same with subtraction.
		/// </summary>
		public virtual void ejb(Eil ejf, IGlobalContext GlobalContext)
		{
			this.eiv((Single)((Single)((Single)this.eim + (Single)ejf.eix(GlobalContext))), (Single)((Single)((Single)this.ein + (Single)ejf.eiy(GlobalContext))), GlobalContext);
		}
		public virtual void ejc(Eil ejf, IGlobalContext GlobalContext)
		{
			this.eiv((Single)((Single)((Single)this.eim - (Single)ejf.eix(GlobalContext))), (Single)((Single)((Single)this.ein - (Single)ejf.eiy(GlobalContext))), GlobalContext);
		}
		/// <summary>
		/// Near-zero test used by eiv: true for any value below 0.0001, negatives included.
		/// </summary>
		public virtual bool eje(float value, IGlobalContext GlobalContext)
		{
			bool result=(Boolean)false;
			float threshold=(Single)0.0001F;
			result = (Boolean)(((Single)value < (Single)threshold));
			return (Boolean)result;
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
	}
	/// <summary>
	/// Two Int16 constants, 0 and 1; the value 1 is what ejy compares eia against.
	/// </summary>
	public class Elo
	{
		public const Int16 aeu = 0;
		public const Int16 Elp = 1;
	}
	/// <summary>
	/// Record of two longs and an Int16 array, with only init and copy behaviour.
	/// </summary>
	public class Emf
	{
		public long emg;
		public Int16[] emh;
		public long dms;
		public Emf(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.emg = (Int64)0L;
			this.emh = null;
			this.dms = (Int64)0L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Emf __copy = new Emf(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Emf __copy=(Emf)obj;
			this.emg = (Int64)__copy.emg;
			// Copies the array reference, so a copy and its source share one emh array.
			this.emh = (Int16[])__copy.emh;
			this.dms = (Int64)__copy.dms;
		}
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
	}
	public class Emp
	{
		public Int16[] emq;
		public Int16 emr;
		public Int16[] ems;
		public Int16[] emt;
		public Int16 emu;
		public Int16 emv;
		public IVisualisationDialogIEC emw;
		public long cct;
		public Emp(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.emq = null;
			this.emr = (Int16)0;
			// ems and emt are each created with 20 elements, and every element is then set to −1.
			this.ems = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[1]{20}, GlobalContext);
			this.ems[(Int32)0] = (Int16)(-1);
			this.ems[(Int32)1] = (Int16)(-1);
			this.ems[(Int32)2] = (Int16)(-1);
			this.ems[(Int32)3] = (Int16)(-1);
			this.ems[(Int32)4] = (Int16)(-1);
			this.ems[(Int32)5] = (Int16)(-1);
			this.ems[(Int32)6] = (Int16)(-1);
			this.ems[(Int32)7] = (Int16)(-1);
			this.ems[(Int32)8] = (Int16)(-1);
			this.ems[(Int32)9] = (Int16)(-1);
			this.ems[(Int32)10] = (Int16)(-1);
			this.ems[(Int32)11] = (Int16)(-1);
			this.ems[(Int32)12] = (Int16)(-1);
			this.ems[(Int32)13] = (Int16)(-1);
			this.ems[(Int32)14] = (Int16)(-1);
			this.ems[(Int32)15] = (Int16)(-1);
			this.ems[(Int32)16] = (Int16)(-1);
			this.ems[(Int32)17] = (Int16)(-1);
			this.ems[(Int32)18] = (Int16)(-1);
			this.ems[(Int32)19] = (Int16)(-1);
			this.emt = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[1]{20}, GlobalContext);
			this.emt[(Int32)0] = (Int16)(-1);
			this.emt[(Int32)1] = (Int16)(-1);
			this.emt[(Int32)2] = (Int16)(-1);
			this.emt[(Int32)3] = (Int16)(-1);
			this.emt[(Int32)4] = (Int16)(-1);
			this.emt[(Int32)5] = (Int16)(-1);
			this.emt[(Int32)6] = (Int16)(-1);
			this.emt[(Int32)7] = (Int16)(-1);
			this.emt[(Int32)8] = (Int16)(-1);
			this.emt[(Int32)9] = (Int16)(-1);
			this.emt[(Int32)10] = (Int16)(-1);
			this.emt[(Int32)11] = (Int16)(-1);
			this.emt[(Int32)12] = (Int16)(-1);
			this.emt[(Int32)13] = (Int16)(-1);
			this.emt[(Int32)14] = (Int16)(-1);
			this.emt[(Int32)15] = (Int16)(-1);
			this.emt[(Int32)16] = (Int16)(-1);
			this.emt[(Int32)17] = (Int16)(-1);
			this.emt[(Int32)18] = (Int16)(-1);
			this.emt[(Int32)19] = (Int16)(-1);
			this.emu = (Int16)0;
			this.emv = (Int16)0;
			this.emw = null;
			this.cct = (Int64)0L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Emp __copy = new Emp(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Emp __copy=(Emp)obj;
			// emq and emw are reference-copied and end up shared; ems and emt go through
			// __ArrayCopy.__MOVE with this object's existing arrays as target, so those field
			// references stay the same.
			this.emq = (Int16[])__copy.emq;
			this.emr = (Int16)__copy.emr;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__copy.ems, this.ems, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__copy.emt, this.emt, GlobalContext);
			this.emu = (Int16)__copy.emu;
			this.emv = (Int16)__copy.emv;
			this.emw = (IVisualisationDialogIEC)__copy.emw;
			this.cct = (Int64)__copy.cct;
		}
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
	}
	/// <summary>
	/// Fixed pool of slots: eni marks which are taken, and enj, set to 5, bounds the search in enk.
	/// </summary>
	public class Enh
	{
		public bool[] eni;
		public Int16 enj;
		public Enh(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.eni = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[1]{5}, GlobalContext);
			this.enj = (Int16)5;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Enh __copy = new Enh(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Enh __copy=(Enh)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__copy.eni, this.eni, GlobalContext);
			this.enj = (Int16)__copy.enj;
		}
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
		/// <summary>
		/// Claims the lowest free slot: marks it taken and returns its index, or returns −1 when
		/// all enj slots are taken. Example: eni = {true, true, false, false, false} returns 2 and
		/// sets eni[2].
		/// </summary>
		public virtual short enk(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Int16 result=(Int16)0;
			Int16 index=(Int16)0;
			index = (Int16)(-1);
			result = (Int16)index;
			index = (Int16)0;
			while (!(index > (Int16)((Int16)this.enj - (Int16)1)))
			{
				if ((Boolean)(((!(Boolean)((Boolean)this.eni[(Int32)index])))))
				{
					this.eni[(Int32)index] = (Boolean)true;
					result = (Int16)index;
					return (Int16)result;
				}
				index = (Int16)((Int16)((Int16)((Int16)index + (Int16)1)));
			}
			return (Int16)result;
		}
		/// <summary>
		/// Releases slot byd so enk can return it again; byd is expected to be an index enk handed
		/// out.
		/// </summary>
		public virtual void enl(Int16 byd, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.eni[(Int32)byd] = (Boolean)false;
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
	}
	/// <summary>
	/// Holds a message (csj), two Int16 values and a ClientData2 until eno passes them on.
	/// </summary>
	public class Enm
	{
		public Int16 csh;
		public Int16 csi;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString csj;
		public ClientData2 qo;
		public Enm(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			this.csh = (Int16)0;
			this.csi = (Int16)0;
			this.csj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			this.qo = null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			Enm __copy = new Enm(GlobalContext);
			__copy.__MOVE(this, GlobalContext);
			return __copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Enm __copy=(Enm)obj;
			this.csh = (Int16)__copy.csh;
			this.csi = (Int16)__copy.csi;
			this.csj.__MOVE(__copy.csj);
			this.qo = (ClientData2)__copy.qo;
		}
		public virtual bool arm(bool dne, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result=(Boolean)false;
			return (Boolean)result;
		}
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		/// <summary>
		/// csj is deep-copied first and its contents moved into the field, so the caller's string
		/// is not shared; the message is then logged with the "Logmessage: " prefix, and the result
		/// is always false.
		/// </summary>
		public virtual bool enn(Int16 csh, Int16 csi, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString csj, ClientData2 qo, IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			csj = csj.__getDeepCopy();
			bool result=(Boolean)false;
			this.csh = (Int16)csh;
			this.csj.__MOVE(csj);
			this.csi = (Int16)csi;
			this.qo = (ClientData2)qo;
			gctx.Visuelembase.ReportErrorWithDetails(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(12, "Logmessage: "), csj, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), gctx.Cmplog.EventFlags.FlagB, GlobalContext);
			return (Boolean)result;
		}
		/// <summary>
		/// When qo is not the NullObject constant, passes csh, csi, csj and the client's
		/// PaintBuffer to ctc on the client's ChartMath, then drops the reference to qo; always
		/// returns false.
		/// </summary>
		public virtual bool eno(IGlobalContext GlobalContext)
		{
			__GlobalContext gctx=(__GlobalContext)GlobalContext;
			bool result=(Boolean)false;
			if(!((object)this.qo == gctx.Visuelembase.Constants2.NullObject))
			{
				this.qo.GlobalData.ChartMath.ctc(this.csh, this.csi, this.csj, this.qo.PaintBuffer, GlobalContext);
				this.qo = null;
			}
			return (Boolean)result;
		}
	}
}
