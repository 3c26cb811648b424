using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	/// <summary>
	/// View state: the rd screen area, the screen centre (rrr, rrs), the rotation and translation
	/// in xqs, and the zoom factor xry.
	/// </summary>
	public class Xqo {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rd;
		public short rrr;
		public short rrs;
		public Rrv xqs;
		public double xry;
		public Xqo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
				GlobalContext);
			this.rrr = 0;
			this.rrs = 0;
			this.xqs = new Rrv(
				GlobalContext);
			// A zoom of 1.0 leaves projected coordinates unscaled until xsi fits the view.
			this.xry = 1.0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Xqo retValue = new Xqo(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xqo obj1 = (Xqo)obj;
			rd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)obj1.rd.__getDeepCopy(GlobalContext);
			rrr = obj1.rrr;
			rrs = obj1.rrs;
			xqs = (Rrv)obj1.xqs.__getDeepCopy(GlobalContext);
			xry = obj1.xry;
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual double xrz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			double scale = (double)0;
			scale =  xry;
			retValue =  scale;
			return retValue;
		}
		/// <summary>
		/// Loads the rotation rows as ruf, rug and their cross product ruf × rug. The result is a
		/// true rotation only when ruf and rug are unit length and perpendicular; the rows are not
		/// normalised here.
		/// </summary>
		public virtual void xsb(Path3dElementXqy ruf, Path3dElementXqy rug, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy normal = new Path3dElementXqy(
				GlobalContext);
			normal =  ruf.rsi(rug, GlobalContext);
			xqs.xrv(GlobalContext).rsr( ruf.epy, ruf.epz, ruf.xqz,  rug.epy,  rug.epz,  rug.xqz,  normal.epy,  normal.epz,  normal.xqz, GlobalContext);
		}
		/// <summary>
		/// Fits the box ruh into the screen area. It rotates all eight corners, takes the bounding
		/// box of the rotated corners, centres it, pushes it back in depth and chooses a zoom. ruh
		/// should be a filled box: with the ±1E+20 start values from Xtb, the extents become huge
		/// and the zoom falls to its lower clamp.
		/// </summary>
		public virtual void xsi(Xtb ruh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx rotation = default(Rrx);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy[] corners;
			short index = 0;
			Path3dElementXqy minimum = new Path3dElementXqy(
				GlobalContext);
			Path3dElementXqy maximum = new Path3dElementXqy(
				GlobalContext);
			Path3dElementXqy extent = new Path3dElementXqy(
				GlobalContext);
			Path3dElementXqy translation = new Path3dElementXqy(
				GlobalContext);
			double maxExtent = (double)0;
			double maxDepth = (double)0;
			double extentX = (double)0;
			double extentY = (double)0;
			// This holds the same matrix object as xqs, not a copy.
			rotation =  xqs.xrv(GlobalContext);
			corners =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_57(new int[]{8},GlobalContext);
			for (short i = 0; i < (short)8; i++) {
				corners[i] = new Path3dElementXqy(
					GlobalContext);
			}
			// The corner index bits pick min or max, ordered x, y, z: bit 2 selects x, bit 1
			// selects y and bit 0 selects z.
			corners[0] =  rotation.nll( ruh.xtc.epy,  ruh.xtc.epz,  ruh.xtc.xqz, GlobalContext);
			corners[1] =  rotation.nll( ruh.xtc.epy,  ruh.xtc.epz,  ruh.xtd.xqz, GlobalContext);
			corners[2] =  rotation.nll( ruh.xtc.epy,  ruh.xtd.epz,  ruh.xtc.xqz, GlobalContext);
			corners[3] =  rotation.nll( ruh.xtc.epy,  ruh.xtd.epz,  ruh.xtd.xqz, GlobalContext);
			corners[4] =  rotation.nll( ruh.xtd.epy,  ruh.xtc.epz,  ruh.xtc.xqz, GlobalContext);
			corners[5] =  rotation.nll( ruh.xtd.epy,  ruh.xtc.epz,  ruh.xtd.xqz, GlobalContext);
			corners[6] =  rotation.nll( ruh.xtd.epy,  ruh.xtd.epz,  ruh.xtc.xqz, GlobalContext);
			corners[7] =  rotation.nll( ruh.xtd.epy,  ruh.xtd.epz,  ruh.xtd.xqz, GlobalContext);
			// These start values are inverted so that the first corner replaces them.
			minimum.epy = (double)1E+20;
			minimum.epz = (double)1E+20;
			minimum.xqz = (double)1E+20;
			maximum.epy = (double)-1E+20;
			maximum.epz = (double)-1E+20;
			maximum.xqz = (double)-1E+20;
			index = (short)0;
			while (   (index <= (short)7)) {
				minimum.epy =  System.Math.Min( minimum.epy,  corners[index].epy);
				minimum.epz =  System.Math.Min( minimum.epz,  corners[index].epz);
				minimum.xqz =  System.Math.Min( minimum.xqz,  corners[index].xqz);
				maximum.epy =  System.Math.Max( maximum.epy,  corners[index].epy);
				maximum.epz =  System.Math.Max( maximum.epz,  corners[index].epz);
				maximum.xqz =  System.Math.Max( maximum.xqz,  corners[index].xqz);
				index ++;
			}
			extent =  (Path3dElementXqy)maximum.__getDeepCopy(GlobalContext);
			extent.xrb( minimum, (double)-1, GlobalContext);
			// The 0.0001 floor keeps a flat or single-point box from giving a zero depth offset.
			maxExtent =  System.Math.Max((double)0.0001, System.Math.Max( extent.epy, System.Math.Max( extent.epz,  extent.xqz)));
			maxDepth =  System.Math.Max( System.Math.Abs( minimum.xqz),  System.Math.Abs( maximum.xqz));
			// xrw returns the rta object itself, so the writes below change xqs's translation
			// directly.
			translation =  xqs.xrw(GlobalContext);
			translation.epy =  ((double)0) - (maximum.epy+minimum.epy)/2;
			translation.epz =  ((double)0) - (maximum.epz+minimum.epz)/2;
			// This moves the box in front of the eye by its farthest depth plus 1.5 times its
			// largest side. For example, depth 4 and largest side 10 give a z shift of -19.
			translation.xqz =  ((double)0) - (maxDepth + (double)1.5 * maxExtent);
			extentX =  System.Math.Max( extent.epy, (double)0.0001);
			extentY =  System.Math.Max( extent.epz, (double)0.0001);
			// The zoom fits both axes and keeps a 10% margin, and the 0.01 clamp is applied before
			// the 0.9 multiplier. The area is 200 by 100 pixels, taken from points 0 and 1 for x
			// and points 1 and 2 for y. With extents of 10 by 20, the zoom is min(20, 5) × 0.9 =
			// 4.5. The smallest possible zoom is 0.009.
			xry =  System.Math.Max((double)0.01, System.Math.Min(((rd.Items[ (short)1]).X - (rd.Items[ (short)0]).X)/ extentX, ((rd.Items[ (short)2]).Y - (rd.Items[ (short)1]).Y)/ extentY)) * 0.9;
		}
		/// <summary>
		/// Multiplicative zoom step. With rma = 20, the factor is (20+20)/20 = 2, so the zoom
		/// doubles. With rma = -20 it halves. A step of +n followed by -n restores the previous
		/// zoom exactly. rma = 0 leaves the zoom unchanged.
		/// </summary>
		public virtual void xsj(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double factor = (double)0;
			factor =  ((double)20 +  System.Math.Abs( rma))/ (double)20;
			xry *=  rma < (double)0 ? (1/ factor) : factor;
		}
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots xsk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
				GlobalContext);
			// Two deep copies are made, so the caller never receives the stored rd object.
			copy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rd.__getDeepCopy( GlobalContext);
			retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)copy.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Projects a 3D point to screen coordinates. It rotates, translates and scales the point,
		/// then places it about the screen centre. Screen y grows downward, so the projected y is
		/// subtracted.
		/// </summary>
		public virtual Xsn xsq(Path3dElementXqy rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xsn retValue = new Xsn(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy transformed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xsn projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xsn(
				GlobalContext);
			transformed =  xqs.rtd( rsj.epy,  rsj.epz,  rsj.xqz, GlobalContext);
			projected = rub( transformed, GlobalContext);
			retValue.epy = (short)rrr + projected.epy;
			retValue.epz = (short)rrs - projected.epz;
			return retValue;
		}
		/// <summary>
		/// This sets the view rotation to R(axis rsj, angle rum) multiplied by the current
		/// rotation, so the new turn is applied after the existing one. The stored matrix is
		/// replaced by a copy.
		/// </summary>
		public virtual double xss(Path3dElementXqy rsj, double rum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			Rrx rotation = new Rrx(
				GlobalContext);
			rotation.rsq( rsj,  rum, GlobalContext);
			rotation.rsh( xqs.xrv(GlobalContext), GlobalContext);
			xqs.rrw = (Rrx)rotation.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// kvk is deep-copied before it is stored, so later changes by the caller do not reach rd.
		/// The centre is the midpoint of points 0 and 1 in x and of points 0 and 2 in y, truncated
		/// to short.
		/// </summary>
		public virtual bool xst(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots kvk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			kvk =  (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)kvk.__getDeepCopy( GlobalContext);
			bool retValue = false;
			rd =  (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)kvk.__getDeepCopy( GlobalContext);
			rrr = (short)(((rd.Items[ (short)1]).X + (rd.Items[ (short)0]).X)/ 2);
			rrs = (short)(((rd.Items[ (short)2]).Y + (rd.Items[ (short)0]).Y)/ 2);
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// An orthographic projection: depth (xqz) is dropped and x and y are only scaled by the
		/// zoom.
		/// </summary>
		public virtual Xsn rub(Path3dElementXqy rul, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xsn retValue = new Xsn(
				GlobalContext);
			retValue.epy =  xry * rul.epy;
			retValue.epz =  xry * rul.epz;
			return retValue;
		}
		/// <summary>
		/// This does the same as xsq but takes the three coordinates separately.
		/// </summary>
		public virtual Xsn xsv(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xsn retValue = new Xsn(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy transformed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Path3dElementXqy(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xsn projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Xsn(
				GlobalContext);
			transformed =  xqs.rtd( esw,  cge,  rst, GlobalContext);
			projected =  rub( transformed, GlobalContext);
			retValue.epy = (short)rrr + projected.epy;
			retValue.epz = (short)rrs - projected.epz;
			return retValue;
		}
		/// <summary>
		/// Moves the view translation by rsj × rma in place, through the shared rta object.
		/// </summary>
		public virtual bool xsx(Path3dElementXqy rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Path3dElementXqy translation = default(Path3dElementXqy);
			translation =  xqs.xrw(GlobalContext);
			translation.xrb( rsj,  rma, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// A transform that applies rotation rrw first and then adds translation rta.
	/// </summary>
	public class Rrv {
		public Rrx rrw;
		public Path3dElementXqy rta;
		public Rrv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rrw = new Rrx(
				GlobalContext);
			this.rta = new Path3dElementXqy(
				GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrv retValue = new Rrv(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrv obj1 = (Rrv)obj;
			rrw = (Rrx)obj1.rrw.__getDeepCopy(GlobalContext);
			rta = (Path3dElementXqy)obj1.rta.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Returns the stored matrix object, not a copy. Changes made by the caller change this
		/// transform.
		/// </summary>
		public virtual Rrx xrv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx retValue = default(Rrx);
			Rrx matrix = default(Rrx);
			matrix =  rrw;
			retValue =  matrix;
			return retValue;
		}
		/// <summary>
		/// Returns the stored translation object, not a copy. xsi and xsx rely on this to change it
		/// in place.
		/// </summary>
		public virtual Path3dElementXqy xrw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy retValue = default(Path3dElementXqy);
			Path3dElementXqy translation = default(Path3dElementXqy);
			translation =  rta;
			retValue =  translation;
			return retValue;
		}
		public virtual Path3dElementXqy rtd(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy retValue = new Path3dElementXqy(
				GlobalContext);
			retValue =  rrw.nll( esw,  cge,  rst, GlobalContext);
			retValue.rsf( rta, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// A 3×3 matrix kept row-major in nine doubles. Initialisation sets it to identity.
	/// </summary>
	public class Rrx {
		public double[] xqw;
		public Rrx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.xqw =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_45(new int[]{9},GlobalContext);
			(this.xqw[ (short)0]) = 1.0;
			(this.xqw[ (short)1]) = 0.0;
			(this.xqw[ (short)2]) = 0.0;
			(this.xqw[ (short)3]) = 0.0;
			(this.xqw[ (short)4]) = 1.0;
			(this.xqw[ (short)5]) = 0.0;
			(this.xqw[ (short)6]) = 0.0;
			(this.xqw[ (short)7]) = 0.0;
			(this.xqw[ (short)8]) = 1.0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrx retValue = new Rrx(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx obj1 = (Rrx)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(obj1.xqw,xqw,GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Returns matrix × column vector (esw, cge, rst) as a new vector.
		/// </summary>
		public virtual Path3dElementXqy nll(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy retValue = new Path3dElementXqy(
				GlobalContext);
			retValue.epy = (xqw[ (short)0]) *  esw + (xqw[ (short)1]) *  cge + (xqw[ (short)2]) *  rst;
			retValue.epz = (xqw[ (short)3]) *  esw + (xqw[ (short)4]) *  cge + (xqw[ (short)5]) *  rst;
			retValue.xqz = (xqw[ (short)6]) *  esw + (xqw[ (short)7]) *  cge + (xqw[ (short)8]) *  rst;
			return retValue;
		}
		/// <summary>
		/// Builds a rotation of rsu radians about axis rsj using the axis-angle formula. The axis
		/// is normalised on a copy, so rsj is not changed. A zero axis stays zero, which gives
		/// cos(rsu) times the identity. For example, rsu = π/2 about (0, 0, 1) gives the rows (0,
		/// -1, 0), (1, 0, 0), (0, 0, 1).
		/// </summary>
		public virtual bool rsq(Path3dElementXqy rsj, double rsu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Path3dElementXqy axis = new Path3dElementXqy(
				GlobalContext);
			double cosine = (double)0;
			double sine = (double)0;
			double versine = (double)0;
			double x = (double)0;
			double y = (double)0;
			double z = (double)0;
			axis =  (Path3dElementXqy)rsj.__getDeepCopy( GlobalContext);
			axis.rse( GlobalContext);
			cosine =  System.Math.Cos( rsu);
			sine =  System.Math.Sin( rsu);
			// 2·sin²(θ/2) equals 1 − cos θ, but it keeps precision for small angles where cos θ is
			// close to 1.
			versine = (double)2 *  System.Math.Pow( System.Math.Sin( rsu/2), (double)2);
			x =  axis.epy;
			y =  axis.epz;
			z =  axis.xqz;
			xqw[ (short)0] =  cosine +  x * x * versine;
			xqw[ (short)1] =  x * y * versine -  z *  sine;
			xqw[ (short)2] =  x * z * versine +  y *  sine;
			xqw[ (short)3] =  x * y * versine +  z *  sine;
			xqw[ (short)4] =  cosine +  y * y * versine;
			xqw[ (short)5] =  y * z * versine -  x *  sine;
			xqw[ (short)6] =  x * z * versine -  y *  sine;
			xqw[ (short)7] =  y * z * versine +  x *  sine;
			xqw[ (short)8] =  cosine +  z * z * versine;
			return retValue;
		}
		/// <summary>
		/// The arguments fill the matrix row by row.
		/// </summary>
		public virtual void rsr(double nln, double nlo, double rsv, double nlp, double nlq, double rsw, double rsx, double rsy, double rsz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.xqw[ (short)0] =  nln;
			this.xqw[ (short)1] =  nlo;
			this.xqw[ (short)2] =  rsv;
			this.xqw[ (short)3] =  nlp;
			this.xqw[ (short)4] =  nlq;
			this.xqw[ (short)5] =  rsw;
			this.xqw[ (short)6] =  rsx;
			this.xqw[ (short)7] =  rsy;
			this.xqw[ (short)8] =  rsz;
		}
		public virtual void rsf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Replaces this matrix with this × gek. The old values are copied to previous first,
		/// because each product entry reads the whole original row while the entries are being
		/// overwritten.
		/// </summary>
		public virtual bool rsh(Rrx gek, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double[] previous;
			short row = 0;
			short column = 0;
			previous =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_45(new int[]{9},GlobalContext);
			row = (short)0;
			column = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(xqw,previous,GlobalContext);
			row = (short)0;
			while (   (row <= (short)2)) {
				column = (short)0;
				while (   (column <= (short)2)) {
					(xqw[ (short)3 * row + column]) =  (previous[ (short)3 * row]) * (gek.xqw[ column]) +  (previous[ (short)3 * row + (short)1]) * (gek.xqw[ (short)3 + column]) +  (previous[ (short)3 * row + (short)2]) * (gek.xqw[ (short)6 + column]);
					column ++;
				}
				row ++;
			}
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// A 3D vector with x, y and z in epy, epz and xqz.
	/// </summary>
	public class Path3dElementXqy {
		public double epy;
		public double epz;
		public double xqz;
		public Path3dElementXqy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.epy = (double)0;
			this.epz = (double)0;
			this.xqz = (double)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Path3dElementXqy retValue = new Path3dElementXqy(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy obj1 = (Path3dElementXqy)obj;
			epy = obj1.epy;
			epz = obj1.epz;
			xqz = obj1.xqz;
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Scales to unit length. A zero vector is left unchanged instead of dividing by zero.
		/// </summary>
		public virtual bool rse(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				epy = epy/ length;
				epz = epz/ length;
				xqz = xqz/ length;
			}
			return retValue;
		}
		public virtual void rsf(Path3dElementXqy rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			epy +=  rsj.epy;
			epz +=  rsj.epz;
			xqz +=  rsj.xqz;
		}
		/// <summary>
		/// Adds rsj scaled by rma in place. With rma = -1 this subtracts, as xsi does to get the
		/// extent.
		/// </summary>
		public virtual void xrb(Path3dElementXqy rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			epy +=  rsj.epy *  rma;
			epz +=  rsj.epz *  rma;
			xqz +=  rsj.xqz *  rma;
		}
		public virtual bool xrc(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			epy = epy* rma;
			epz = epz* rma;
			xqz = xqz* rma;
			return retValue;
		}
		/// <summary>
		/// Cross product this × rsj. For example, (1, 0, 0) × (0, 1, 0) gives (0, 0, 1).
		/// </summary>
		public virtual Path3dElementXqy rsi(Path3dElementXqy rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Path3dElementXqy retValue = new Path3dElementXqy(
				GlobalContext);
			retValue.epy =  epz *  rsj.xqz -  xqz *  rsj.epz;
			retValue.epz =  rsj.epy *  xqz -  epy *  rsj.xqz;
			retValue.xqz =  epy *  rsj.epz -  epz *  rsj.epy;
			return retValue;
		}
		public virtual double Length(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( epy *  epy +  epz *  epz +  xqz *  xqz);
			return retValue;
		}
	}
	/// <summary>
	/// A 2D vector or screen point with x in epy and y in epz.
	/// </summary>
	public class Xsn {
		public double epy;
		public double epz;
		public Xsn(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.epy = (double)0;
			this.epz = (double)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Xsn retValue = new Xsn(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xsn obj1 = (Xsn)obj;
			epy = obj1.epy;
			epz = obj1.epz;
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual bool rsh(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			epy = epy* rma;
			epz = epz* rma;
			return retValue;
		}
		public virtual bool rse(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				epy = epy/ length;
				epz = epz/ length;
			}
			return retValue;
		}
		/// <summary>
		/// Dot product with rsj.
		/// </summary>
		public virtual double rtu(Xsn rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  epy *  rsj.epy +  epz *  rsj.epz;
			return retValue;
		}
		public virtual double Length(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( epy *  epy +  epz *  epz);
			return retValue;
		}
		public virtual void rsf(Xsn rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			epy +=  rsj.epy;
			epz +=  rsj.epz;
		}
		/// <summary>
		/// Distance to rsj, written as the expanded form of (a−b)². For example, the distance from
		/// (3, 4) to (0, 0) is 5.
		/// </summary>
		public virtual double rtv(Xsn rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( epy *  epy - (double)2 *  epy *  rsj.epy +  rsj.epy *  rsj.epy +  epz *  epz - (double)2 *  epz *  rsj.epz +  rsj.epz *  rsj.epz);
			return retValue;
		}
		public virtual bool rtw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			return retValue;
		}
		public virtual void xrb(Xsn rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			epy +=  rsj.epy *  rma;
			epz +=  rsj.epz *  rma;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// A bounding box with its minimum in xtc and its maximum in xtd.
	/// </summary>
	public class Xtb {
		public Path3dElementXqy xtc;
		public Path3dElementXqy xtd;
		public Xtb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// The box starts inverted, with min at +1E+20 and max at -1E+20, so that the first point
		/// added sets both ends.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.xtc = new Path3dElementXqy(
				GlobalContext);
			this.xtc.epy = (double)1E+20;
			this.xtc.epz = (double)1E+20;
			this.xtc.xqz = (double)1E+20;
			this.xtd = new Path3dElementXqy(
				GlobalContext);
			this.xtd.epy = (double)-1E+20;
			this.xtd.epz = (double)-1E+20;
			this.xtd.xqz = (double)-1E+20;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Xtb retValue = new Xtb(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Xtb obj1 = (Xtb)obj;
			xtc = (Path3dElementXqy)obj1.xtc.__getDeepCopy(GlobalContext);
			xtd = (Path3dElementXqy)obj1.xtd.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Resets the box to the same inverted empty state as initialisation.
		/// </summary>
		public virtual void eqh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			xtd.epy = (double)-1E+20;
			xtd.epz = (double)-1E+20;
			xtd.xqz = (double)-1E+20;
			xtc.epy = (double)1E+20;
			xtc.epz = (double)1E+20;
			xtc.xqz = (double)1E+20;
		}
	}
}
