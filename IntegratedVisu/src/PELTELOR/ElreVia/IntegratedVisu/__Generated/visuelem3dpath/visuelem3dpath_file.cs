/*
 * Models a 3D view that maps model points to screen coordinates. Rrx is a 3x3 row-major matrix,
 * Transform3D pairs it with a translation, and Xqo adds the screen area, its centre and a zoom
 * factor. A point goes through Transform3D.rtd (rotate, then add the translation) and then through
 * ProjectOrthographic (drop Z, scale x and y by xry). It is then offset from the screen centre,
 * with Y subtracted. SetViewBounds has to come before xsi because xsi reads the screen area to
 * pick the zoom, and the rotation has to be set before xsi because the fit is computed for the
 * current rotation. GetMatrix and GetTranslation hand out the stored objects, so xsi,
 * SetRotationRows and TranslateView change the view in place, while RotateView replaces the matrix
 * object.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	/// <summary>
	/// View state: the rd screen area, the screen centre (rrr, rrs), the rotation and translation
	/// in xqs, and the zoom factor xry.
	/// </summary>
	public class Xqo {
		/// <summary>
		/// Only the first three Items are read. xsi takes the width as Items[1].X - Items[0].X and
		/// the height as Items[2].Y - Items[1].Y, and SetViewBounds takes the centre from Items 0,
		/// 1 and 2.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rd;
		public short rrr;
		public short rrs;
		public Transform3D xqs;
		public double xry;
		/// <summary>
		/// Runs arm and so __init, which gives an empty rd, centre (0,0), an identity rotation, a
		/// zero translation and zoom 1.0.
		/// </summary>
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
			this.xqs = new Transform3D(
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
			// xqs is rebuilt with Transform3D.__getDeepCopy, which makes a new matrix object and a
			// new translation vector for the copy.
			rd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)obj1.rd.__getDeepCopy(GlobalContext);
			rrr = obj1.rrr;
			rrs = obj1.rrs;
			xqs = (Transform3D)obj1.xqs.__getDeepCopy(GlobalContext);
			xry = obj1.xry;
		}
		/// <summary>
		/// Resets the whole view through __init and returns false.
		/// </summary>
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Returns the current zoom xry.
		/// </summary>
		public virtual double xrz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			double scale = (double)0;
			scale =  xry;
			retValue =  scale;
			return retValue;
		}
		/// <summary>
		/// Writes ruf, rug and their cross product ruf×rug as the three matrix rows, so a point's
		/// rotated X is its dot product with ruf, its Y is its dot product with rug and its Z is
		/// its dot product with the normal. Example: ruf=(1,0,0) and rug=(0,1,0) give the normal
		/// (0,0,1) and the identity. Nothing is normalized, so the matrix is a rotation only when
		/// ruf and rug are unit length and perpendicular.
		/// </summary>
		public virtual void SetRotationRows(Vector3D ruf, Vector3D rug, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D normal = new Vector3D(
				GlobalContext);
			normal =  ruf.rsi(rug, GlobalContext);
			xqs.GetMatrix(GlobalContext).rsr( ruf.X, ruf.Y, ruf.Z,  rug.X,  rug.Y,  rug.Z,  normal.X,  normal.Y,  normal.Z, GlobalContext);
		}
		/// <summary>
		/// Fits the box ruh into the screen area. It rotates all eight corners, takes the bounding
		/// box of the rotated corners, centres it, pushes it back in depth and chooses a zoom. ruh
		/// should be a filled box: with the ±1E+20 start values from BoundingBox3D, the extents become huge
		/// and the zoom falls to its lower clamp.
		/// </summary>
		public virtual void xsi(BoundingBox3D ruh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx rotation = default(Rrx);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D[] corners;
			short index = 0;
			Vector3D minimum = new Vector3D(
				GlobalContext);
			Vector3D maximum = new Vector3D(
				GlobalContext);
			Vector3D extent = new Vector3D(
				GlobalContext);
			Vector3D translation = new Vector3D(
				GlobalContext);
			double maxExtent = (double)0;
			double maxDepth = (double)0;
			double extentX = (double)0;
			double extentY = (double)0;
			// This holds the same matrix object as xqs, not a copy.
			rotation =  xqs.GetMatrix(GlobalContext);
			corners =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_57(new int[]{8},GlobalContext);
			for (short i = 0; i < (short)8; i++) {
				corners[i] = new Vector3D(
					GlobalContext);
			}
			// The corner index encodes one choice per axis: 4 selects Max.X, 2 selects Max.Y and 1
			// selects Max.Z, so corner 0 is all Min and corner 7 is all Max. Only the rotation is
			// applied here; the translation is not used and is overwritten below.
			corners[0] =  rotation.nll( ruh.Min.X,  ruh.Min.Y,  ruh.Min.Z, GlobalContext);
			corners[1] =  rotation.nll( ruh.Min.X,  ruh.Min.Y,  ruh.Max.Z, GlobalContext);
			corners[2] =  rotation.nll( ruh.Min.X,  ruh.Max.Y,  ruh.Min.Z, GlobalContext);
			corners[3] =  rotation.nll( ruh.Min.X,  ruh.Max.Y,  ruh.Max.Z, GlobalContext);
			corners[4] =  rotation.nll( ruh.Max.X,  ruh.Min.Y,  ruh.Min.Z, GlobalContext);
			corners[5] =  rotation.nll( ruh.Max.X,  ruh.Min.Y,  ruh.Max.Z, GlobalContext);
			corners[6] =  rotation.nll( ruh.Max.X,  ruh.Max.Y,  ruh.Min.Z, GlobalContext);
			corners[7] =  rotation.nll( ruh.Max.X,  ruh.Max.Y,  ruh.Max.Z, GlobalContext);
			// Sentinel start values, so the first corner sets both bounds on every axis.
			minimum.X = (double)1E+20;
			minimum.Y = (double)1E+20;
			minimum.Z = (double)1E+20;
			maximum.X = (double)-1E+20;
			maximum.Y = (double)-1E+20;
			maximum.Z = (double)-1E+20;
			index = (short)0;
			while (   (index <= (short)7)) {
				minimum.X =  System.Math.Min( minimum.X,  corners[index].X);
				minimum.Y =  System.Math.Min( minimum.Y,  corners[index].Y);
				minimum.Z =  System.Math.Min( minimum.Z,  corners[index].Z);
				maximum.X =  System.Math.Max( maximum.X,  corners[index].X);
				maximum.Y =  System.Math.Max( maximum.Y,  corners[index].Y);
				maximum.Z =  System.Math.Max( maximum.Z,  corners[index].Z);
				index ++;
			}
			// maximum is copied first because AddScaled works in place; the copy minus minimum
			// gives the extent on each axis.
			extent =  (Vector3D)maximum.__getDeepCopy(GlobalContext);
			extent.AddScaled( minimum, (double)-1, GlobalContext);
			// The largest extent, floored at 0.0001, sets the depth push; the floor keeps a box of
			// zero size, such as a single point, from giving an extent of zero.
			maxExtent =  System.Math.Max((double)0.0001, System.Math.Max( extent.X, System.Math.Max( extent.Y,  extent.Z)));
			// The largest absolute Z of the rotated box.
			maxDepth =  System.Math.Max( System.Math.Abs( minimum.Z),  System.Math.Abs( maximum.Z));
			// GetTranslation returns the rta object itself, so the writes below change xqs's translation
			// directly.
			translation =  xqs.GetTranslation(GlobalContext);
			// Moves the centre of the rotated box to x=y=0, which ProjectPoint then maps onto the
			// screen centre (rrr, rrs). Example: a rotated X range of -2..6 gives translation.X =
			// -2.
			translation.X =  ((double)0) - (maximum.X+minimum.X)/2;
			translation.Y =  ((double)0) - (maximum.Y+minimum.Y)/2;
			// Pushes the box back by its largest depth plus 1.5 times its largest extent.
			// ProjectOrthographic ignores Z, so this shift does not move projected screen
			// positions.
			translation.Z =  ((double)0) - (maxDepth + (double)1.5 * maxExtent);
			// The per-axis floors keep the divisions below from dividing by zero when the box is
			// flat in X or Y.
			extentX =  System.Math.Max( extent.X, (double)0.0001);
			extentY =  System.Math.Max( extent.Y, (double)0.0001);
			// The zoom is the smaller of width/extentX and height/extentY, clamped to at least
			// 0.01 and then multiplied by 0.9, so it never falls below 0.009 and leaves a margin.
			// Example: width 400, height 300 and extents 8 and 4 give min(50, 75) = 50, and 50 ×
			// 0.9 = 45. A screen area with a negative width or height gives a negative ratio,
			// which hits the 0.01 clamp.
			xry =  System.Math.Max((double)0.01, System.Math.Min(((rd.Items[ (short)1]).X - (rd.Items[ (short)0]).X)/ extentX, ((rd.Items[ (short)2]).Y - (rd.Items[ (short)1]).Y)/ extentY)) * 0.9;
		}
		/// <summary>
		/// Multiplies the zoom by (20+|rma|)/20 when rma is positive and divides by it when rma is
		/// negative; rma=0 leaves the zoom unchanged. Example: rma=5 gives a factor of 1.25, so
		/// zooming by +5 and then by -5 restores the zoom. No clamp is applied here.
		/// </summary>
		public virtual void ZoomBy(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double factor = (double)0;
			factor =  ((double)20 +  System.Math.Abs( rma))/ (double)20;
			xry *=  rma < (double)0 ? (1/ factor) : factor;
		}
		/// <summary>
		/// Passes rd through __getDeepCopy twice and returns the second result, not rd itself.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetViewBounds(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(
				GlobalContext);
			copy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rd.__getDeepCopy( GlobalContext);
			retValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)copy.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Example: centre (200,150), zoom 45 and a point whose transformed coordinates are (1,2,z)
		/// give a projected point of (45,90) and a screen point of (245,60). Y is subtracted, so a
		/// larger model Y gives a smaller screen Y. The result keeps its fractional part.
		/// </summary>
		public virtual Vector2D ProjectPoint(Vector3D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector2D retValue = new Vector2D(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D transformed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(
				GlobalContext);
			transformed =  xqs.rtd( rsj.X,  rsj.Y,  rsj.Z, GlobalContext);
			projected = ProjectOrthographic( transformed, GlobalContext);
			retValue.X = (short)rrr + projected.X;
			retValue.Y = (short)rrs - projected.Y;
			return retValue;
		}
		/// <summary>
		/// Builds a rotation of rum radians about rsj and multiplies it in front of the current
		/// matrix, so points are rotated first by the old matrix and then by the new rotation. The
		/// matrix object in xqs is replaced, so matrices taken earlier from GetMatrix keep their
		/// old values. The translation is unchanged and is still added after the rotation. Returns
		/// 0.
		/// </summary>
		public virtual double RotateView(Vector3D rsj, double rum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			Rrx rotation = new Rrx(
				GlobalContext);
			rotation.rsq( rsj,  rum, GlobalContext);
			rotation.rsh( xqs.GetMatrix(GlobalContext), GlobalContext);
			xqs.rrw = (Rrx)rotation.__getDeepCopy( GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Stores kvk in rd after passing it through __getDeepCopy twice. The centre is set to the
		/// midpoint of Items 0 and 1 in X and of Items 0 and 2 in Y. Example: Items[0]=(0,0),
		/// Items[1].X=400 and Items[2].Y=300 give the centre (200,150). Returns false.
		/// </summary>
		public virtual bool SetViewBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots kvk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			kvk =  (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)kvk.__getDeepCopy( GlobalContext);
			bool retValue = false;
			rd =  (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)kvk.__getDeepCopy( GlobalContext);
			rrr = (short)(((rd.Items[ (short)1]).X + (rd.Items[ (short)0]).X)/ 2);
			rrs = (short)(((rd.Items[ (short)2]).Y + (rd.Items[ (short)0]).Y)/ 2);
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// An orthographic projection: depth (Z) is dropped and x and y are only scaled by the
		/// zoom.
		/// </summary>
		public virtual Vector2D ProjectOrthographic(Vector3D rul, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector2D retValue = new Vector2D(
				GlobalContext);
			retValue.X =  xry * rul.X;
			retValue.Y =  xry * rul.Y;
			return retValue;
		}
		/// <summary>
		/// This does the same as ProjectPoint but takes the three coordinates separately.
		/// </summary>
		public virtual Vector2D ProjectCoordinates(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector2D retValue = new Vector2D(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D transformed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector3D(
				GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D projected = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelem3dpath.Vector2D(
				GlobalContext);
			transformed =  xqs.rtd( esw,  cge,  rst, GlobalContext);
			projected =  ProjectOrthographic( transformed, GlobalContext);
			retValue.X = (short)rrr + projected.X;
			retValue.Y = (short)rrs - projected.Y;
			return retValue;
		}
		/// <summary>
		/// Adds rsj scaled by rma to the stored translation in place. The translation is added
		/// after the rotation, so the shift runs along the view axes. Example: rsj=(1,0,0) and
		/// rma=10 move projected points right by 10·xry. Returns false.
		/// </summary>
		public virtual bool TranslateView(Vector3D rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Vector3D translation = default(Vector3D);
			translation =  xqs.GetTranslation(GlobalContext);
			translation.AddScaled( rsj,  rma, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// rrw is the rotation matrix and rta is the translation; rtd applies rrw first and then adds
	/// rta.
	/// </summary>
	public class Transform3D {
		public Rrx rrw;
		public Vector3D rta;
		public Transform3D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.rrw = new Rrx(
				GlobalContext);
			this.rta = new Vector3D(
				GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Transform3D retValue = new Transform3D(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Both parts are rebuilt through their own __getDeepCopy, so the copy holds neither the
		/// source's matrix object nor its translation vector.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Transform3D obj1 = (Transform3D)obj;
			rrw = (Rrx)obj1.rrw.__getDeepCopy(GlobalContext);
			rta = (Vector3D)obj1.rta.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Returns the stored rrw object itself, so writes made through the result, such as
		/// SetRotationRows' rsr call, change this transform.
		/// </summary>
		public virtual Rrx GetMatrix(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx retValue = default(Rrx);
			Rrx matrix = default(Rrx);
			matrix =  rrw;
			retValue =  matrix;
			return retValue;
		}
		/// <summary>
		/// Returns the stored translation object, not a copy. xsi and TranslateView rely on this to change it
		/// in place.
		/// </summary>
		public virtual Vector3D GetTranslation(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D retValue = default(Vector3D);
			Vector3D translation = default(Vector3D);
			translation =  rta;
			retValue =  translation;
			return retValue;
		}
		/// <summary>
		/// Example: identity matrix, rta=(-2,0,-10) and point (1,1,1) give (-1,1,-9).
		/// </summary>
		public virtual Vector3D rtd(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D retValue = new Vector3D(
				GlobalContext);
			retValue =  rrw.nll( esw,  cge,  rst, GlobalContext);
			retValue.rsf( rta, GlobalContext);
			return retValue;
		}
	}
	/// <summary>
	/// A 3x3 matrix stored row-major in Elements, so entry (row, column) is Elements[3*row+column];
	/// __init sets the identity.
	/// </summary>
	public class Rrx {
		public double[] Elements;
		public Rrx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.Elements =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_45(new int[]{9},GlobalContext);
			(this.Elements[ (short)0]) = 1.0;
			(this.Elements[ (short)1]) = 0.0;
			(this.Elements[ (short)2]) = 0.0;
			(this.Elements[ (short)3]) = 0.0;
			(this.Elements[ (short)4]) = 1.0;
			(this.Elements[ (short)5]) = 0.0;
			(this.Elements[ (short)6]) = 0.0;
			(this.Elements[ (short)7]) = 0.0;
			(this.Elements[ (short)8]) = 1.0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Rrx retValue = new Rrx(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Rrx obj1 = (Rrx)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(obj1.Elements,Elements,GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Multiplies the matrix by the column vector (esw, cge, rst) and returns a new vector;
		/// each output coordinate is the dot product of one row with the input.
		/// </summary>
		public virtual Vector3D nll(double esw, double cge, double rst, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D retValue = new Vector3D(
				GlobalContext);
			retValue.X = (Elements[ (short)0]) *  esw + (Elements[ (short)1]) *  cge + (Elements[ (short)2]) *  rst;
			retValue.Y = (Elements[ (short)3]) *  esw + (Elements[ (short)4]) *  cge + (Elements[ (short)5]) *  rst;
			retValue.Z = (Elements[ (short)6]) *  esw + (Elements[ (short)7]) *  cge + (Elements[ (short)8]) *  rst;
			return retValue;
		}
		/// <summary>
		/// Axis-angle rotation (Rodrigues form) by rsu radians about rsj. The axis is normalized on
		/// a copy, so rsj itself is not changed. versine is 2·sin²(rsu/2), which equals 1-cos(rsu).
		/// Example: rsu=π/2 about (0,0,1) gives the rows (0,-1,0), (1,0,0) and (0,0,1), which turn
		/// (1,0,0) into (0,1,0). A zero axis stays zero after rse, which leaves cos(rsu) on the
		/// diagonal and zeros elsewhere. Returns false.
		/// </summary>
		public virtual bool rsq(Vector3D rsj, double rsu, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			Vector3D axis = new Vector3D(
				GlobalContext);
			double cosine = (double)0;
			double sine = (double)0;
			double versine = (double)0;
			double x = (double)0;
			double y = (double)0;
			double z = (double)0;
			axis =  (Vector3D)rsj.__getDeepCopy( GlobalContext);
			axis.rse( GlobalContext);
			cosine =  System.Math.Cos( rsu);
			sine =  System.Math.Sin( rsu);
			versine = (double)2 *  System.Math.Pow( System.Math.Sin( rsu/2), (double)2);
			x =  axis.X;
			y =  axis.Y;
			z =  axis.Z;
			Elements[ (short)0] =  cosine +  x * x * versine;
			Elements[ (short)1] =  x * y * versine -  z *  sine;
			Elements[ (short)2] =  x * z * versine +  y *  sine;
			Elements[ (short)3] =  x * y * versine +  z *  sine;
			Elements[ (short)4] =  cosine +  y * y * versine;
			Elements[ (short)5] =  y * z * versine -  x *  sine;
			Elements[ (short)6] =  x * z * versine -  y *  sine;
			Elements[ (short)7] =  y * z * versine +  x *  sine;
			Elements[ (short)8] =  cosine +  z * z * versine;
			return retValue;
		}
		/// <summary>
		/// Sets all nine entries in row-major order: the first three arguments form row 0, the next
		/// three row 1 and the last three row 2.
		/// </summary>
		public virtual void rsr(double nln, double nlo, double rsv, double nlp, double nlq, double rsw, double rsx, double rsy, double rsz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.Elements[ (short)0] =  nln;
			this.Elements[ (short)1] =  nlo;
			this.Elements[ (short)2] =  rsv;
			this.Elements[ (short)3] =  nlp;
			this.Elements[ (short)4] =  nlq;
			this.Elements[ (short)5] =  rsw;
			this.Elements[ (short)6] =  rsx;
			this.Elements[ (short)7] =  rsy;
			this.Elements[ (short)8] =  rsz;
		}
		public virtual void rsf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Replaces this matrix with the product this × gek. The old entries are copied to previous
		/// first, because the loop overwrites a row while later columns of the same row still need
		/// its old values.
		/// </summary>
		public virtual bool rsh(Rrx gek, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double[] previous;
			short row = 0;
			short column = 0;
			previous =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_45(new int[]{9},GlobalContext);
			row = (short)0;
			column = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(Elements,previous,GlobalContext);
			row = (short)0;
			while (   (row <= (short)2)) {
				column = (short)0;
				while (   (column <= (short)2)) {
					(Elements[ (short)3 * row + column]) =  (previous[ (short)3 * row]) * (gek.Elements[ column]) +  (previous[ (short)3 * row + (short)1]) * (gek.Elements[ (short)3 + column]) +  (previous[ (short)3 * row + (short)2]) * (gek.Elements[ (short)6 + column]);
					column ++;
				}
				row ++;
			}
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// A 3D vector with x, y and z in X, Y and Z.
	/// </summary>
	public class Vector3D {
		public double X;
		public double Y;
		public double Z;
		public Vector3D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.X = (double)0;
			this.Y = (double)0;
			this.Z = (double)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Vector3D retValue = new Vector3D(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Copies the three values, so __getDeepCopy yields a separate vector with equal
		/// coordinates.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D obj1 = (Vector3D)obj;
			X = obj1.X;
			Y = obj1.Y;
			Z = obj1.Z;
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Normalizes in place to length 1; a zero vector is left unchanged instead of being
		/// divided by zero. Returns false.
		/// </summary>
		public virtual bool rse(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				X = X/ length;
				Y = Y/ length;
				Z = Z/ length;
			}
			return retValue;
		}
		/// <summary>
		/// Adds rsj in place; Transform3D.rtd uses this to add the translation.
		/// </summary>
		public virtual void rsf(Vector3D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			X +=  rsj.X;
			Y +=  rsj.Y;
			Z +=  rsj.Z;
		}
		/// <summary>
		/// Adds rsj scaled by rma in place. With rma = -1 this subtracts, as xsi does to get the
		/// extent.
		/// </summary>
		public virtual void AddScaled(Vector3D rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			X +=  rsj.X *  rma;
			Y +=  rsj.Y *  rma;
			Z +=  rsj.Z *  rma;
		}
		/// <summary>
		/// Scales all three coordinates in place by rma and returns false.
		/// </summary>
		public virtual bool xrc(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			X = X* rma;
			Y = Y* rma;
			Z = Z* rma;
			return retValue;
		}
		/// <summary>
		/// Returns the cross product this × rsj as a new vector. Example: (1,0,0)×(0,1,0) =
		/// (0,0,1).
		/// </summary>
		public virtual Vector3D rsi(Vector3D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector3D retValue = new Vector3D(
				GlobalContext);
			retValue.X =  Y *  rsj.Z -  Z *  rsj.Y;
			retValue.Y =  rsj.X *  Z -  X *  rsj.Z;
			retValue.Z =  X *  rsj.Y -  Y *  rsj.X;
			return retValue;
		}
		public virtual double Length(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( X *  X +  Y *  Y +  Z *  Z);
			return retValue;
		}
	}
	/// <summary>
	/// A 2D vector or screen point with x in X and y in Y.
	/// </summary>
	public class Vector2D {
		public double X;
		public double Y;
		public Vector2D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.X = (double)0;
			this.Y = (double)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			Vector2D retValue = new Vector2D(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Vector2D obj1 = (Vector2D)obj;
			X = obj1.X;
			Y = obj1.Y;
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Scales both coordinates in place by rma and returns false.
		/// </summary>
		public virtual bool rsh(double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			X = X* rma;
			Y = Y* rma;
			return retValue;
		}
		/// <summary>
		/// Normalizes in place to length 1; a zero vector is left unchanged. Returns false.
		/// </summary>
		public virtual bool rse(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			double length = (double)0;
			length =  this.Length(GlobalContext);
			if (   (length > (double)0)) {
				X = X/ length;
				Y = Y/ length;
			}
			return retValue;
		}
		/// <summary>
		/// Dot product of this vector and rsj.
		/// </summary>
		public virtual double rtu(Vector2D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  X *  rsj.X +  Y *  rsj.Y;
			return retValue;
		}
		public virtual double Length(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( X *  X +  Y *  Y);
			return retValue;
		}
		public virtual void rsf(Vector2D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			X +=  rsj.X;
			Y +=  rsj.Y;
		}
		/// <summary>
		/// Distance from this point to rsj, computed from the expanded form of
		/// (X-rsj.X)²+(Y-rsj.Y)². Example: (3,4) to (0,0) gives 5.
		/// </summary>
		public virtual double rtv(Vector2D rsj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double retValue = (double)0;
			retValue =  System.Math.Sqrt( X *  X - (double)2 *  X *  rsj.X +  rsj.X *  rsj.X +  Y *  Y - (double)2 *  Y *  rsj.Y +  rsj.Y *  rsj.Y);
			return retValue;
		}
		public virtual bool rtw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool retValue = false;
			return retValue;
		}
		/// <summary>
		/// Adds rsj scaled by rma in place.
		/// </summary>
		public virtual void AddScaled(Vector2D rsj, double rma, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			X +=  rsj.X *  rma;
			Y +=  rsj.Y *  rma;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
	}
	/// <summary>
	/// A bounding box with its minimum in Min and its maximum in Max.
	/// </summary>
	public class BoundingBox3D {
		public Vector3D Min;
		public Vector3D Max;
		public BoundingBox3D(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		/// <summary>
		/// Min starts at +1E+20 and Max at -1E+20, so taking Math.Min and Math.Max with any point
		/// inside that range replaces both bounds at once.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			this.Min = new Vector3D(
				GlobalContext);
			this.Min.X = (double)1E+20;
			this.Min.Y = (double)1E+20;
			this.Min.Z = (double)1E+20;
			this.Max = new Vector3D(
				GlobalContext);
			this.Max.X = (double)-1E+20;
			this.Max.Y = (double)-1E+20;
			this.Max.Z = (double)-1E+20;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext visuelem3dpath__GlobalContext = (__GlobalContext)GlobalContext;
			BoundingBox3D retValue = new BoundingBox3D(GlobalContext);
			retValue.__MOVE(this,GlobalContext);
			return retValue;
		}
		/// <summary>
		/// Min and Max are rebuilt through Vector3D.__getDeepCopy, so the copy holds no vector
		/// object of the source.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			BoundingBox3D obj1 = (BoundingBox3D)obj;
			Min = (Vector3D)obj1.Min.__getDeepCopy(GlobalContext);
			Max = (Vector3D)obj1.Max.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool crs, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool retValue = false;
			return retValue;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
		/// <summary>
		/// Puts the box back into the empty state that __init sets, reusing the existing Min and
		/// Max objects.
		/// </summary>
		public virtual void ResetToEmpty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Max.X = (double)-1E+20;
			Max.Y = (double)-1E+20;
			Max.Z = (double)-1E+20;
			Min.X = (double)1E+20;
			Min.Y = (double)1E+20;
			Min.Z = (double)1E+20;
		}
	}
}
