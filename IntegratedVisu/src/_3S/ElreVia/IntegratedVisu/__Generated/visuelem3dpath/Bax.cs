/*
 * Represents a 2D line piece as an origin mqi, a direction mva and a parameter range [mvb, mvc]
 * along mva. mvd fills these from two points. mvp measures a point's distance from that range, and
 * mve compares the distance with a tolerance. mvh intersects two Bax values, and mse tries mvh
 * against four edges built from og.ahu. mvd must run before the others.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bax {
		public Bae mqi;
		public Bae mva;
		public System.Double mvb;
		public System.Double mvc;
		public Bax(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			mqi = new Bae(GlobalContext);
			mva = new Bae(GlobalContext);
			mvb = 0;
			mvc = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext h = (__GlobalContext)GlobalContext;
			Bax ret = new Bax(GlobalContext);
			ret.__MOVE(this,GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Bax h = (Bax)obj;
			mqi = (Bae)h.mqi.__getDeepCopy(GlobalContext);
			mva = (Bae)h.mva.__getDeepCopy(GlobalContext);
			mvb = h.mvb;
			mvc = h.mvc;
		}
		public virtual bool arm(bool bug,bool baj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool ret = false;
			return ret;
		}
		public virtual bool mvd(Bae mop,Bae moq,bool mvq,bool mvr,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ret = false;
			mqi = (Bae)mop.__getDeepCopy(GlobalContext);
			mva.mqk = moq.mqk-mop.mqk;
			mva.mql = moq.mql-mop.mql;
			// Passing false for mvq or mvr widens that end of the range to -1e20 or 1e20 instead
			// of 0 or the segment's length.
			mvb = mvq ? 0.0 : -1E20;
			// Length is read before mqq runs on mva. For mop (1,1) and moq (4,5), mva is (3,4) at
			// this point.
			mvc = mvr ? (System.Double)(mva.Length(GlobalContext)) : 1E20;
			mva.mqq(GlobalContext);
			return ret;
		}
		public virtual bool mve(Bae mqs,System.Double mvs,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ret = false;
			ret = (mvp(mqs,GlobalContext)) < (mvs);
			return ret;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		public virtual bool mvh(Bax mvt,Bae mqs,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ret = false;
			System.Double factor = 0.0;
			System.Double denominator = 0.0;
			Bae intersection = new Bae(GlobalContext);
			factor = 0;
			// Solves for the t at which mvt.mqi + t·mvt.mva lies on this line, dividing by the
			// larger component of mva. Example: mqi (0,0), mva (1,0), mvt.mqi (0.5,-1) and mvt.mva
			// (0,1) give slope 0, denominator 0·0 − 1 = −1 and factor (−1 − 0 − 0)/(−1) = 1, which
			// is the point (0.5,0).
			if ((System.Math.Abs(mva.mqk)) > (System.Math.Abs(mva.mql))) {
				denominator = ((mva.mql)/(mva.mqk)*(mvt.mva.mqk))-mvt.mva.mql;
				// A near-zero denominator means the two directions are parallel or nearly so, and
				// false is returned without touching mqs.
				if ((System.Math.Abs(denominator)) < (1E-09)) {
					return ret;
				}
				factor = ((mvt.mqi.mql)-(mqi.mql)-((mva.mql)/(mva.mqk)*((mvt.mqi.mqk)-(mqi.mqk))))/(denominator);
			} else {
				// Reached only when |mqk| <= |mql|; if mql is also 0, both components are zero and
				// no direction exists, so false is returned.
				if (mva.mql != 0.0) {
					denominator = ((mva.mqk)/(mva.mql)*(mvt.mva.mql))-mvt.mva.mqk;
					if ((System.Math.Abs(denominator)) < (1E-09)) {
						return ret;
					}
					factor = ((mvt.mqi.mqk)-(mqi.mqk)-((mva.mqk)/(mva.mql)*((mvt.mqi.mql)-(mqi.mql))))/(denominator);
				} else {
					return ret;
				}
			}
			intersection = (Bae)mvt.mqi.__getDeepCopy(GlobalContext);
			intersection.mqo(mvt.mva,factor,GlobalContext);
			// The single & evaluates both mve calls. The point must fall inside both ranges within
			// 1e-10, and mqs is written only on success.
			if (mve(intersection,1E-10,GlobalContext) & mvt.mve(intersection,1E-10,GlobalContext)) {
				mqs.mqk = intersection.mqk;
				mqs.mql = intersection.mql;
				ret = true;
			}
			return ret;
		}
		public virtual bool mse(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em og,Bae mqs,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool ret = false;
			Bae P1 = new Bae(GlobalContext);
			Bae Q1 = new Bae(GlobalContext);
			Bae P2 = new Bae(GlobalContext);
			Bae Q2 = new Bae(GlobalContext);
			Bax edge = new Bax(GlobalContext);
			
			Q1.mqk = og.ahu[0].vf;
			Q1.mql = og.ahu[0].vg;
			P1.mqk = og.ahu[1].vf;
			P1.mql = og.ahu[1].vg;
			Q2.mqk = og.ahu[2].vf;
			Q2.mql = og.ahu[2].vg;
			P2.mqk = og.ahu[3].vf;
			P2.mql = og.ahu[3].vg;
			// The edge object is reused, with each mvd call overwriting mqi, mva, mvb and mvc.
			// Edges are tried in the order P1–Q1, P1–Q2, Q2–P2, Q1–P2, and the first hit returns,
			// so mqs holds the intersection with the earliest matching edge.
			edge.mvd(P1,Q1,true,true,GlobalContext);
			if ((mvh(edge,mqs,GlobalContext))) {
				ret = true;
				return ret;
			}
			edge.mvd(P1,Q2,true,true,GlobalContext);
			if ((mvh(edge,mqs,GlobalContext))) {
				ret = true;
				return ret;
			}
			edge.mvd(Q2,P2,true,true,GlobalContext);
			if ((mvh(edge,mqs,GlobalContext))) {
				ret = true;
				return ret;
			}
			edge.mvd(Q1,P2,true,true,GlobalContext);
			if ((mvh(edge,mqs,GlobalContext))) {
				ret = true;
				return ret;
			}
			return ret;
		}
		public virtual System.Double mvp(Bae mqs,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			System.Double ret = 0.0;
			Bae normal = new Bae(GlobalContext);
			Bae foot = new Bae(GlobalContext);
			Bae endPoint = new Bae(GlobalContext);
			System.Double position = 0.0;
			System.Double baseDistance = 0.0;
			System.Double offset = 0.0;
			if ((System.Math.Abs(1-(System.Double)(mva.Length(GlobalContext)))) > (0.000001)) {
				return ret;
			}
			// normal is mva turned by 90 degrees: (a,b) becomes (−b,a), so (0.6,0.8) becomes
			// (−0.8,0.6).
			normal.mqk = 0-mva.mql;
			normal.mql = mva.mqk;
			baseDistance = normal.msd(mqi,GlobalContext);
			offset = (baseDistance)-(normal.msd(mqs,GlobalContext));
			foot = (Bae)normal.__getDeepCopy(GlobalContext);
			foot.mqp(offset,GlobalContext);
			foot.mqn(mqs,GlobalContext);
			position = 0;
			// position is measured along whichever component of mva is larger in magnitude. With a
			// length near 1, that component is at least about 0.707, so the divisor is never zero.
			if ((System.Math.Abs(mva.mqk)) >= (System.Math.Abs(mva.mql))) {
				position = ((foot.mqk)-(mqi.mqk))/(mva.mqk);
			} else {
				position = ((foot.mql)-(mqi.mql))/(mva.mql);
			}
			if (position < mvb) {
				ret = mqi.msf(mqs,GlobalContext);
			} else {
				if (position > mvc) {
					endPoint = (Bae)mva.__getDeepCopy(GlobalContext);
					endPoint.mqp(mvc,GlobalContext);
					endPoint.mqn(mqi,GlobalContext);
					ret = endPoint.msf(mqs,GlobalContext);
				} else {
					ret = System.Math.Abs(offset);
				}
			}
			return ret;
		}
	}
}
