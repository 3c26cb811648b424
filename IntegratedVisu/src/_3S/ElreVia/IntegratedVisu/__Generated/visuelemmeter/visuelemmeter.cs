/*
 * Keeps a radius and a table of rounded circle heights, and uses them to turn an angle into an
 * integer point on that circle. Lvq stores only the absolute radius, set by lvr and read by iqb.
 * Lvp adds the table lvs, which iqt must fill before lvy, dne or the table branches of lwx read
 * it. lwx places a point in one of three ways: plain trigonometry through lvv when lxb is set;
 * near angle 0 or ±ens, the closer of an x-driven and a y-driven table lookup; elsewhere, the
 * closest of three table points around the trigonometric x. Points are written into the vf (x) and
 * vg (y) fields of a cmpvisuhandler.V.
 */
using System;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	
	
	/// <summary>
	/// Holds only the radius iyl; construction runs arm, which resets it to 0 through __init.
	/// </summary>
	public class Lvq {
		
		#region VARIABLE INITIALISATION
		
		/// <summary>
		/// Radius; lvr and iqt store the absolute value of their argument here.
		/// </summary>
		public System.Int16 iyl;
		#endregion
		
		#region METHODS
		
		#region CONSTRUCTOR
		
		/// <summary>
		/// arm is virtual, so when an Lvp is being built this call already runs Lvp.__init.
		/// </summary>
		public Lvq(IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			this.arm(false, false, GlobalContext);
		}
		#endregion
		
		#region INITIALIZATION
		
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			this.iyl = 0;
		}
		#endregion
		
		#region DEEP COPY
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);
			Lvq result = new Lvq(GlobalContext);
			
			result.__MOVE(this, GlobalContext);
			
			return result;
		}
		
		/// <summary>
		/// obj must be an Lvq or a derived type, otherwise the cast throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Lvq src = ((Lvq) obj);

			this.iyl = src.iyl;
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is re-running __init, which resets iyl to 0.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean dqc, System.Boolean baj, IGlobalContext GlobalContext) {
			System.Boolean applicable = false;

			this.__init(GlobalContext);

			return applicable;
		}
		
		public virtual void alb(IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Stores |cti| as the radius and always returns false; unlike Lvp.iqt it builds no table.
		/// </summary>
		public virtual System.Boolean lvr(System.Int16 cti, IGlobalContext GlobalContext) {
			System.Boolean result = false;

			this.iyl = System.Math.Abs(cti);

			return result;
		}
		
		public virtual System.Int16 iqb(IGlobalContext GlobalContext) {
			System.Int16 result = 0;

			result = iyl;

			return result;
		}
		#endregion
	}
	
	/// <summary>
	/// After iqt, lvs[i] holds the rounded circle height at horizontal offset i, for 0 ≤ i ≤
	/// min(iyl, lnn).
	/// </summary>
	public class Lvp : Lvq {
		
		#region VARIABLE INITIALISATION
		
		public System.Int16[] lvs;
		#endregion
		
		#region METHODS
		
		#region CONSTRUCTOR
		
		/// <summary>
		/// The base constructor's arm call already dispatched to this class's __init, so this
		/// second call runs __init again and replaces lvs with a new array.
		/// </summary>
		public Lvp(IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			this.arm(false, false, GlobalContext);
		}
		#endregion
		
		#region INITIALIZATION
		
		/// <summary>
		/// base.__init first resets iyl to 0, so reinitialising also drops the radius; iqt must run
		/// again before the table is read.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);

			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			Lvp __thisFBInstance = this;

			int[] __ARRAY_DIM_BOUNDS1 = new int[] {1001};
			__thisFBInstance.lvs = __ArrayCopy.__CREATE_1(__ARRAY_DIM_BOUNDS1, GlobalContext);
		}
		#endregion
		
		#region DEEP COPY
		
		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);
			Lvp result = new Lvp(GlobalContext);
			
			result.__MOVE(this, GlobalContext);
			
			return result;
		}
		
		/// <summary>
		/// Copies the radius, then passes the tables to __ArrayCopy.__MOVE with source first and
		/// destination second.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			Lvp src = ((Lvp) obj);

			this.iyl = src.iyl;
			__ArrayCopy.__MOVE(src.lvs, this.lvs, GlobalContext);
		}
		#endregion
		
		public override System.Boolean arm(System.Boolean dqc, System.Boolean baj, IGlobalContext GlobalContext) {
			System.Boolean applicable = false;

			this.__init(GlobalContext);

			return applicable;
		}
		
		/// <summary>
		/// x = cos·iyl and y = sin·iyl, each converted by REAL_TO_INT. For example, iyl 10 at lxa 0
		/// gives vf 10 and vg 0.
		/// </summary>
		public virtual void lvv(System.Single lxa, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V iqn, IGlobalContext GlobalContext) {
			System.Single sine = 0.0f;
			System.Single cosine = 0.0f;

			sine = (float)(System.Math.Sin(lxa));
			cosine = (float)(System.Math.Cos(lxa));
			iqn.vg = __ConversionFunctions.REAL_TO_INT((float)((sine) * (iyl)));
			iqn.vf = __ConversionFunctions.REAL_TO_INT((float)((cosine) * (iyl)));
		}
		
		/// <summary>
		/// x comes from the cosine but y from the table, so the height matches the value iqt stored
		/// for that column.
		/// </summary>
		public virtual void lvy(System.Single lxa, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V iqn, IGlobalContext GlobalContext) {
			System.Int16 x = 0;
			System.Boolean negative = false;

			x = __ConversionFunctions.REAL_TO_INT((float)((iyl) * ((float)(System.Math.Cos(lxa)))));
			// A sine of exactly 0 counts as the negative half.
			negative = ((float)(System.Math.Sin(lxa)) <= 0.0f);
_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V __thisFBInstance = iqn;

this.dne(x, negative, __thisFBInstance, GlobalContext);
		}
		
		public virtual void lwx(System.Single lxa, System.Boolean lxb, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V iqn, IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V nextPoint = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V arcPoint = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V previousPoint = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext);
			System.Single tolerance = 0.0f;
			System.Single sine = 0.0f;
			System.Single cosine = 0.0f;
			System.Single exactX = 0.0f;
			System.Single exactY = 0.0f;
			System.Boolean nearAxis = false;
			System.Int16 yRounded = 0;
			System.Int16 yIndex = 0;
			System.Int16 xRounded = 0;
			System.Int16 xIndex = 0;
			System.Boolean negateFromX = false;
			System.Boolean negateFromY = false;
			System.Int16 xFromY = 0;
			System.Int16 yFromX = 0;
			System.Single dx = 0.0f;
			System.Single dy = 0.0f;
			System.Single distFromX = 0.0f;
			System.Single distFromY = 0.0f;
			System.Single distArc = 0.0f;
			System.Single distPrevious = 0.0f;
			System.Single distNext = 0.0f;

			// Multiplying by 45/180 makes the tolerance a quarter of ens; for example, ens 4.0
			// gives 1.0.
			tolerance = (float)(((globals).Visuelemmeter.Lua.ens) * 45.0 / 180.0);
			sine = (float)(System.Math.Sin(lxa));
			cosine = (float)(System.Math.Cos(lxa));
			exactX = ((iyl) * (cosine));
			exactY = ((iyl) * (sine));
			// nearAxis is true when lxa lies within the tolerance of 0, of +ens for positive
			// angles, or of -ens for negative angles.
			if (((((float)(System.Math.Abs(lxa))) < (tolerance))) | ((lxa > 0.0f) & (((float)(System.Math.Abs((lxa - (globals).Visuelemmeter.Lua.ens)))) < (tolerance))) | ((lxa < 0.0f) & (((float)(System.Math.Abs((lxa + (globals).Visuelemmeter.Lua.ens)))) < (tolerance)))) {
				nearAxis = true;
			}
			if ((!(lxb)) & nearAxis) {
yRounded = __ConversionFunctions.REAL_TO_INT((float)(exactY));
// Both indices are clamped to min(iyl, lnn), the last entry iqt writes.
yIndex = System.Math.Abs(yRounded);
				if (yIndex < 0) {
					yIndex = 0;
				} else if (yIndex > System.Math.Min(iyl, (globals).Visuelemmeter.Lnk.lnn)) {
					yIndex = System.Math.Min(iyl, (globals).Visuelemmeter.Lnk.lnn);
				}
xRounded = __ConversionFunctions.REAL_TO_INT((float)(exactX));
xIndex = System.Math.Abs(xRounded);
				if (xIndex < 0) {
					xIndex = 0;
				} else if (xIndex > System.Math.Min(iyl, (globals).Visuelemmeter.Lnk.lnn)) {
					xIndex = System.Math.Min(iyl, (globals).Visuelemmeter.Lnk.lnn);
				}
				// Sign for the y read from the x column: negative for lxa in (ens, 2·ens) or
				// (-ens, 0).
				negateFromX = (((lxa > (globals).Visuelemmeter.Lua.ens) & (lxa < (2.0 * (globals).Visuelemmeter.Lua.ens))) | ((lxa < 0.0f) & (lxa > (0.0f - (globals).Visuelemmeter.Lua.ens))));
				// Sign for the x read from the y row: negative for lxa in (ens/2, 3·ens/2) or
				// (-3·ens/2, -ens/2).
				negateFromY = ((((lxa > ((globals).Visuelemmeter.Lua.ens / 2.0)) & (lxa < ((3.0 * (globals).Visuelemmeter.Lua.ens) / 2.0))) | ((lxa < ((0.0f - (globals).Visuelemmeter.Lua.ens) / 2.0)) & (lxa > ((-3.0 * (globals).Visuelemmeter.Lua.ens) / 2.0)))));
				if (negateFromY) {
xFromY = ((short)((-1)*((short)(lvs[yIndex]))));
				} else {
xFromY = ((short)(lvs[yIndex]));
				}
				if (negateFromX) {
yFromX = ((short)((-1)*((short)(lvs[xIndex]))));
				} else {
yFromX = ((short)(lvs[xIndex]));
				}
// Candidate A keeps the rounded x and takes y from the table; candidate B keeps the rounded y and
// takes x from the table. Each is scored by its squared distance to the exact point.
dx = (float)((exactX) - (xRounded));
dy = (float)((exactY) - (yFromX));
distFromX = (float)(((dx) * (dx)) + ((dy) * (dy)));
dx = (float)((exactX) - (xFromY));
dy = (float)((exactY) - (yRounded));
distFromY = (float)(((dx) * (dx)) + ((dy) * (dy)));
				// Ties go to candidate B. Example with iyl 5, exactX 4.9, exactY 1.0, xRounded 5
				// and yRounded 1: A is (5, lvs[5] = 0) at distance 1.01, B is (lvs[1] = 5, 1) at
				// 0.01, so B wins.
				if (distFromX < distFromY) {
iqn.vf = xRounded;
iqn.vg = yFromX;
				} else {
iqn.vf = xFromY;
iqn.vg = yRounded;
				}
			} else if (!(lxb)) {
// Away from the axes, the table point at the cosine x from lvy is compared with its neighbours at
// x-1 and x+1 on the same half of the circle.
_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V __thisFBInstance = arcPoint;lvy(lxa, __thisFBInstance, GlobalContext);
// A neighbour outside -iyl..iyl comes back from dne with both coordinates set from lub and is then
// scored like any other point.
_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V __thisFBInstance_1 = previousPoint;this.dne(((short)((arcPoint.vf) - (1))), (arcPoint.vg <= 0), __thisFBInstance_1, GlobalContext);
_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V __thisFBInstance_2 = nextPoint;this.dne(((short)((arcPoint.vf) + (1))), (arcPoint.vg <= 0), __thisFBInstance_2, GlobalContext);
dx = (float)((arcPoint.vf) - (exactX));
dy = (float)((arcPoint.vg) - (exactY));
distArc = (float)(((dx) * (dx)) + ((dy) * (dy)));
dx = (float)((previousPoint.vf) - (exactX));
dy = (float)((previousPoint.vg) - (exactY));
distPrevious = (float)(((dx) * (dx)) + ((dy) * (dy)));
dx = (float)((nextPoint.vf) - (exactX));
dy = (float)((nextPoint.vg) - (exactY));
distNext = (float)(((dx) * (dx)) + ((dy) * (dy)));
				// The arc point wins only if strictly closest, and the previous point only if
				// strictly closer than both others; every tie falls to nextPoint.
				if ((distArc < distPrevious) & (distArc < distNext)) {
					iqn.__MOVE(arcPoint, GlobalContext);
				} else if ((distPrevious < distArc) & (distPrevious < distNext)) {
					iqn.__MOVE(previousPoint, GlobalContext);
				} else {
					iqn.__MOVE(nextPoint, GlobalContext);
				}
			} else {
// With lxb set, the table is skipped in favour of plain trigonometry.
_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V __thisFBInstance_4 = iqn;lvv(lxa, __thisFBInstance_4, GlobalContext);
			}

		}
		
		public override void alb(IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Writes the point at x = lvw, with y = ±lvs[|lvw|]; lvx true gives the negative sign.
		/// </summary>
		public virtual void dne(System.Int16 lvw, System.Boolean lvx, _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V iqn, IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);

			System.Int16 sign = 0;
			System.Int16 absX = 0;

			// Outside -iyl..iyl both coordinates get the lub value. Inside that range but beyond
			// lnn only y does, because the table ends at lnn.
			if ((lvw >= (-iyl)) & (lvw <= iyl)) {
				if (lvx) {
					sign = -1;
				} else {
					sign = 1;
				}
				iqn.vf = lvw;
				absX = System.Math.Abs(lvw);
				if (!(absX > (globals).Visuelemmeter.Lnk.lnn)) {
					iqn.vg = ((short)((sign)*((short)(lvs[System.Math.Abs(lvw)]))));
				} else {
					iqn.vg = __ConversionFunctions.DWORD_TO_INT((globals).Visuelemmeter.Lua.lub);
				}
			} else {
				iqn.vf = __ConversionFunctions.DWORD_TO_INT((globals).Visuelemmeter.Lua.lub);
				iqn.vg = __ConversionFunctions.DWORD_TO_INT((globals).Visuelemmeter.Lua.lub);
			}

		}
		
		/// <summary>
		/// Sets the radius and rebuilds the table; always returns false.
		/// </summary>
		public virtual System.Boolean iqt(System.Int16 cti, IGlobalContext GlobalContext) {
			__GlobalContext globals = ((__GlobalContext) GlobalContext);
			System.Boolean result = false;
			System.Int16 index = 0;
			System.Int16 lastIndex = 0;

			this.iyl = System.Math.Abs(cti);
			// Only entries 0..min(iyl, lnn) are rewritten; later entries keep their earlier
			// values.
			lastIndex = System.Math.Min(iyl, (globals).Visuelemmeter.Lnk.lnn);
			for (index = 0; index <= lastIndex; index++) {
				// iyl·iyl is computed in int, so it cannot overflow Int16, and adding 0.5 before
				// the int cast rounds to nearest. For iyl 5, entries 0..5 become 5, 5, 5, 4, 3, 0.
				lvs[index] = __ConversionFunctions.DINT_TO_INT((int)((System.Math.Sqrt((double)(((iyl) * (iyl)) - ((index) * (index))))) + (0.500000)));
			}

			return result;
		}
		#endregion
	}
}
