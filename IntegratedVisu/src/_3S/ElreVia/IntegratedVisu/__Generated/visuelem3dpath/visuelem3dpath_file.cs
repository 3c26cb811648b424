/*
 * Maps 3D points to 2D coordinates through a view transform, for a visualization element. Rrq owns
 * an Rrv, which is a 3x3 row-major rotation matrix (Rrx) plus a translation (Rsa), along with a
 * scale rte and a 2D center rrr/rrs taken from rd. rua sets rd and the center, and rto fits the
 * transform and scale to the bounds held in an Rui. rtx and ruc then rotate, translate and scale a
 * point, drop its z, and offset it from the center. Rrv.rtb and rtc return the live matrix and
 * translation objects, so callers that change what they return change the transform itself. Every
 * type is built as constructor, then arm, then __init; __getDeepCopy makes a new instance and
 * fills it through __MOVE.
 */
using System;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	/// <summary>
	/// Holds only rrp, which __init sets to -1.
	/// </summary>
	public class Rro {
		public int rrp;
		/// <summary>
		/// The cast throws InvalidCastException when GlobalContext is some other IGlobalContext
		/// implementation, while a null context passes; arm then runs __init.
		/// </summary>
		public Rro(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Skips arm and __init, so rrp stays 0 until __MOVE overwrites it; __getDeepCopy takes
		/// this path.
		/// </summary>
		public Rro() {}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rrp = -1;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rro retValue = new Rro();
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rro obj1 = (Rro)obj;
			rrp = obj1.rrp;
		}
		/// <summary>
		/// Both bool arguments are ignored and the result is always false; calling arm on a live
		/// object resets every field through __init.
		/// </summary>
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
	}
	/// <summary>
	/// Projection state: rd supplies the bounds that rua and rto read, rrr/rrs are the 2D center,
	/// rru is the view transform and rte is the uniform scale.
	/// </summary>
	public class Rrq {
		public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rd;
		/// <summary>
		/// Written by rua as the truncated midpoint of the vf values of rd.ahu[0] and rd.ahu[1];
		/// projected x is added to it.
		/// </summary>
		public short rrr;
		/// <summary>
		/// Written by rua from the vg values of rd.ahu[0] and rd.ahu[2]; projected y is subtracted
		/// from it.
		/// </summary>
		public short rrs;
		public Rrv rru;
		/// <summary>
		/// Starts at 1.0, is recomputed by rto, is multiplied by rtp, and is applied by rub to both
		/// projected axes.
		/// </summary>
		public double rte;
		public Rrq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rd = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(
				GlobalContext);
			this.rrr = 0;
			this.rrs = 0;
			this.rru = new Rrv(
				GlobalContext);
			this.rte = 1.0;
		}
		/// <summary>
		/// The GlobalContext constructor runs __init, which allocates a fresh rd and rru; __MOVE
		/// then replaces both with copies taken from the source.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrq retValue = new Rrq(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrq obj1 = (Rrq)obj;
			// rd and rru come from __getDeepCopy rather than being shared, so the copy's rotation
			// and translation are new Rrv parts and editing them leaves the source unchanged.
			rd = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)obj1.rd.__getDeepCopy(GlobalContext);
			rrr = obj1.rrr;
			rrs = obj1.rrs;
			rru = (Rrv)obj1.rru.__getDeepCopy(GlobalContext);
			rte = obj1.rte;
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual double rtf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			double scale = (double)0;
			scale =  rte;
			retValue =  scale;
			return retValue;
		}
		/// <summary>
		/// Writes ruf, rug and their cross product ruf x rug as the three rows of the live rotation
		/// matrix; the rows are used as given and nothing normalizes them.
		/// </summary>
		public virtual void rth(Rsa ruf, Rsa rug, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa normal = new Rsa(
				GlobalContext);
			normal =  ruf.rsi(rug, GlobalContext);
			rru.rtb(GlobalContext).rsr( ruf.rsb, ruf.rsc, ruf.rsd,  rug.rsb,  rug.rsc,  rug.rsd,  normal.rsb,  normal.rsc,  normal.rsd, GlobalContext);
		}
		/// <summary>
		/// Fits the view to the box in ruh. It rotates all eight box corners with the current
		/// matrix and takes their axis-aligned bounds. It then centers x and y, pushes z back by
		/// the depth plus 1.5 times the largest extent, and sets rte so that 90% of the smaller
		/// width/height ratio is used.
		/// </summary>
		public virtual void rto(Rui ruh, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx rotation = default(Rrx);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rsa[] corners;
			short index = 0;
			Rsa minimum = new Rsa(
				GlobalContext);
			Rsa maximum = new Rsa(
				GlobalContext);
			Rsa extent = new Rsa(
				GlobalContext);
			Rsa translation = new Rsa(
				GlobalContext);
			double maxExtent = (double)0;
			double maxDepth = (double)0;
			double extentX = (double)0;
			double extentY = (double)0;
			// This is the live matrix rather than a copy, though this method only reads it.
			rotation =  rru.rtb(GlobalContext);
			corners =  _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_49(new int[]{8},GlobalContext);
			for (short i = 0; i < (short)8; i++) {
				corners[i] = new Rsa(
					GlobalContext);
			}
			// The corner index picks ruk over ruj per axis: bit 2 selects x, bit 1 selects y and
			// bit 0 selects z, so corners[5] is (ruk.rsb, ruj.rsc, ruk.rsd).
			corners[0] =  rotation.nll( ruh.ruj.rsb,  ruh.ruj.rsc,  ruh.ruj.rsd, GlobalContext);
			corners[1] =  rotation.nll( ruh.ruj.rsb,  ruh.ruj.rsc,  ruh.ruk.rsd, GlobalContext);
			corners[2] =  rotation.nll( ruh.ruj.rsb,  ruh.ruk.rsc,  ruh.ruj.rsd, GlobalContext);
			corners[3] =  rotation.nll( ruh.ruj.rsb,  ruh.ruk.rsc,  ruh.ruk.rsd, GlobalContext);
			corners[4] =  rotation.nll( ruh.ruk.rsb,  ruh.ruj.rsc,  ruh.ruj.rsd, GlobalContext);
			corners[5] =  rotation.nll( ruh.ruk.rsb,  ruh.ruj.rsc,  ruh.ruk.rsd, GlobalContext);
			corners[6] =  rotation.nll( ruh.ruk.rsb,  ruh.ruk.rsc,  ruh.ruj.rsd, GlobalContext);
			corners[7] =  rotation.nll( ruh.ruk.rsb,  ruh.ruk.rsc,  ruh.ruk.rsd, GlobalContext);
			// Sentinels: any real corner lowers minimum and raises maximum on the first pass of
			// the loop.
			minimum.rsb = (double)1E+20;
			minimum.rsc = (double)1E+20;
			minimum.rsd = (double)1E+20;
			maximum.rsb = (double)-1E+20;
			maximum.rsc = (double)-1E+20;
			maximum.rsd = (double)-1E+20;
			index = (short)0;
			while (   (index <= (short)7)) {
				minimum.rsb =  System.Math.Min( minimum.rsb,  corners[index].rsb);
				minimum.rsc =  System.Math.Min( minimum.rsc,  corners[index].rsc);
				minimum.rsd =  System.Math.Min( minimum.rsd,  corners[index].rsd);
				maximum.rsb =  System.Math.Max( maximum.rsb,  corners[index].rsb);
				maximum.rsc =  System.Math.Max( maximum.rsc,  corners[index].rsc);
				maximum.rsd =  System.Math.Max( maximum.rsd,  corners[index].rsd);
				index ++;
			}
			// extent = maximum - minimum, formed by copying maximum and adding minimum times -1
			// through rsg.
			extent =  (Rsa)maximum.__getDeepCopy(GlobalContext);
			extent.rsg( minimum, (double)-1, GlobalContext);
			// Largest of the three extents, never below 0.0001; extents (4, 2, 0) give 4, and a
			// box that is a single point gives 0.0001.
			maxExtent =  System.Math.Max((double)0.0001, System.Math.Max( extent.rsb, System.Math.Max( extent.rsc,  extent.rsd)));
			maxDepth =  System.Math.Max( System.Math.Abs( minimum.rsd),  System.Math.Abs( maximum.rsd));
			// rtc returns rru.rta itself, so the three writes below change the stored translation
			// directly.
			translation =  rru.rtc(GlobalContext);
			translation.rsb =  ((double)0) - (maximum.rsb+minimum.rsb)/2;
			translation.rsc =  ((double)0) - (maximum.rsc+minimum.rsc)/2;
			// Example: rotated z bounds of -3..1 give maxDepth 3, and with maxExtent 4 the z
			// offset is -(3 + 6) = -9.
			translation.rsd =  ((double)0) - (maxDepth + (double)1.5 * maxExtent);
			extentX =  System.Math.Max( extent.rsb, (double)0.0001);
			extentY =  System.Math.Max( extent.rsc, (double)0.0001);
			// The ratios are (vf of ahu[1] minus vf of ahu[0]) / extentX and (vg of ahu[2] minus
			// vg of ahu[1]) / extentY. The smaller ratio is floored at 0.01 and then scaled by
			// 0.9. For example, 200/10 = 20 and 100/20 = 5 give rte 4.5. An Rui still holding its
			// ±1E+20 sentinels makes both ratios tiny, so rte becomes 0.01 * 0.9 = 0.009.
			rte =  System.Math.Max((double)0.01, System.Math.Min(((rd.ahu[ (short)1]).vf - (rd.ahu[ (short)0]).vf)/ extentX, ((rd.ahu[ (short)2]).vg - (rd.ahu[ (short)1]).vg)/ extentY)) * 0.9;
		}
		/// <summary>
		/// Zooms by (20 + |rma|) / 20: rma 20 doubles rte, rma -20 halves it and rma 0 leaves it
		/// unchanged. Steps of +rma and -rma cancel each other out.
		/// </summary>
		public virtual void rtp(double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double factor = (double)0;
			factor =  ((double)20 +  System.Math.Abs( rma))/ (double)20;
			rte *=  rma < (double)0 ? (1/ factor) : factor;
		}
		/// <summary>
		/// Returns a copy of a copy of rd, so callers never receive the rd object itself.
		/// </summary>
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em rtq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em retValue = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(
				GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em copy = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(
				GlobalContext);
			copy = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)rd.__getDeepCopy( GlobalContext);
			retValue = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)copy.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Applies rotation then translation through rtd, scales through rub, and offsets from the
		/// center. With rrr 100, rrs 50, rte 2 and a transformed point (3, 4, z), the result is
		/// (106, 42) whatever z is.
		/// </summary>
		public virtual Rtt rtx(Rsa rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rtt retValue = new Rtt(
				GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rsa transformed = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rsa(
				GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtt projected = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtt(
				GlobalContext);
			transformed =  rru.rtd( rsj.rsb,  rsj.rsc,  rsj.rsd, GlobalContext);
			projected = rub( transformed, GlobalContext);
			retValue.rsb = (short)rrr + projected.rsb;
			// y is subtracted, so a positive transformed y moves the result toward smaller rsc
			// values.
			retValue.rsc = (short)rrs - projected.rsc;
			return retValue;
		}
		/// <summary>
		/// Builds a rotation of rum radians about axis rsj and composes it with the current matrix.
		/// It stores a copy into rru.rrw and always returns 0.
		/// </summary>
		public virtual double rtz(Rsa rsj, double rum, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			Rrx rotation = new Rrx(
				GlobalContext);
			rotation.rsq( rsj,  rum, GlobalContext);
			// rsh forms rotation * current, so the new rotation is applied after the existing one
			// when a vector is multiplied on the right.
			rotation.rsh( rru.rtb(GlobalContext), GlobalContext);
			rru.rrw = (Rrx)rotation.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// rd receives the result of __getDeepCopy rather than kvk itself, and the center is
		/// derived from it. The (short) casts truncate toward zero, so vf values 10 and 25 give rrr
		/// = 17.
		/// </summary>
		public virtual bool rua(_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em kvk, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			kvk =  (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)kvk.__getDeepCopy( GlobalContext);
			bool retValue = false;
			rd =  (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)kvk.__getDeepCopy( GlobalContext);
			rrr = (short)(((rd.ahu[ (short)1]).vf + (rd.ahu[ (short)0]).vf)/ 2);
			rrs = (short)(((rd.ahu[ (short)2]).vg + (rd.ahu[ (short)0]).vg)/ 2);
			return retValue;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Projects by scaling x and y with rte and discarding z, so there is no perspective
		/// divide.
		/// </summary>
		public virtual Rtt rub(Rsa rul, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rtt retValue = new Rtt(
				GlobalContext);
			retValue.rsb =  rte * rul.rsb;
			retValue.rsc =  rte * rul.rsc;
			return retValue;
		}
		/// <summary>
		/// Same computation as rtx, but the point is given as three separate coordinates.
		/// </summary>
		public virtual Rtt ruc(double esw, double cge, double rst, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rtt retValue = new Rtt(
				GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rsa transformed = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rsa(
				GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtt projected = new _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Rtt(
				GlobalContext);
			transformed =  rru.rtd( esw,  cge,  rst, GlobalContext);
			projected =  rub( transformed, GlobalContext);
			retValue.rsb = (short)rrr + projected.rsb;
			retValue.rsc = (short)rrs - projected.rsc;
			return retValue;
		}
		/// <summary>
		/// Moves the live translation by rsj * rma in place; rma -1 moves it back by rsj. Always
		/// returns false.
		/// </summary>
		public virtual bool rue(Rsa rsj, double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Rsa translation = default(Rsa);
			translation =  rru.rtc(GlobalContext);
			translation.rsg( rsj,  rma, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// View transform: rrw rotates and rta is then added.
	/// </summary>
	public class Rrv {
		public Rrx rrw;
		public Rsa rta;
		public Rrv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rrw = new Rrx(
				GlobalContext);
			this.rta = new Rsa(
				GlobalContext);
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrv retValue = new Rrv(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrv obj1 = (Rrv)obj;
			rrw = (Rrx)obj1.rrw.__getDeepCopy(GlobalContext);
			rta = (Rsa)obj1.rta.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Returns the rrw field itself, so calling rsr, rsq or rsh on the result changes this
		/// transform.
		/// </summary>
		public virtual Rrx rtb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx retValue = default(Rrx);
			Rrx matrix = default(Rrx);
			matrix =  rrw;
			retValue =  matrix;
			return retValue;
		}
		/// <summary>
		/// Returns the rta field itself, which is how rto and rue edit the translation in place.
		/// </summary>
		public virtual Rsa rtc(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa retValue = default(Rsa);
			Rsa translation = default(Rsa);
			translation =  rta;
			retValue =  translation;
			return retValue;
		}
		/// <summary>
		/// Result is rrw * (esw, cge, rst) + rta. With the identity matrix and rta (1, 2, 3), the
		/// point (4, 5, 6) becomes (5, 7, 9).
		/// </summary>
		public virtual Rsa rtd(double esw, double cge, double rst, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa retValue = new Rsa(
				GlobalContext);
			retValue =  rrw.nll( esw,  cge,  rst, GlobalContext);
			retValue.rsf( rta, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// 3x3 matrix in row-major order: rry[3*r + c] is row r, column c, and nll multiplies it by a
	/// column vector.
	/// </summary>
	public class Rrx {
		public double[] rry;
		public Rrx(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			// Starts as the identity, so a fresh Rrv leaves points unrotated.
			this.rry =  _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(new int[]{9},GlobalContext);
			(this.rry[ (short)0]) = 1.0;
			(this.rry[ (short)1]) = 0.0;
			(this.rry[ (short)2]) = 0.0;
			(this.rry[ (short)3]) = 0.0;
			(this.rry[ (short)4]) = 1.0;
			(this.rry[ (short)5]) = 0.0;
			(this.rry[ (short)6]) = 0.0;
			(this.rry[ (short)7]) = 0.0;
			(this.rry[ (short)8]) = 1.0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrx retValue = new Rrx(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Passes obj1.rry first and this rry second, the same argument order rsh uses to snapshot
		/// rry into previous.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx obj1 = (Rrx)obj;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(obj1.rry,rry,GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Returns the product of the matrix and the column vector (esw, cge, rst) as a new Rsa;
		/// the matrix itself is not changed.
		/// </summary>
		public virtual Rsa nll(double esw, double cge, double rst, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa retValue = new Rsa(
				GlobalContext);
			retValue.rsb = (rry[ (short)0]) *  esw + (rry[ (short)1]) *  cge + (rry[ (short)2]) *  rst;
			retValue.rsc = (rry[ (short)3]) *  esw + (rry[ (short)4]) *  cge + (rry[ (short)5]) *  rst;
			retValue.rsd = (rry[ (short)6]) *  esw + (rry[ (short)7]) *  cge + (rry[ (short)8]) *  rst;
			return retValue;
		}
		/// <summary>
		/// Axis-angle rotation matrix with the angle rsu in radians, since System.Math.Cos and Sin
		/// take radians. Example: axis (0, 0, 1) with rsu = pi/2 gives rows (0, -1, 0), (1, 0, 0),
		/// (0, 0, 1), which map (1, 0, 0) to (0, 1, 0).
		/// </summary>
		public virtual bool rsq(Rsa rsj, double rsu, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Rsa axis = new Rsa(
				GlobalContext);
			double cosine = (double)0;
			double sine = (double)0;
			double versine = (double)0;
			double x = (double)0;
			double y = (double)0;
			double z = (double)0;
			// The axis is normalized on a copy, so the caller's rsj keeps its length. A zero axis
			// stays zero, and the matrix then reduces to cos(rsu) times the identity.
			axis =  (Rsa)rsj.__getDeepCopy( GlobalContext);
			axis.rse( GlobalContext);
			cosine =  System.Math.Cos( rsu);
			sine =  System.Math.Sin( rsu);
			// 2 sin²(rsu/2) equals 1 - cos(rsu).
			versine = (double)2 *  System.Math.Pow( System.Math.Sin( rsu/2), (double)2);
			x =  axis.rsb;
			y =  axis.rsc;
			z =  axis.rsd;
			rry[ (short)0] =  cosine +  x * x * versine;
			rry[ (short)1] =  x * y * versine -  z *  sine;
			rry[ (short)2] =  x * z * versine +  y *  sine;
			rry[ (short)3] =  x * y * versine +  z *  sine;
			rry[ (short)4] =  cosine +  y * y * versine;
			rry[ (short)5] =  y * z * versine -  x *  sine;
			rry[ (short)6] =  x * z * versine -  y *  sine;
			rry[ (short)7] =  y * z * versine +  x *  sine;
			rry[ (short)8] =  cosine +  z * z * versine;
			return retValue;
		}
		/// <summary>
		/// The arguments fill rry in row-major order: the first three form row 0, the next three
		/// row 1 and the last three row 2.
		/// </summary>
		public virtual void rsr(double nln, double nlo, double rsv, double nlp, double nlq, double rsw, double rsx, double rsy, double rsz, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.rry[ (short)0] =  nln;
			this.rry[ (short)1] =  nlo;
			this.rry[ (short)2] =  rsv;
			this.rry[ (short)3] =  nlp;
			this.rry[ (short)4] =  nlq;
			this.rry[ (short)5] =  rsw;
			this.rry[ (short)6] =  rsx;
			this.rry[ (short)7] =  rsy;
			this.rry[ (short)8] =  rsz;
		}
		public virtual void rsf(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Replaces this matrix with this * gek.
		/// </summary>
		public virtual bool rsh(Rrx gek, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double[] previous;
			short row = 0;
			short column = 0;
			previous =  _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(new int[]{9},GlobalContext);
			row = (short)0;
			column = (short)0;
			// Snapshots rry into previous because the loop overwrites entries of rry that later
			// iterations of the same row still read.
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(rry,previous,GlobalContext);
			row = (short)0;
			while (   (row <= (short)2)) {
				column = (short)0;
				while (   (column <= (short)2)) {
					(rry[ (short)3 * row + column]) =  (previous[ (short)3 * row]) * (gek.rry[ column]) +  (previous[ (short)3 * row + (short)1]) * (gek.rry[ (short)3 + column]) +  (previous[ (short)3 * row + (short)2]) * (gek.rry[ (short)6 + column]);
					column ++;
				}
				row ++;
			}
			return retValue;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// Three-component vector with components rsb, rsc and rsd, whose methods mostly change it in
	/// place.
	/// </summary>
	public class Rsa {
		public double rsb;
		public double rsc;
		public double rsd;
		public Rsa(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rsb = (double)0;
			this.rsc = (double)0;
			this.rsd = (double)0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rsa retValue = new Rsa(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa obj1 = (Rsa)obj;
			rsb = obj1.rsb;
			rsc = obj1.rsc;
			rsd = obj1.rsd;
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Scales the vector to unit length, except that a zero-length vector is left as it is
		/// instead of being divided by zero.
		/// </summary>
		public virtual bool rse(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				rsb = rsb/ length;
				rsc = rsc/ length;
				rsd = rsd/ length;
			}
			return retValue;
		}
		public virtual void rsf(Rsa rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			rsb +=  rsj.rsb;
			rsc +=  rsj.rsc;
			rsd +=  rsj.rsd;
		}
		/// <summary>
		/// In-place this += rsj * rma; rto uses rma -1 to subtract.
		/// </summary>
		public virtual void rsg(Rsa rsj, double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			rsb +=  rsj.rsb *  rma;
			rsc +=  rsj.rsc *  rma;
			rsd +=  rsj.rsd *  rma;
		}
		public virtual bool rsh(double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			rsb = rsb* rma;
			rsc = rsc* rma;
			rsd = rsd* rma;
			return retValue;
		}
		/// <summary>
		/// Cross product this x rsj returned as a new vector, for example (1, 0, 0) x (0, 1, 0) =
		/// (0, 0, 1).
		/// </summary>
		public virtual Rsa rsi(Rsa rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rsa retValue = new Rsa(
				GlobalContext);
			retValue.rsb =  rsc *  rsj.rsd -  rsd *  rsj.rsc;
			retValue.rsc =  rsj.rsb *  rsd -  rsb *  rsj.rsd;
			retValue.rsd =  rsb *  rsj.rsc -  rsc *  rsj.rsb;
			return retValue;
		}
		public virtual double Length(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( rsb *  rsb +  rsc *  rsc +  rsd *  rsd);
			return retValue;
		}
	}
	/// <summary>
	/// Two-component counterpart of Rsa; rub and rtx return their results as this type.
	/// </summary>
	public class Rtt {
		public double rsb;
		public double rsc;
		public Rtt(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rsb = (double)0;
			this.rsc = (double)0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rtt retValue = new Rtt(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rtt obj1 = (Rtt)obj;
			rsb = obj1.rsb;
			rsc = obj1.rsc;
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual bool rsh(double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			rsb = rsb* rma;
			rsc = rsc* rma;
			return retValue;
		}
		public virtual bool rse(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				rsb = rsb/ length;
				rsc = rsc/ length;
			}
			return retValue;
		}
		/// <summary>
		/// Dot product of the two 2D vectors.
		/// </summary>
		public virtual double rtu(Rtt rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  rsb *  rsj.rsb +  rsc *  rsj.rsc;
			return retValue;
		}
		public virtual double Length(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( rsb *  rsb +  rsc *  rsc);
			return retValue;
		}
		public virtual void rsf(Rtt rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			rsb +=  rsj.rsb;
			rsc +=  rsj.rsc;
		}
		/// <summary>
		/// Distance between the two points, using the expanded form of the squared differences; (3,
		/// 4) and (0, 0) give 5.
		/// </summary>
		public virtual double rtv(Rtt rsj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( rsb *  rsb - (double)2 *  rsb *  rsj.rsb +  rsj.rsb *  rsj.rsb +  rsc *  rsc - (double)2 *  rsc *  rsj.rsc +  rsj.rsc *  rsj.rsc);
			return retValue;
		}
		public virtual bool rtw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			return retValue;
		}
		public virtual void rsg(Rtt rsj, double rma, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			rsb +=  rsj.rsb *  rma;
			rsc +=  rsj.rsc *  rma;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// Axis-aligned bounds: ruj holds the lower corner and ruk the upper corner, and rto reads
	/// both.
	/// </summary>
	public class Rui {
		public Rsa ruj;
		public Rsa ruk;
		public Rui(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Empty bounds start with ruj at +1E+20 and ruk at -1E+20, so the first point included
		/// replaces both.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.ruj = new Rsa(
				GlobalContext);
			this.ruj.rsb = (double)1E+20;
			this.ruj.rsc = (double)1E+20;
			this.ruj.rsd = (double)1E+20;
			this.ruk = new Rsa(
				GlobalContext);
			this.ruk.rsb = (double)-1E+20;
			this.ruk.rsc = (double)-1E+20;
			this.ruk.rsd = (double)-1E+20;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rui retValue = new Rui(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rui obj1 = (Rui)obj;
			ruj = (Rsa)obj1.ruj.__getDeepCopy(GlobalContext);
			ruk = (Rsa)obj1.ruk.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Resets the bounds to the same empty sentinels that __init uses, keeping the existing ruj
		/// and ruk objects.
		/// </summary>
		public virtual void evd(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ruk.rsb = (double)-1E+20;
			ruk.rsc = (double)-1E+20;
			ruk.rsd = (double)-1E+20;
			ruj.rsb = (double)1E+20;
			ruj.rsc = (double)1E+20;
			ruj.rsd = (double)1E+20;
		}
	}
	public class Ruq {
		public Rus rur;
		public long rvd;
		public short rve;
		public short rvf;
		public Ruq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// rur starts as null.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rur = null;
			this.rvd = 4278190080L;
			this.rve = 2;
			this.rvf = 0;
		}
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Ruq retValue = new Ruq(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Ruq obj1 = (Ruq)obj;
			// rur is assigned directly rather than through __getDeepCopy, unlike the object fields
			// of the other types here.
			rur = obj1.rur;
			rvd = obj1.rvd;
			rve = obj1.rve;
			rvf = obj1.rvf;
		}
		public virtual bool arm(bool crs, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
	}
}
